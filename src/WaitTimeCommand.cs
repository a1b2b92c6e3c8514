/*
 * Holds three timing values for the WT command, hold time, delay time and step delay time, each in
 * a QualifiedDouble built with its own resolution, and sends them in that order. Every setter
 * clamps into the range of the matching Traits class before writing into the existing
 * QualifiedDouble's Value. Each time has an IQualifiedDouble property hidden from XmlSerializer
 * and a plain double property that the serializer writes and reads.
 */
using System;
using System.Xml.Serialization;
using Agilent.B1500.DataModels;
using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics;
namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
    [XmlRootAttribute("Wt", Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class WaitTimeCommand :  Agilent.B1500.Instrumentation.Models.Generic.Intrinsics.PaddedAsciiCommand,  ICommand, ICloneable
    {
        /// <summary>
        /// Range, resolution and default for hold time: values are clamped to 0..655.35, and the
        /// constructor passes the 0.01 resolution to the QualifiedDouble.
        /// </summary>
        public class HoldTimeTraits
        {
            public const double MinValue = 0;
            public const double MaxValue = 655.35;
            public const double Resolution = 0.01;
            public const double DefaultValue = 0;
        }

        public class DelayTimeTraits
        {
            public const double MinValue = 0;
            public const double MaxValue = 65.535;
            public const double Resolution = 0.0001;
            public const double DefaultValue = 0;
        }

        public class StepDelayTimeTraits
        {
            public const double MinValue = 0;
            public const double MaxValue = 1.0;
            public const double Resolution = 0.0001;
            public const double DefaultValue = 0;
        }
        /// <summary>
        /// Owned instances that the setters change in place; the IQualifiedDouble getters return
        /// Clone results rather than these references.
        /// </summary>
        QualifiedDouble holdTime;
        QualifiedDouble delayTime;
        QualifiedDouble stepDelayTime;

        public WaitTimeCommand()
        {
            holdTime = new QualifiedDouble(HoldTimeTraits.DefaultValue, int.MaxValue, HoldTimeTraits.Resolution, new ValidValidityQualifier());
            delayTime = new QualifiedDouble(DelayTimeTraits.DefaultValue, int.MaxValue, DelayTimeTraits.Resolution, new ValidValidityQualifier());
            stepDelayTime = new QualifiedDouble(StepDelayTimeTraits.DefaultValue, int.MaxValue, StepDelayTimeTraits.Resolution, new ValidValidityQualifier());
        }

        protected WaitTimeCommand(WaitTimeCommand x)
            : base(x)
        {
            // Copying the references instead would leave both commands sharing the same objects,
            // which the setters change through Value.
            holdTime = (QualifiedDouble)x.holdTime.Clone();
            delayTime = (QualifiedDouble)x.delayTime.Clone();
            stepDelayTime = (QualifiedDouble)x.stepDelayTime.Clone();
        }

        [XmlIgnore()]
        public IQualifiedDouble HoldTime
        {
            get
            {
                return (IQualifiedDouble)holdTime.Clone();
            }

            set
            {
                // Only the incoming Value is used; null resets to 0, and 700 is stored as 655.35.
                holdTime.Value = value == null ? HoldTimeTraits.DefaultValue : Clip(value.Value, HoldTimeTraits.MinValue, HoldTimeTraits.MaxValue);
            }
        }

        public double HoldTimeValue
        {
            get
            {
                return holdTime.Value;
            }

            set
            {
                holdTime.Value = Clip(value, HoldTimeTraits.MinValue, HoldTimeTraits.MaxValue);
            }
        }

        [XmlIgnore()]
        public IQualifiedDouble DelayTime
        {
            get
            {
                return (IQualifiedDouble)delayTime.Clone();
            }

            set
            {
                // Clamped to 0..65.535, so 100 becomes 65.535 and -2 becomes 0.
                delayTime.Value = value == null ? DelayTimeTraits.DefaultValue : Clip(value.Value, DelayTimeTraits.MinValue, DelayTimeTraits.MaxValue);
            }
        }

        public double DelayTimeValue
        {
            get
            {
                return delayTime.Value;
            }

            set
            {
                delayTime.Value = Clip(value, DelayTimeTraits.MinValue, DelayTimeTraits.MaxValue);
            }
        }

        [XmlIgnore()]
        public IQualifiedDouble StepDelayTime
        {
            get
            {
                return (IQualifiedDouble)stepDelayTime.Clone();
            }

            set
            {
                // Clamped to 0..1.0; a null value restores the default 0.
                stepDelayTime.Value = value == null ? StepDelayTimeTraits.DefaultValue : Clip(value.Value, StepDelayTimeTraits.MinValue, StepDelayTimeTraits.MaxValue);
            }
        }

        public double StepDelayTimeValue
        {
            get
            {
                return stepDelayTime.Value;
            }

            set
            {
                stepDelayTime.Value = Clip(value, StepDelayTimeTraits.MinValue, StepDelayTimeTraits.MaxValue);
            }
        }

        protected override string Mnemonic
        {
            get
            {
                return "WT";
            }
        }

        public object Clone()
        {
            return new WaitTimeCommand(this);
        }

        protected override string Compose()
        {
            // Each QualifiedDouble is sent through its Value, which VolatileCommandParameter
            // formats when the parameter is built.
            return Assemble(new IAsciiCommandParameter[] { new VolatileCommandParameter(holdTime), new VolatileCommandParameter(delayTime), new VolatileCommandParameter(stepDelayTime) });
        }

        private static double Clip(double value, double min, double max)
        {
            // Max raises values below min, then Min lowers values above max: Clip(-1, 0, 65.535)
            // gives 0, and Clip(70, 0, 65.535) gives 65.535.
            return Math.Min(max, Math.Max(min, value));
        }
    }
}
