/*
 * Fixes the scale of its sweep modes to LinearScale and holds one shared single and one shared
 * double instance, kept in that order in a private array.
 */
using System;
using System.Xml.Serialization;
using Agilent.B1500.DataModels;


namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
	[XmlRoot("LinearSweepMode", Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public abstract class LinearSweepMode : SweepMode
	{
		#region Explicit Specializations
		public static readonly LinearSweepMode Single = new LinearSingleSweepMode();
		public static readonly LinearSweepMode Double = new LinearDoubleSweepMode();
		private static readonly LinearSweepMode[] enumeration = new LinearSweepMode[]{Single, Double};
		#endregion
		#region Factory
		public static int EnumerationLength {get{return enumeration.Length;}}
		/// <summary>
		/// Hands out a shallow copy, so callers can reorder or replace entries without touching the
		/// shared array; the mode objects in it are the same instances.
		/// </summary>
		public static LinearSweepMode[] Enumerate() {return (LinearSweepMode[])enumeration.Clone();}
		#endregion

		[XmlIgnore] public override IDescriptor Scale {get{return LinearScale;}}
	}
}
