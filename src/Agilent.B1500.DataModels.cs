using System;
using System.Collections;
using System.Xml.Serialization;

namespace Agilent.B1500.DataModels
{
	#region Descriptors
	/// <summary>
	/// A named choice; its ToString is the name it is looked up by.
	/// </summary>
	public interface IDescriptor
	{
	}

	public interface IDescriptorSet
	{
		int Count { get; }
		IDescriptor this[int index] { get; }
	}

	[XmlRoot("Descriptor", Namespace="Agilent.B1500.DataModels")]
	public class Descriptor : IDescriptor
	{
		private string name;

		public Descriptor(string name)
		{
			this.name = name;
		}

		public override string ToString()
		{
			return this.name;
		}
	}

	public class DescriptorSet : IDescriptorSet
	{
		private ArrayList items = new ArrayList();

		public DescriptorSet()
		{
		}

		public void Add(IDescriptor item)
		{
			this.items.Add(item);
		}

		public int Count
		{
			get { return this.items.Count; }
		}

		public IDescriptor this[int index]
		{
			get { return (IDescriptor)this.items[index]; }
		}
	}
	#endregion

	#region Qualified doubles
	/// <summary>
	/// A number held at a resolution; only Value is sent to the instrument.
	/// </summary>
	public interface IQualifiedDouble
	{
		double Value { get; }
	}

	public class ValidValidityQualifier
	{
	}

	/// <summary>
	/// A double kept at a fixed resolution: every value it takes is rounded to the nearest multiple
	/// of the resolution, halves away from zero. The rounding is done in decimal, so 1.005 at 0.01
	/// gives 1.01 and the text of the result carries no binary noise.
	/// </summary>
	[XmlRoot("QualifiedDouble", Namespace="Agilent.B1500.DataModels")]
	public class QualifiedDouble : IQualifiedDouble, ICloneable
	{
		private double value;
		private double resolution;

		#region Design and Construction
		/// <summary>
		/// digits and qualifier are taken for the callers' form; nothing here depends on them.
		/// </summary>
		public QualifiedDouble(double value, int digits, double resolution, ValidValidityQualifier qualifier)
		{
			this.resolution = resolution;
			this.value = Round(value, resolution);
		}
		protected QualifiedDouble(QualifiedDouble x)
		{
			this.value = x.value;
			this.resolution = x.resolution;
		}
		#endregion

		#region Operation
		public double Value
		{
			get { return this.value; }
			set { this.value = Round(value, this.GetResolution(value)); }
		}

		protected virtual double GetResolution(double value)
		{
			return this.resolution;
		}

		private static double Round(double value, double resolution)
		{
			decimal step = (decimal)resolution;
			decimal steps = Math.Round((decimal)value / step, MidpointRounding.AwayFromZero);
			// A negative value that rounds to zero would otherwise be written as "-0".
			return steps == 0 ? 0 : (double)(steps * step);
		}
		#endregion

		#region ICloneable
		public virtual object Clone()
		{
			return new QualifiedDouble(this);
		}
		#endregion
	}
	#endregion
}
