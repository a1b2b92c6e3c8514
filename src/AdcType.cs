/*
 * Defines the ADC type parameter as a closed set of shared singleton values, with HR ADC as its
 * only member. The static constructor builds HrAdc and wraps it in Set. FindInSet looks values up
 * by display name and Decode looks them up by integer code, both scanning Set in order. Because
 * instances are shared, Clone hands back the same object.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

using Agilent.B1500.DataModels;
using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics;
using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
	[XmlRoot(nameof(AdcType), Namespace = "Agilent.B1500.Instrumentation.Models.AgB1500A.Intrinsics")]
	public abstract class AdcType : MbrIntegralAsciiCommandParameter, IAdcType
	{
		public abstract string Name { get; }
		public abstract int FullCount { get; }

		static AdcType()
		{
			// Set is built from this array, so its length fixes how many ADC types FindInSet and
			// Decode can ever return.
			AdcType[] types = new AdcType[1];
			types[0] = HrAdc = new HrAdcType();

			Set = new AdcTypeSet(types);
		}

		public static readonly AdcType HrAdc;

		public static readonly AdcTypeSet Set;

		public static AdcType FindInSet(string value)
		{
			for (int i = 0; i < AdcType.Set.Count; i++) {
				if (AdcType.Set[i].ToString() == value) {
					return AdcType.Set[i];
				}
			}
			// An unmatched name yields null, whereas Decode throws for an unmatched code.
			return null;
		}

		public static AdcType Decode(int code)
		{
			foreach (AdcType value in AdcType.Set) {
				if (value.Code == code) {
					return value;
				}
			}
			throw new System.ArgumentException();
		}

		public string Description
		{
			get { return string.Empty; }
		}

		public string Tag
		{
			get { return null; }
		}

		// -----
		// ICloneable
		
		public object Clone()
		{
			return this;
		}

		// -----
		// Object

		public override string ToString()
		{
			return Name;
		}
	}

	[XmlRoot(nameof(HrAdcType), Namespace="Agilent.B1500.Instrumentation.Models.AgB1500A.Intrinsics")]
	public class HrAdcType : AdcType
	{
		public override string Name
		{
			get { return "HR ADC"; }
		}

		public override int FullCount
		{
			get { return 1000000; }
		}

		protected override int Value
		{
			get { return 1; }
		}
	}

	public class AdcTypeSet : MbrDescriptorSet, IAdcTypeSet
	{
		public AdcTypeSet(params AdcType[] types)
			: base(types)
		{
		}

		IAdcType IAdcTypeSet.this[int index]
		{
			get
			{
				return this[index];
			}
		}

		public AdcType this[int index]
		{
			get
			{
				// The cast holds because the constructor only ever receives AdcType values.
				return (AdcType)base[index];
			}
		}
	}
}
