/*
 * Gives the log sweep that runs as a double locus: it reports DoubleLocus, a sample count
 * coefficient of 2 and integer value 4, and takes its log scale from the base.
 */
using System.Xml.Serialization;
using Agilent.B1500.DataModels;


namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
	[XmlRoot("LogDoubleSweepMode", Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class LogDoubleSweepMode : LogSweepMode
	{
		[XmlIgnore] public override IDescriptor Locus {get{return DoubleLocus;}}

		#region Operation
		public override int SampleCountCoeff {get{return 2;}}
		#endregion

		#region SweepMode

		protected override int Value {get{return 4;}}

		#endregion
	}
}
