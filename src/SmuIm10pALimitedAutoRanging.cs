/*
 * Limited-auto current ranging with a 10pA boundary, shown as "10pA LTD". It is the first entry of
 * SmuImLimitedAutoRanging.Set and carries the lowest Value there, 9.
 */
namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
    using System.Xml.Serialization;

    using Agilent.B1500.DataModels;
    using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics;

    [XmlRootAttribute("SmuIm10pALimitedAutoRanging", Namespace ="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class SmuIm10pALimitedAutoRanging : SmuImLimitedAutoRanging
    {
        public override string Name
        {
            get { return "10pA LTD"; }
        }
        [XmlIgnore]
        public override IDescriptor Boundary
        {
            get { return SmuRanging.IBoundary.I10pA; }
        }
        protected override int Value
        {
            get { return 9; }
        }
        /// <summary>
        /// Clip checks this 1e-11 A first. Any limit at or below 1e-11, for example 5e-12, stops
        /// the scan here if rangings holds this entry.
        /// </summary>
        protected override double AbsBoundaryValue
        {
            get { return 1e-11; }
        }
        public SmuIm10pALimitedAutoRanging()
            : base()
        {
        }
    }
}
