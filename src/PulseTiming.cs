/*
 * Builds the PT command, which carries the pulse hold time, width, period and trigger delay in
 * that order. Each time is held in a QualifiedDouble built from a starting value and its traits'
 * resolution, and nested traits classes give the allowed ranges. Setters clamp values into those
 * ranges through Clip, and a null object falls back to the default. The object properties hand out
 * clones and write back only the numeric value, so callers cannot change the stored instances
 * directly; the Value properties carry the same data for XML.
 */
using System;
using System.Xml.Serialization;

using Agilent.B1500.DataModels;
using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
    [XmlRoot("Pt", Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class PulseTiming : PaddedAsciiCommand, ICommand
    {
        public class HoldTimeTraits
        {
            public const double MinValue = 0d;

            public const double MaxValue = 655.35d;

            public const double Resolution = 0.01d;

            public const double DefaultValue = 0d;
        }

        public class DurationTraits
        {
            public const double MinValue = 0.0005d;

            public const double MaxValue = 0.1d;

            public const double Resolution = 0.0001d;

            public const double DefaultValue = 0.001d;
        }

        public class PeriodTraits
        {
            public const double MinValue = 0.005d;

            public const double MaxValue = 1d;

            public const double Resolution = 0.0001d;

            public const double DefaultValue = 0.01d;

            public const double MinGap = 0.004;
        }

        public class TriggerDelayTimeTraits
        {
            public const double MinValue = 0.0d;

            public const double MaxValue = 0.0327d;

            public const double Resolution = 0.0001d;

            public const double DefaultValue = 0.0d;
        }

        private QualifiedDouble holdTime;
        private QualifiedDouble duration;
        private QualifiedDouble period;
        private QualifiedDouble triggerDelayTime;
        private PulsePriority priority;

        /// <summary>
        /// Hold time and trigger delay start at their minimum of 0, width at 0.001 and period at
        /// 0.01, each with its traits' resolution.
        /// </summary>
        public PulseTiming()
        {
            holdTime = new QualifiedDouble(HoldTimeTraits.MinValue, int.MaxValue, HoldTimeTraits.Resolution, new ValidValidityQualifier());
            duration = new QualifiedDouble(DurationTraits.DefaultValue, int.MaxValue, DurationTraits.Resolution, new ValidValidityQualifier());
            period = new QualifiedDouble(PeriodTraits.DefaultValue, int.MaxValue, PeriodTraits.Resolution, new ValidValidityQualifier());
            triggerDelayTime = new QualifiedDouble(TriggerDelayTimeTraits.MinValue, int.MaxValue, TriggerDelayTimeTraits.Resolution, new ValidValidityQualifier());
            priority = PulsePriority.Keep;
        }

        /// <summary>
        /// Clones each QualifiedDouble so the copy and the original share no mutable value; the
        /// priority singleton is shared as is.
        /// </summary>
        protected PulseTiming(PulseTiming x)
            : base(x)
        {
            holdTime = (QualifiedDouble)x.holdTime.Clone();
            duration = (QualifiedDouble)x.duration.Clone();
            period = (QualifiedDouble)x.period.Clone();
            triggerDelayTime = (QualifiedDouble)x.triggerDelayTime.Clone();
            priority = x.priority;
        }

        [XmlIgnore]
        public IQualifiedDouble HoldTime
        {
            // Returns a clone, so changing the returned object leaves this command untouched.
            get { return (IQualifiedDouble)holdTime.Clone(); }
            // Writes only the Value into the existing field and keeps its resolution; null resets
            // the value to 0, and 700 is clamped to 655.35.
            set { holdTime.Value = value == null ? HoldTimeTraits.DefaultValue : Clip(value.Value, HoldTimeTraits.MinValue, HoldTimeTraits.MaxValue); }
        }

        public double HoldTimeValue
        {
            get { return holdTime.Value; }
            set { holdTime.Value = Clip(value, HoldTimeTraits.MinValue, HoldTimeTraits.MaxValue); }
        }

        [XmlIgnore]
        public IQualifiedDouble Duration
        {
            get { return (IQualifiedDouble)duration.Clone(); }
            set { duration.Value = value == null ? DurationTraits.DefaultValue : Clip(value.Value, DurationTraits.MinValue, DurationTraits.MaxValue); }
        }

        public double DurationValue
        {
            get { return duration.Value; }
            // Clamped to the width range, so 0.2 stores 0.1 and 0.0001 stores 0.0005.
            set { duration.Value = Clip(value, DurationTraits.MinValue, DurationTraits.MaxValue); }
        }

        [XmlIgnore]
        public IQualifiedDouble Period
        {
            get { return (IQualifiedDouble)period.Clone(); }
            set { SetPeriod(value); }
        }

        public double PeriodValue
        {
            get { return period.Value; }
            // Clamps to 0.005 through 1, the same range SetPeriod applies for the Period property.
            set { period.Value = Clip(value, PeriodTraits.MinValue, PeriodTraits.MaxValue); }
        }

        [XmlIgnore]
        public IQualifiedDouble TriggerDelayTime
        {
            get { return (IQualifiedDouble)triggerDelayTime.Clone(); }
            set { triggerDelayTime.Value = value == null ? TriggerDelayTimeTraits.DefaultValue : Clip(value.Value, TriggerDelayTimeTraits.MinValue, duration.Value); }
        }

        public double TriggerDelayTimeValue
        {
            get { return triggerDelayTime.Value; }
            set { triggerDelayTime.Value = Clip(value, TriggerDelayTimeTraits.MinValue, TriggerDelayTimeTraits.MaxValue); }
        }

        [XmlIgnore]
        public PulsePriority PulsePriority
        {
            get { return priority; }
            set { priority = value; }
        }

        public int PulsePriorityCode
        {
            get { return priority.Code; }
            // Decodes through PulsePriority.Decode, which throws ArgumentException for a code that
            // matches neither Keep nor Wait.
            set { priority = PulsePriority.Decode(value); }
        }

        #region ICloneable メンバ

        /// <summary>
        /// Delegates to the copy constructor, which gives the new command its own time values.
        /// </summary>
        public object Clone()
        {
            return new PulseTiming(this);
        }

        #endregion

        protected override string Mnemonic
        {
            get { return "PT"; }
        }

        protected override string Compose()
        {
            return Assemble(new VolatileCommandParameter(holdTime), new VolatileCommandParameter(duration), new VolatileCommandParameter(period), new VolatileCommandParameter(TriggerDelayTime));
        }

        /// <summary>
        /// Null resets the period to its 0.01 default; otherwise the value is clamped and written
        /// into the existing field, keeping its resolution.
        /// </summary>
        private void SetPeriod(IQualifiedDouble value)
        {
            if (value == null)
            {
                period.Value = PulseTiming.PeriodTraits.DefaultValue;
            }
            else
            {
                period.Value = Clip(value.Value, PeriodTraits.MinValue, PeriodTraits.MaxValue);
            }
        }

        /// <summary>
        /// Raises value to min first and then lowers it to max; for example, Clip(2, 0.005, 1)
        /// returns 1.
        /// </summary>
        private static double Clip(double value, double min, double max)
        {
            return Math.Min(max, Math.Max(min, value));
        }
    }
}
