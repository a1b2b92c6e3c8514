/*
 * Defines the sweep modes as combinations of a scale, linear or log, and a locus, single or
 * double; each subclass also reports a sample count coefficient and an integer value. The static
 * constructor builds both descriptor sets first, then the four modes in the order LinearSingle,
 * LogSingle, LinearDouble, LogDouble. Enumerate returns the modes in that order, and Decode and
 * Map search them in it. Decode picks a mode by its Code and Map by its scale and locus
 * descriptors, and each throws when no mode matches.
 */
using System;
using System.Xml.Serialization;
using Agilent.B1500.DataModels;
using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics;
using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics;
using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface;


using IAsciiCommandParameter = Agilent.B1500.Instrumentation.Models.Generic.Intrinsics.IAsciiCommandParameter;
using MbrIntegralAsciiCommandParameter = Agilent.B1500.Instrumentation.Models.Generic.Intrinsics.MbrIntegralAsciiCommandParameter;


namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
	[XmlRoot("SweepMode", Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public abstract class SweepMode : MbrIntegralAsciiCommandParameter, ISweepMode, ICommandParameter
	{
		#region Explicit Specializations
		public static readonly IDescriptor LinearScale;
		public static readonly IDescriptor LogScale;
		public static readonly IDescriptorSet Scales;
		public static readonly IDescriptor SingleLocus;
		public static readonly IDescriptor DoubleLocus;
		public static readonly IDescriptorSet Loci;
		static SweepMode()
		{
			DescriptorSet scales = new DescriptorSet();
			scales.Add(LinearScale = new Descriptor("Linear"));
			scales.Add(LogScale = new Descriptor("Log"));
			Scales = scales;
			DescriptorSet loci = new DescriptorSet();
			loci.Add(SingleLocus = new Descriptor("Single"));
			loci.Add(DoubleLocus = new Descriptor("Double"));
			Loci = loci;
			SweepMode[] modes = new SweepMode[4];
			modes[0] = LinearSingle = new LinearSingleSweepMode();
			modes[1] = LogSingle = new LogSingleSweepMode();
			modes[2] = LinearDouble = new LinearDoubleSweepMode();
			modes[3] = LogDouble = new LogDoubleSweepMode();
			enumeration = modes;
		}
		#endregion
		#region Factory
		/// <summary>
		/// Matches a locus by its ToString text using ordinal string equality and returns null, not
		/// an exception, when nothing matches.
		/// </summary>
		public static IDescriptor FindInLoci(string value)
		{
			for ( int i = 0; i < Loci.Count; i++ )
				if ( Loci[i].ToString() == value ) return Loci[i];
			return null;
		}

		public static readonly SweepMode LinearSingle;
		public static readonly SweepMode LogSingle;
		public static readonly SweepMode LinearDouble;
		public static readonly SweepMode LogDouble;
		private static readonly SweepMode[] enumeration;

		public static int EnumerationLength {get{return enumeration.Length;}}
		/// <summary>
		/// Returns a copy of the array so callers can't replace entries in the shared enumeration.
		/// </summary>
		public static SweepMode[] Enumerate() {return (SweepMode[])enumeration.Clone();}
		/// <summary>
		/// Returns the first mode whose Code equals the argument; a code that matches none of the
		/// four throws ArgumentException.
		/// </summary>
		public static SweepMode Decode(int code)
		{
			foreach ( SweepMode item in enumeration )
				if ( item.Code == code ) return item;
			throw new ArgumentException();
		}
		/// <summary>
		/// Compares the arguments with each mode's Scale and Locus through Equals. For example
		/// LogScale with DoubleLocus fails on the first three modes and returns LogDouble, whose
		/// scale comes from LogSweepMode and whose locus comes from LogDoubleSweepMode. A pair that
		/// matches no mode throws ArgumentOutOfRangeException.
		/// </summary>
		public static SweepMode Map(IDescriptor scale, IDescriptor locus)
		{
			if ( scale == null || locus == null ) throw new ArgumentNullException();
			foreach ( SweepMode item in enumeration )
				if ( item.Scale.Equals(scale) && item.Locus.Equals(locus) ) return item;
			throw new ArgumentOutOfRangeException();
		}
		#endregion

		[XmlIgnore] public abstract IDescriptor Locus {get;}
		[XmlIgnore] public abstract IDescriptor Scale {get;}
		public abstract int SampleCountCoeff {get;}
	}
}
