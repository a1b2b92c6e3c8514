/*
 * Holds the auto sweep abort setting as two shared singleton parameters: OFF (value 1) and ON
 * (value 2). The static constructor builds them, publishes them as Off and On, and collects them
 * into Set. Decode turns an integer code back into the matching singleton by walking Set. Clone
 * returns the instance itself, so a switch obtained anywhere is the same object as the static
 * field.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

using Agilent.B1500.DataModels;
using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics;
using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
	[XmlRoot(nameof(AutoSweepAbortSwitch), Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public abstract class AutoSweepAbortSwitch : MbrIntegralAsciiCommandParameter, ISwitch
	{
		public abstract string Name { get; }

		// ----------------------------------------------------------------------
		//  static
		// ----------------------------------------------------------------------

		static AutoSweepAbortSwitch()
		{
			// Set is filled from this two-slot array; adding a setting means enlarging the array
			// and assigning the new entry before Set is built.
			AutoSweepAbortSwitch[] switches = new AutoSweepAbortSwitch[2];

			switches[0] = Off = new AutoSweepAbortSwitchOff();
			switches[1] = On = new AutoSweepAbortSwitchOn();

			Set = new AutoSweepAbortSwitchSet(switches);
		}

		public static readonly AutoSweepAbortSwitch Off;
		public static readonly AutoSweepAbortSwitch On;

		public static readonly AutoSweepAbortSwitchSet Set;

		public static AutoSweepAbortSwitch Decode(int code)
		{
			foreach (AutoSweepAbortSwitch variable in Set) {
				if (variable.Code == code) {
					return variable;
				}
			}
			// Codes that match neither member throw ArgumentException, so callers never get null
			// back from Decode.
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
			// Cloning hands back the shared singleton itself.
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

	[XmlRoot(nameof(AutoSweepAbortSwitchOff), Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class AutoSweepAbortSwitchOff : AutoSweepAbortSwitch
	{
		protected override int Value
		{
			get { return 1; }
		}

		public override string Name
		{
			get { return "OFF"; }
		}
	}

	[XmlRoot(nameof(AutoSweepAbortSwitchOn), Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class AutoSweepAbortSwitchOn : AutoSweepAbortSwitch
	{
		protected override int Value
		{
			get { return 2; }
		}

		public override string Name
		{
			get { return "ON"; }
		}
	}

	public class AutoSweepAbortSwitchSet : MbrDescriptorSet, ISwitchSet
	{
		public AutoSweepAbortSwitchSet(params AutoSweepAbortSwitch[] switches)
			: base(switches)
		{
		}

		ISwitch ISwitchSet.this[int index]
		{
			get
			{
				// Forwards to the typed indexer so the interface view and the typed view agree on
				// every index.
				return this[index];
			}
		}

		public AutoSweepAbortSwitch this[int index]
		{
			get
			{
				// Only AutoSweepAbortSwitch values reach the base through the constructor, so this
				// cast holds.
				return (AutoSweepAbortSwitch)base[index];
			}
		}
	}
}
