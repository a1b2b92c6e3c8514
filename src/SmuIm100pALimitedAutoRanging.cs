/*
 * Limited-auto current ranging with a 100pA boundary, shown as "100pA LTD".
 * SmuImLimitedAutoRanging.Resolve returns its Set entry for IBoundary.I100pA.
 */
namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
    using System.Xml.Serialization;

    using Agilent.B1500.DataModels;
    using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics;

    [XmlRootAttribute("SmuIm100pALimitedAutoRanging", Namespace ="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class SmuIm100pALimitedAutoRanging : SmuImLimitedAutoRanging
    {
        public override string Name
        {
            get { return "100pA LTD"; }
        }
        [XmlIgnore]
        public override IDescriptor Boundary
        {
            get { return SmuRanging.IBoundary.I100pA; }
        }
        protected override int Value
        {
            get { return 10; }
        }
        /// <summary>
        /// Clip compares this 1e-10 A against limit.AbsMaxValue. A limit of 5e-11 qualifies here
        /// but not at 10pA's 1e-11, if rangings holds this entry.
        /// </summary>
        protected override double AbsBoundaryValue
        {
            get { return 1e-10; }
        }
        public SmuIm100pALimitedAutoRanging()
            : base()
        {
        }
    }
}
