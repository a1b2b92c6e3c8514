/*
 * Holds switches in an MbrDescriptorSet and reads them back typed: the public indexer casts each
 * base entry to Switch, and the ISwitchSet indexer forwards to it.
 */
using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics;
using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface;


using ISwitch = Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface.ISwitch;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
	public class SwitchSet : MbrDescriptorSet, ISwitchSet
	{
		public SwitchSet(params Switch[] switches) : base(switches) {}
		ISwitch ISwitchSet.this[int index] {get{return this[index];}}
		public new Switch this[int index] {get{return (Switch)base[index];}}
	}
}
