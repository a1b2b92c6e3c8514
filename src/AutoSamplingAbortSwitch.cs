/*
 * Represents the on/off setting for aborting auto sampling as two singleton parameter objects: OFF
 * with value 1 and ON with value 2. The static constructor creates both, exposes them as Off and
 * On, and registers them in Set in that order. Decode maps an integer code back to one of them by
 * scanning Set. Because instances are shared, Clone returns the same object, and callers can
 * compare switches by reference.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

using Agilent.B1500.DataModels;
using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics;
using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
	[XmlRoot(nameof(AutoSamplingAbortSwitch), Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public abstract class AutoSamplingAbortSwitch : MbrIntegralAsciiCommandParameter, ISwitch
	{
		public abstract string Name { get; }

		// ----------------------------------------------------------------------
		//  static
		// ----------------------------------------------------------------------

		static AutoSamplingAbortSwitch()
		{
			// Array order decides iteration order in Set, so Decode checks Off before On.
			AutoSamplingAbortSwitch[] switches = new AutoSamplingAbortSwitch[2];

			switches[0] = Off = new AutoSamplingAbortSwitchOff();
			switches[1] = On = new AutoSamplingAbortSwitchOn();

			Set = new AutoSamplingAbortSwitchSet(switches);
		}

		public static readonly AutoSamplingAbortSwitch Off;
		public static readonly AutoSamplingAbortSwitch On;

		public static readonly AutoSamplingAbortSwitchSet Set;

		public static AutoSamplingAbortSwitch Decode(int code)
		{
			foreach (AutoSamplingAbortSwitch variable in Set) {
				if (variable.Code == code) {
					return variable;
				}
			}
			// Any code that matches neither Off nor On is rejected here rather than mapped to a
			// default switch.
			throw new ArgumentException();
		}

		// ----------------------------------------------------------------------
		//  IDescriptor
		// ----------------------------------------------------------------------
		public string Description
		{
			get { return string.Empty; }
		}

		public string Tag
		{
			get { return null; }
		}

		// ----------------------------------------------------------------------
		//  ICloneable
		// ----------------------------------------------------------------------
		public object Clone()
		{
			// Returning this keeps each switch a single shared instance, so a cloned switch still
			// compares equal by reference to Off or On.
			return this;
		}

		// ----------------------------------------------------------------------
		//  Object
		// ----------------------------------------------------------------------

		public override string ToString()
		{
			return Name;
		}
	}

	[XmlRoot(nameof(AutoSamplingAbortSwitchOff), Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class AutoSamplingAbortSwitchOff : AutoSamplingAbortSwitch
	{
		public override string Name
		{
			get { return "OFF"; }
		}

		protected override int Value
		{
			get { return 1; }
		}
	}

	[XmlRoot(nameof(AutoSamplingAbortSwitchOn), Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class AutoSamplingAbortSwitchOn : AutoSamplingAbortSwitch
	{
		public override string Name
		{
			get { return "ON"; }
		}

		protected override int Value
		{
			get { return 2; }
		}
	}

	public class AutoSamplingAbortSwitchSet : MbrDescriptorSet, ISwitchSet
	{
		public AutoSamplingAbortSwitchSet(params AutoSamplingAbortSwitch[] switches)
			: base(switches)
		{
		}

// ----------------------------------------------------------------------
//  ISwitchSet
// ----------------------------------------------------------------------
		ISwitch ISwitchSet.this[int index]
		{
			get
			{
				// The explicit interface indexer forwards to the typed indexer, so both views
				// return the same element for a given index.
				return this[index];
			}
		}

		public AutoSamplingAbortSwitch this[int index]
		{
			get
			{
				// The cast is sound because the constructor only accepts AutoSamplingAbortSwitch
				// values.
				return (AutoSamplingAbortSwitch)base[index];
			}
		}
	}
}
