/*
 * Limited-auto current ranging with a 1A boundary, shown as "1A LTD". It is the last entry of
 * SmuImLimitedAutoRanging.Set and carries the highest Value there, 20.
 */
namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
    using System.Xml.Serialization;

    using Agilent.B1500.DataModels;
    using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics;

    [XmlRootAttribute("SmuIm1ALimitedAutoRanging", Namespace ="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class SmuIm1ALimitedAutoRanging : SmuImLimitedAutoRanging
    {
        public override string Name
        {
            get { return "1A LTD"; }
        }
        [XmlIgnore]
        public override IDescriptor Boundary
        {
            get { return SmuRanging.IBoundary.I1A; }
        }
        protected override int Value
        {
            get { return 20; }
        }
        /// <summary>
        /// Clip checks this 1.0 A last. A limit of 0.5 qualifies only here, and a limit above 1.0
        /// qualifies nowhere, so Clip returns ranging unchanged.
        /// </summary>
        protected override double AbsBoundaryValue
        {
            get { return 1e+00; }
        }
        public SmuIm1ALimitedAutoRanging()
            : base()
        {
        }
    }
}
