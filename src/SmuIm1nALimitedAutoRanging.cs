/*
 * Limited-auto current ranging with a 1nA boundary, shown as "1nA LTD". It is also what
 * SmuImLimitedAutoRanging.Resolve returns, as a new instance, when no Set entry matches the
 * boundary.
 */
namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
    using System.Xml.Serialization;

    using Agilent.B1500.DataModels;
    using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics;

    [XmlRootAttribute("SmuIm1nALimitedAutoRanging", Namespace ="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class SmuIm1nALimitedAutoRanging : SmuImLimitedAutoRanging
    {
        public override string Name
        {
            get { return "1nA LTD"; }
        }
        [XmlIgnore]
        public override IDescriptor Boundary
        {
            get { return SmuRanging.IBoundary.I1nA; }
        }
        protected override int Value
        {
            get { return 11; }
        }
        /// <summary>
        /// Clip compares this 1e-9 A against limit.AbsMaxValue. A limit of 5e-10 qualifies here but
        /// not at 100pA's 1e-10, if rangings holds this entry.
        /// </summary>
        protected override double AbsBoundaryValue
        {
            get { return 1e-09; }
        }
        public SmuIm1nALimitedAutoRanging()
            : base()
        {
        }
    }
}
