/*
 * Defines the mode and boundary descriptors that SMU rangings are resolved from, and two integral
 * parameters of the SSP selector: the port and the path status. Each selector type builds a
 * private table of its only instances during static initialization. Decode scans that table and
 * maps an integer code back to one of those instances, so the same code always yields the same
 * object. A selector's text in a command is its code written in the invariant culture, which the
 * integral parameter base produces.
 */
using System;
using System.Xml.Serialization;
using Agilent.B1500.DataModels;
using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics;

namespace Agilent.B1500.Instrumentation.Models.Spa.Intrinsics
{
	#region SMU ranging descriptors
	/// <summary>
	/// The shared descriptors that SMU rangings are resolved from: a mode and a current or
	/// voltage boundary.
	/// </summary>
	public class SmuRanging
	{
		/// <summary>
		/// Each field's ToString is the name it is looked up by. Descriptor does not override
		/// Equals, so a match against these fields is by reference, not by name.
		/// </summary>
		public class Mode
		{
			public static readonly IDescriptor Auto = new Descriptor("AUTO");
			public static readonly IDescriptor LimitedAuto = new Descriptor("LIMITED AUTO");
			public static readonly IDescriptor Fixed = new Descriptor("FIXED");
		}

		public class IBoundary
		{
			/// <summary>
			/// This None and VBoundary.None are separate objects even though both are named "NONE",
			/// so one never equals the other.
			/// </summary>
			public static readonly IDescriptor None = new Descriptor("NONE");
			public static readonly IDescriptor I10pA = new Descriptor("10pA");
			public static readonly IDescriptor I100pA = new Descriptor("100pA");
			public static readonly IDescriptor I1nA = new Descriptor("1nA");
			public static readonly IDescriptor I10nA = new Descriptor("10nA");
			public static readonly IDescriptor I100nA = new Descriptor("100nA");
			public static readonly IDescriptor I1uA = new Descriptor("1uA");
			public static readonly IDescriptor I10uA = new Descriptor("10uA");
			public static readonly IDescriptor I100uA = new Descriptor("100uA");
			public static readonly IDescriptor I1mA = new Descriptor("1mA");
			public static readonly IDescriptor I10mA = new Descriptor("10mA");
			public static readonly IDescriptor I100mA = new Descriptor("100mA");
			public static readonly IDescriptor I1A = new Descriptor("1A");
		}

		public class VBoundary
		{
			public static readonly IDescriptor None = new Descriptor("NONE");
			public static readonly IDescriptor V2V = new Descriptor("2V");
			public static readonly IDescriptor V20V = new Descriptor("20V");
			public static readonly IDescriptor V40V = new Descriptor("40V");
			public static readonly IDescriptor V100V = new Descriptor("100V");
			public static readonly IDescriptor V200V = new Descriptor("200V");
		}
	}
	#endregion

	#region SMU/PGU selector
	/// <summary>
	/// Selector port 1 to 4 of SSP; Null (-1) is no port.
	/// </summary>
	[XmlRoot("SelectorChannel", Namespace="Agilent.B1500.Instrumentation.Models.Spa.Intrinsics")]
	public class SelectorChannel : MbrIntegralAsciiCommandParameter
	{
		/// <summary>
		/// Null must be declared above enumeration because static fields are initialized in textual
		/// order. If the two were swapped, the table would hold null in its first slot and Decode
		/// would throw NullReferenceException on channel.Code.
		/// </summary>
		public static readonly SelectorChannel Null = new SelectorChannel(-1);
		private static readonly SelectorChannel[] enumeration = new SelectorChannel[]
		{
			Null, new SelectorChannel(1), new SelectorChannel(2), new SelectorChannel(3), new SelectorChannel(4)
		};

		/// <summary>
		/// This is a linear scan of five entries, and it returns the shared instance. For example,
		/// Decode(-1) returns Null, and Decode(0) or Decode(5) throws ArgumentException.
		/// </summary>
		public static SelectorChannel Decode(int code)
		{
			foreach (SelectorChannel channel in enumeration)
			{
				if (channel.Code == code)
				{
					return channel;
				}
			}
			throw new ArgumentException();
		}

		/// <summary>
		/// No Encode override exists here, so Code equals this value. CompareTo therefore sorts
		/// Null (-1) before port 1.
		/// </summary>
		private int value;

		/// <summary>
		/// The constructor is private, so the table entries are the only instances and reference
		/// equality matches code equality.
		/// </summary>
		private SelectorChannel(int value)
		{
			this.value = value;
		}

		protected override int Value
		{
			get { return this.value; }
		}
	}

	/// <summary>
	/// Path status of SSP: 0 disconnected (all open), 1 SMU connected, 2 PGU connected, 3 PGU open.
	/// </summary>
	[XmlRoot("SelectorStatus", Namespace="Agilent.B1500.Instrumentation.Models.Spa.Intrinsics")]
	public class SelectorStatus : MbrIntegralAsciiCommandParameter
	{
		/// <summary>
		/// This is declared before enumeration for the same reason as in SelectorChannel: the table
		/// must not capture a null first entry.
		/// </summary>
		public static readonly SelectorStatus Disconnected = new SelectorStatus(0);
		private static readonly SelectorStatus[] enumeration = new SelectorStatus[]
		{
			Disconnected, new SelectorStatus(1), new SelectorStatus(2), new SelectorStatus(3)
		};

		/// <summary>
		/// Only codes 0 to 3 decode. Any other code throws ArgumentException.
		/// </summary>
		public static SelectorStatus Decode(int code)
		{
			foreach (SelectorStatus status in enumeration)
			{
				if (status.Code == code)
				{
					return status;
				}
			}
			throw new ArgumentException();
		}

		private int value;

		private SelectorStatus(int value)
		{
			this.value = value;
		}

		protected override int Value
		{
			get { return this.value; }
		}
	}
	#endregion
}
