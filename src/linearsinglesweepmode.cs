/*
 * Gives the linear sweep that runs as a single locus: it reports SingleLocus, a sample count
 * coefficient of 1 and integer value 1, and takes its linear scale from the base.
 */
using System.Xml.Serialization;
using Agilent.B1500.DataModels;


namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
	[XmlRoot("LinearSingleSweepMode", Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class LinearSingleSweepMode : LinearSweepMode
	{
		[XmlIgnore] public override IDescriptor Locus {get{return SingleLocus;}}

		#region Operation
		public override int SampleCountCoeff {get{return 1;}}
		#endregion

		#region SweepMode

		protected override int Value {get{return 1;}}

		#endregion
	}
}
