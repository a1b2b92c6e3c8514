/*
 * Fixes the scale of its sweep modes to LogScale and holds one shared single and one shared double
 * instance, kept in that order in a private array.
 */
using System;
using System.Xml.Serialization;
using Agilent.B1500.DataModels;


namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
	[XmlRoot("LogSweepMode", Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public abstract class LogSweepMode : SweepMode
	{
		#region Explicit Specializations
		public static readonly LogSweepMode Single = new LogSingleSweepMode();
		public static readonly LogSweepMode Double = new LogDoubleSweepMode();
		private static readonly LogSweepMode[] enumeration = new LogSweepMode[]{Single, Double};
		#endregion
		#region Factory
		public static int EnumerationLength {get{return enumeration.Length;}}
		/// <summary>
		/// Hands out a shallow copy, so callers can't replace entries in the shared array; the mode
		/// objects in it are the same instances.
		/// </summary>
		public static LogSweepMode[] Enumerate() {return (LogSweepMode[])enumeration.Clone();}
		#endregion

		[XmlIgnore] public override IDescriptor Scale {get{return LogScale;}}
	}
}
