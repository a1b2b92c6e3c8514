/*
 * Limited-auto current ranging with a 10mA boundary, shown as "10mA LTD".
 * SmuImLimitedAutoRanging.Resolve returns its Set entry for IBoundary.I10mA.
 */
namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
    using System.Xml.Serialization;

    using Agilent.B1500.DataModels;
    using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics;

    [XmlRootAttribute("SmuIm10mALimitedAutoRanging", Namespace ="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class SmuIm10mALimitedAutoRanging : SmuImLimitedAutoRanging
    {
        public override string Name
        {
            get { return "10mA LTD"; }
        }
        [XmlIgnore]
        public override IDescriptor Boundary
        {
            get { return SmuRanging.IBoundary.I10mA; }
        }
        protected override int Value
        {
            get { return 18; }
        }
        /// <summary>
        /// Clip compares this 1e-2 A against limit.AbsMaxValue. A limit of 5e-3 qualifies here but
        /// not at 1mA's 1e-3, if rangings holds this entry.
        /// </summary>
        protected override double AbsBoundaryValue
        {
            get { return 1e-02; }
        }
        public SmuIm10mALimitedAutoRanging()
            : base()
        {
        }
    }
}
