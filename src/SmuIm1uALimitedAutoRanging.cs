/*
 * Limited-auto current ranging with a 1uA boundary, shown as "1uA LTD".
 * SmuImLimitedAutoRanging.Resolve returns its Set entry for IBoundary.I1uA.
 */
namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
    using System.Xml.Serialization;

    using Agilent.B1500.DataModels;
    using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics;

    [XmlRootAttribute("SmuIm1uALimitedAutoRanging", Namespace ="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class SmuIm1uALimitedAutoRanging : SmuImLimitedAutoRanging
    {
        public override string Name
        {
            get { return "1uA LTD"; }
        }
        [XmlIgnore]
        public override IDescriptor Boundary
        {
            get { return SmuRanging.IBoundary.I1uA; }
        }
        protected override int Value
        {
            get { return 14; }
        }
        /// <summary>
        /// Clip compares this 1e-6 A against limit.AbsMaxValue. A limit of 5e-7 qualifies here but
        /// not at 100nA's 1e-7, if rangings holds this entry.
        /// </summary>
        protected override double AbsBoundaryValue
        {
            get { return 1e-06; }
        }
        public SmuIm1uALimitedAutoRanging()
            : base()
        {
        }
    }
}
