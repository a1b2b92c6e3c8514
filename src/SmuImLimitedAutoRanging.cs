using System;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
    using System.Xml.Serialization;

    using Agilent.B1500.DataModels;
    using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics;

    /// <summary>
    /// Base for limited-auto rangings from 10pA to 1A. Each one carries a numeric boundary in
    /// amperes that Clip uses.
    /// </summary>
    [XmlRootAttribute("SmuImLimitedAutoRanging", Namespace ="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public abstract class SmuImLimitedAutoRanging : SmuImRanging
    {
        /// <summary>
        /// These are new instances, not the SmuImRanging fields, so results taken from this Set may
        /// not be reference-equal to SmuImRanging.Im10pALimitedAuto and the other fields.
        /// </summary>
        public static readonly SmuImRangingSet Set = new SmuImRangingSet(
            new SmuIm10pALimitedAutoRanging(),
            new SmuIm100pALimitedAutoRanging(),
            new SmuIm1nALimitedAutoRanging(),
            new SmuIm10nALimitedAutoRanging(),
            new SmuIm100nALimitedAutoRanging(),
            new SmuIm1uALimitedAutoRanging(),
            new SmuIm10uALimitedAutoRanging(),
            new SmuIm100uALimitedAutoRanging(),
            new SmuIm1mALimitedAutoRanging(),
            new SmuIm10mALimitedAutoRanging(),
            new SmuIm100mALimitedAutoRanging(),
            new SmuIm1ALimitedAutoRanging());
        /// <summary>
        /// Finds the ranging whose Boundary equals the argument. A boundary that matches nothing
        /// gives a 1nA limited ranging.
        /// </summary>
        public static SmuImRanging Resolve(IDescriptor boundary)
        {
            for (int i = 0; i < Set.Count; i++)
            {
                if (Set[i].Boundary.Equals(boundary))
                {
                    return Set[i];
                }
            }
            return new SmuIm1nALimitedAutoRanging();
        }
        protected abstract double AbsBoundaryValue
        {
            get;
        }
        [XmlIgnore]
        public override IDescriptor Mode
        {
            get { return SmuRanging.Mode.LimitedAuto; }
        }
        [XmlIgnore]
        public override RangingMode RangingMode
        {
            get { return RangingMode.LimitedAuto; }
        }
        /// <summary>
        /// Scans the boundaries from smallest to largest. It stops at the first r whose boundary is
        /// at least limit.AbsMaxValue and that rangings holds, then returns the
        /// lower of ranging and r. If nothing qualifies, ranging comes back unchanged.
        /// </summary>
        public static SmuImLimitedAutoRanging Clip(SmuImLimitedAutoRanging ranging, SmuIsRange limit, SmuImRangingSet rangings)
        {
            for (int i = 0; i < Set.Count; i ++)
            {
                SmuImLimitedAutoRanging r = Set[i] as SmuImLimitedAutoRanging;
                // The scan runs in Set order, so the smallest qualifying boundary wins. For
                // example, a limit of 5e-9 picks 10nA if rangings holds that entry.
                if (limit.AbsMaxValue <= r.AbsBoundaryValue && rangings.IndexOf(r) >= 0)
                {

                    if (ranging.AbsBoundaryValue < r.AbsBoundaryValue)
                    {
                        return ranging;
                    }
                    return r;
                }
            }
            return ranging;
        }
        protected SmuImLimitedAutoRanging()
            : base()
        {
        }
    }
}
