using System;
using System.Xml.Serialization;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface
{
	#region Parameter values
	public interface ISwitch : IDescriptor {}
	public interface IAdcType : IDescriptor {}
	public interface ILowStateSwitch : IDescriptor {}
	public interface IPostSweepOutput : IDescriptor {}
	public interface ISmuImRanging : IDescriptor {}
	public interface ISmuIsRanging : IDescriptor {}
	public interface ISmuVmRanging : IDescriptor {}
	public interface ISmuVsRanging : IDescriptor {}

	public interface IChannel {}
	public interface IForcableChannel {}
	public interface IMeasurableChannel {}
	public interface ISlot {}
	public interface ISweepMode {}
	#endregion

	#region Parameter sets
	public interface ISwitchSet { ISwitch this[int index] { get; } }
	public interface IAdcTypeSet { IAdcType this[int index] { get; } }
	public interface ILowStateSwitchSet { ILowStateSwitch this[int index] { get; } }
	public interface IPostSweepOutputSet { IPostSweepOutput this[int index] { get; } }
	public interface ISmuImRangingSet { ISmuImRanging this[int index] { get; } }
	public interface ISmuIsRangingSet { ISmuIsRanging this[int index] { get; } }
	public interface ISmuVmRangingSet { ISmuVmRanging this[int index] { get; } }
	public interface ISmuVsRangingSet { ISmuVsRanging this[int index] { get; } }
	#endregion

	#region Resolution-rounded values
	/// <summary>
	/// Rows of { upper bound, step }, in ascending order of bound. A value takes the step of the
	/// first row whose bound is at or above it, compared signed; a value above the last bound
	/// takes the last row's step.
	/// </summary>
	public class ResolutionTable
	{
		private double[][] rows;

		public ResolutionTable(double[][] rows)
		{
			this.rows = rows;
		}

		public double GetResolution(double value)
		{
			foreach (double[] row in this.rows)
			{
				if (value <= row[0])
				{
					return row[1];
				}
			}
			return this.rows[this.rows.Length - 1][1];
		}
	}

	/// <summary>
	/// A double rounded to the step that its range takes in a ResolutionTable.
	/// </summary>
	[XmlRoot("ResolutionRangingQualifiedDouble", Namespace="Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface")]
	public class ResolutionRangingQualifiedDouble : QualifiedDouble
	{
		private ResolutionTable table;

		#region Design and Construction
		public ResolutionRangingQualifiedDouble(ResolutionTable table, double value)
			: base(value, int.MaxValue, table.GetResolution(value), new ValidValidityQualifier())
		{
			this.table = table;
		}
		protected ResolutionRangingQualifiedDouble(ResolutionRangingQualifiedDouble x) : base(x)
		{
			this.table = x.table;
		}
		#endregion

		protected override double GetResolution(double value)
		{
			return this.table.GetResolution(value);
		}

		#region ICloneable
		public override object Clone()
		{
			return new ResolutionRangingQualifiedDouble(this);
		}
		#endregion
	}
	#endregion
}
