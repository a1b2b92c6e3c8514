/*
 * Defines the two-valued Switch type and its shared instances: Off, named OFF with value 0, and
 * On, named ON with value 1. The static constructor builds both, then Set holding Off and On in
 * that order and OffSingleton holding only Off. FindInSet and Decode look a switch up in Set, by
 * name text or by Code. Clone returns the same instance, so copies of commands that hold a switch
 * share it.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Agilent.B1500.DataModels;
using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics;
using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics;
using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface;


using IAsciiCommandParameter = Agilent.B1500.Instrumentation.Models.Generic.Intrinsics.IAsciiCommandParameter;
using MbrIntegralAsciiCommandParameter = Agilent.B1500.Instrumentation.Models.Generic.Intrinsics.MbrIntegralAsciiCommandParameter;


namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
	[XmlRoot("Switch", Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public abstract class Switch : MbrIntegralAsciiCommandParameter, ISwitch, ICloneable, ICommandParameter
	{
		#region Explicit Specializations
		public static readonly Switch Off;
		public static readonly Switch On;
		public static readonly SwitchSet Set;
		public static readonly SwitchSet OffSingleton;
		static Switch()
		{
			Switch[] switches = new Switch[2];
			switches[0] = Off = new SwitchOff();
			switches[1] = On = new SwitchOn();
			Set = new SwitchSet(switches);
			OffSingleton = new SwitchSet(new Switch[]{Off});
		}
		#endregion
		#region Factory
		/// <summary>
		/// ToString returns Name, so "ON" finds On; the match is case-sensitive, and text that
		/// matches no switch yields null.
		/// </summary>
		public static Switch FindInSet(string value)
		{
			for ( int i = 0; i < Set.Count; i++ )
				if ( Set[i].ToString() == value ) return Set[i];
			return null;
		}
		/// <summary>
		/// Unlike FindInSet, a code that matches no switch throws ArgumentException instead of
		/// returning null.
		/// </summary>
		public static Switch Decode(int code)
		{
			foreach ( Switch item in Set )
				if ( item.Code == code ) return item;
			throw new ArgumentException();
		}
		#endregion
		#region IDescriptor
		/// <summary>
		/// Every switch has an empty Description and a null Tag.
		/// </summary>
		public string Description {get{return string.Empty;}}
		public string Tag {get{return null;}}
		public object Clone() {return this;}
		#endregion
		#region Operation
		public abstract string Name {get;}
		#endregion
		#region Object

		public override string ToString() {return Name;}

		#endregion
	}


	[XmlRoot("SwitchOff", Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class SwitchOff : Switch
	{
		#region Switch

		public override string Name {get{return "OFF";}}
		protected override int Value {get{return 0;}}

		#endregion
	}
}
