/*
 * Builds the "MT" command from bias hold time, sampling interval and sample count, in that order.
 * The nested traits classes hold each value's limits. For the two time values, they also hold a
 * ResolutionTable built once in a static constructor and used by CreateValue. Setters clip their
 * input into MinValue..MaxValue before rebuilding the qualified value. IsHighSpeedSampling reports
 * whether the interval lies below the coarse band's lower edge.
 */
using System;
using System.Xml.Serialization;

using Agilent.B1500.DataModels;
using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics;
using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
	[XmlRoot ("Mt", Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class SamplingCommand : PaddedAsciiCommand, ICommand
	{
		#region Classes
		public class BiasHoldTimeTraits
		{
			static BiasHoldTimeTraits ()
			{
				// Each row lists a band's upper bound followed by that band's resolution in
				// seconds: -0.0001 with 0.0001 for the fine band, and 655.35 with 0.01 for the
				// coarse band.
				resolutions = new ResolutionTable
				(
					new double [][] {
						new double [] {BiasHoldTimeTraits .MaxFineValue  , BiasHoldTimeTraits.FineResolution  },
					 	new double [] {BiasHoldTimeTraits .MaxCoarseValue, BiasHoldTimeTraits.CoarseResolution},
					}
				);
			}
			
			#region Public Constants
			public const double MinFineValue      =   -0.03;
			public const double MaxFineValue      =   -0.0001;
			public const double  FineResolution   =    0.0001;   // Sec.

			public const double MinCoarseValue    =    0.0;
			public const double MaxCoarseValue    =  655.35;
			public const double  CoarseResolution =    0.01;    // Sec.
			
			/// <summary>
			/// The overall range runs from the fine minimum, -0.03, to the coarse maximum, 655.35.
			/// The default is 0.
			/// </summary>
			public const double MinValue          = MinFineValue;
			public const double MaxValue          = MaxCoarseValue;
			
			public const double DefaultValue      = 0.0;

			
			#region Methods
			public static ResolutionRangingQualifiedDouble CreateValue (double value)
			{
				return new ResolutionRangingQualifiedDouble (resolutions, value);
			}
			#endregion
			#endregion
			
			private static readonly ResolutionTable resolutions;
		}
		
		
		public class IntervalTraits
		{
			static IntervalTraits ()
			{
				// There are three rows, ordered by upper bound: 0.00047 with 0.00002, 0.00192 with
				// 0.00008, and 65.534 with 0.001.
				resolutions = new ResolutionTable
				(
					new double [][] {
						new double [] { IntervalTraits.MaxFineValue  , IntervalTraits.FineResolution   },
					 	new double [] { IntervalTraits.MaxMediumValue, IntervalTraits.MediumResolution },
					 	new double [] { IntervalTraits.MaxCoarseValue, IntervalTraits.CoarseResolution },
					}
				);
			}
			
			#region Public Constants
			public const double MinFineValue       = 0.00006;
			public const double MaxFineValue       = 0.00047;
			public const double  FineResolution    = 0.00002;  // Sec.

			public const double MinMediumValue     = 0.00048;
			public const double MaxMediumValue     = 0.00192;
			public const double  MediumResolution  = 0.00008;  // Sec.

			public const double MinCoarseValue     = 0.002;
			public const double MaxCoarseValue     =  65.534;
			public const double  CoarseResolution  =     0.001;  // Sec.
			
			/// <summary>
			/// The overall range is 0.00006 to 65.534. The medium minimum is not used in this
			/// class, and MinCoarseValue is reused by IsHighSpeedSampling.
			/// </summary>
			public const double MinValue           = MinFineValue;
			public const double MaxValue           = MaxCoarseValue;
			
			public const double DefaultValue       = 0.002;
			#endregion
		
			#region Methods
			public static ResolutionRangingQualifiedDouble CreateValue (double value)
			{
				return new ResolutionRangingQualifiedDouble (resolutions, value);
			}
			#endregion
			
			private static readonly ResolutionTable resolutions;
		}
		
		
		/// <summary>
		/// Count has no resolution table; it is a plain int clipped to 1..10001.
		/// </summary>
		public class CountTraits
		{
			public const int MinValue     =     1;
			public const int MaxValue     = 10001;
			public const int DefaultValue =     1;
		}
		#endregion
		
		#region Constructors/Destructor
		public SamplingCommand ()
        {
            biasHoldTime = CreateBiasHoldTime (BiasHoldTimeTraits.DefaultValue);
            interval     = CreateInterval     (IntervalTraits.DefaultValue);
            count        = CountTraits.DefaultValue;
		}

		protected SamplingCommand (SamplingCommand x)
			: base (x)
		{
            // Both time values are cloned, and the count is copied by value.
            this.biasHoldTime = (ResolutionRangingQualifiedDouble)x.biasHoldTime.Clone();
            this.interval     = (ResolutionRangingQualifiedDouble)x.interval    .Clone();
            this.count        = x.count;
		}
		#endregion

		#region Properties
		#region BiasHoldTime
		[XmlIgnore]
		public IQualifiedDouble           BiasHoldTime
		{
			get { return (IQualifiedDouble) this.biasHoldTime.Clone (); }
			// Null restores the default. Otherwise only value.Value is kept, clipped to
			// -0.03..655.35: for example, 1000 becomes 655.35 and -1 becomes -0.03.
			set { this.biasHoldTime = CreateBiasHoldTime (value == null ? BiasHoldTimeTraits.DefaultValue : Clip (value.Value, BiasHoldTimeTraits.MinValue, BiasHoldTimeTraits.MaxValue)) ; }
		}
		
		public double                     BiasHoldTimeValue
		{
			get { return this.biasHoldTime.Value; }
			set { this.biasHoldTime = CreateBiasHoldTime (                                      Clip (value,                       BiasHoldTimeTraits.MinValue, BiasHoldTimeTraits.MaxValue)); }
		}
		#endregion
		
		#region Interval
		[XmlIgnore]
		public IQualifiedDouble           Interval
		{
			get { return (IQualifiedDouble) this.interval.Clone (); }
			// For example, 0.00001 is raised to 0.00006 and 100 is lowered to 65.534. Null
			// restores 0.002.
			set { this.interval = CreateInterval (value == null ? IntervalTraits.DefaultValue : Clip (value.Value, IntervalTraits.MinValue, IntervalTraits.MaxValue)) ; }
		}
		
		public double                     IntervalValue
		{
			get { return this.interval.Value; }
			set { this.interval = CreateInterval (                                Clip (value,                       IntervalTraits.MinValue, IntervalTraits.MaxValue)); }
		}
		#endregion
		
		#region Count
		public int                        Count
		{
			get { return this.count; }
			// For example, 0 becomes 1 and 20000 becomes 10001. Count is not XmlIgnore, so
			// deserialized values pass through this clip too.
			set { this.count = Clip (value, CountTraits.MinValue, CountTraits.MaxValue); }
		}
		#endregion
		
		#region Extensions
		public bool                           IsHighSpeedSampling
		{
			// This is true for the fine and medium bands: an interval of 0.0005 gives true. The
			// default 0.002 gives false because the comparison is strict.
			get { return this.interval.Value < IntervalTraits.MinCoarseValue; }
		}
		#endregion
		#endregion
		
		#region Methods
		public object Clone ()
		{
			return new SamplingCommand (this);
		}
		#endregion
		#region Overrides (Command)
		protected override String Mnemonic { get { return "MT"; } }
		
		protected override String Compose ()
		{
			// Only the three values are sent; unlike the channel commands, MT carries no channel
			// or ranging.
			return base.Assemble
			(
				new VolatileCommandParameter (biasHoldTime),
				new VolatileCommandParameter (interval),
				new VolatileCommandParameter (count)
			);
		}

		private static Double Clip (Double value, Double min, Double max)
		{
			return Math.Min (max, Math.Max (min, value));
		}
		
		private static Int32 Clip (Int32 value, Int32 min, Int32 max)
		{
			return Math.Min (max, Math.Max (min, value));
		}
		
		private static ResolutionRangingQualifiedDouble CreateInterval (double value)
		{
			return IntervalTraits.CreateValue (value);
		}

		private static ResolutionRangingQualifiedDouble CreateBiasHoldTime (double value)
		{
            return BiasHoldTimeTraits.CreateValue (value);
		}
		#endregion
		
		#region Fields
		private ResolutionRangingQualifiedDouble biasHoldTime;
		private ResolutionRangingQualifiedDouble interval;
		private int                              count;
		#endregion
	}
}
