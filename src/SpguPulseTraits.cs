/*
 * Holds the limits, defaults and resolution tables for each setting of an SPG pulse: amplitude,
 * delay, width, edge time, period and pulse count. Spg's constructor builds each field with the
 * matching CreateValue and DefaultValue. Its setters first clip the input to MinValue..MaxValue
 * and then call CreateValue. Each CreateValue wraps the value with its class's shared resolution
 * table in a ResolutionRangingQualifiedDouble.
 */
using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
	public
	class SpguPulseTraits
	{
		public
		class PeriodTraits
		{
			public const double MinValue = 2E-6;
			public const double MaxValue = 10;
			/// <summary>
			/// DefaultValue equals MinValue, so Spg's starting period and its fallback for a null
			/// Period are both 2E-6.
			/// </summary>
			public const double DefaultValue = MinValue;
			public const double MinResolution = 1E-7;

			/// <summary>
			/// Each row pairs a bound with a resolution; bounds rise one decade per row up to
			/// MaxValue, and the resolution grows tenfold with them.
			/// </summary>
			private static readonly ResolutionTable resolutions = new ResolutionTable(
				new double[][] 
				{ 
					new double[]{ 1E-4, MinResolution },
					new double[]{ 1E-3, 1E-6 },
					new double[]{ 1E-2, 1E-5 },
					new double[]{ 1E-1, 1E-4 },
					new double[]{ 1, 1E-3 },
					new double[]{ MaxValue, 1E-2 },
				}
			);

			public static
			ResolutionRangingQualifiedDouble CreateValue(double value)
			{
				return new ResolutionRangingQualifiedDouble(resolutions, value);
			}
		}
	
		public
		class PulseTraits
		{
			public const double MinWindow = 0;
			public const double MaxWindow = 40;
			/// <summary>
			/// Spg uses this one range, -40 to 40, for both base and peak amplitude, with 0 as the
			/// default for each.
			/// </summary>
			public const double MinValue = -MaxWindow;
			public const double MaxValue = MaxWindow;
			public const double DefaultValue = 0;
			public const double MinResolution = 4E-3;

			/// <summary>
			/// Only two rows here: the resolution doubles from 4E-3 to 8E-3 between the row ending
			/// at 20 and the row ending at MaxWindow.
			/// </summary>
			private static readonly ResolutionTable resolutions = new ResolutionTable(
				new double[][] 
				{ 
					new double[]{ 20, MinResolution },
					new double[]{ MaxWindow, 8E-3 },
				}
			);
			
			public static
			ResolutionRangingQualifiedDouble CreateValue(double value)
			{
				return new ResolutionRangingQualifiedDouble(resolutions, value);
			}
		}

		public
		class DelayTraits
		{
			public const double MinValue = 0;
			public const double MaxValue = 10;
			/// <summary>
			/// A minimum of zero makes Spg's default delay zero.
			/// </summary>
			public const double DefaultValue = MinValue;
			public const double MinResolution = 1E-7;

			private static readonly ResolutionTable resolutions = new ResolutionTable(
				new double[][] 
				{ 
					new double[]{ 1E-4, 1E-7 },
					new double[]{ 1E-3, 1E-6 },
					new double[]{ 1E-2, 1E-5 },
					new double[]{ 1E-1, 1E-4 },
					new double[]{ 1, 1E-3 },
					new double[]{ MaxValue, 1E-2 },
				}
			);
			public static
			ResolutionRangingQualifiedDouble CreateValue(double value)
			{
				return new ResolutionRangingQualifiedDouble(resolutions, value);
			}
		}
		
		public
		class WidthTraits
		{
			public const double MinValue = 1E-6;
			/// <summary>
			/// The table bounds follow the same 9.99 pattern as MaxValue, from 9.99E-5 up to 9.99,
			/// one decade per row.
			/// </summary>
			public const double MaxValue = 9.99;
			public const double DefaultValue = MinValue;
			public const double MinResolution = 1E-7;

			private static readonly ResolutionTable resolutions = new ResolutionTable(
				new double[][] 
				{ 
					new double[]{ 9.99E-5, MinResolution },
					new double[]{ 9.99E-4, 1E-6 },
					new double[]{ 9.99E-3, 1E-5 },
					new double[]{ 9.99E-2, 1E-4 },
					new double[]{ 9.99E-1, 1E-3 },
					new double[]{ MaxValue, 1E-2 },
				}
			);
			
			public static
			ResolutionRangingQualifiedDouble CreateValue(double value)
			{
				return new ResolutionRangingQualifiedDouble(resolutions, value);
			}
		}
		
		public
		class TransitionTraits
		{
			public const double MinValue = 1E-7;
			/// <summary>
			/// 10E-3 is 1E-2, so edge times span 1E-7 to 1E-2.
			/// </summary>
			public const double MaxValue = 10E-3;
			public const double DefaultValue = MinValue;
			public const double MinResolution = 1E-9;

			private static readonly ResolutionTable resolutions = new ResolutionTable(
				new double[][] 
				{ 
					new double[]{ 1E-6, MinResolution },
					new double[]{ 1E-5, 1E-8 },
					new double[]{ 1E-4, 1E-7 },
					new double[]{ 1E-3, 1E-6 },
					new double[]{ MaxValue, 1E-5 },
				}
			);
			
			public static
			ResolutionRangingQualifiedDouble CreateValue(double value)
			{
				return new ResolutionRangingQualifiedDouble(resolutions, value);
			}
		}

		public
		class CountTraits
		{
			/// <summary>
			/// Spg's PulseCount clips to 1..65535, but RelaxedPulseCount clips from 0. Setting -5
			/// through RelaxedPulseCount stores 0, and PulseCount's getter then clips that back to
			/// 1 and writes it into the field.
			/// </summary>
			public const int MinValue = 1;
			public const int MaxValue = 65535;
			public const int DefaultValue = MinValue;

			public const int RelaxedMinValue = 0;
		}
	}
}
