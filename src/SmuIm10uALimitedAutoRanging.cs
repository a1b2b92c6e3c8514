/*
 * Limited-auto current ranging with a 10uA boundary, shown as "10uA LTD".
 * SmuImLimitedAutoRanging.Resolve returns its Set entry for IBoundary.I10uA.
 */
namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{    
    using System.Xml.Serialization;

    using Agilent.B1500.DataModels;
    using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics;

    [XmlRootAttribute("SmuIm10uALimitedAutoRanging", Namespace ="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class SmuIm10uALimitedAutoRanging : SmuImLimitedAutoRanging
    {
        public override string Name
        {
            get { return "10uA LTD"; }
        }
        [XmlIgnore]
        public override IDescriptor Boundary
        {
            get { return SmuRanging.IBoundary.I10uA; }
        }
        protected override int Value
        {
            get { return 15; }
        }
        /// <summary>
        /// Clip compares this 1e-5 A against limit.AbsMaxValue. A limit of 5e-6 qualifies here but
        /// not at 1uA's 1e-6, if rangings holds this entry.
        /// </summary>
        protected override double AbsBoundaryValue
        {
            get { return 1e-05; }
        }
        public SmuIm10uALimitedAutoRanging()
            : base()
        {
        }
    }
}
