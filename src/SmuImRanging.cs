/*
 * Base type for current ranging choices: auto, limited-auto with a boundary, and fixed, each held
 * as a shared instance. Set lists all 25 in one order, and Decode searches it by Code. Resolve
 * maps a mode and boundary descriptor pair to an instance, handing the boundary lookup to the
 * fixed or limited-auto subclass. Subclasses supply Name, Mode, Boundary, RangingMode and Value,
 * and the members here handle display, cloning and ordering for all of them.
 */
using System;
using System.Xml.Serialization;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
    using Agilent.B1500.DataModels;
    using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics;
    using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface;
    using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics;

    [XmlRootAttribute("SmuImRanging", Namespace ="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public abstract class SmuImRanging : MbrIntegralAsciiCommandParameter, ISmuImRanging
    {
        /// <summary>
        /// Static initializers run in textual order, so all 25 instances exist before Set below
        /// reads them. The limited-auto instances here are separate objects from the ones
        /// SmuImLimitedAutoRanging.Set creates.
        /// </summary>
        public static readonly SmuImRanging ImAuto = new SmuImAutoRanging();
        public static readonly SmuImRanging Im10pALimitedAuto = new SmuIm10pALimitedAutoRanging();
        public static readonly SmuImRanging Im100pALimitedAuto = new SmuIm100pALimitedAutoRanging();
        public static readonly SmuImRanging Im1nALimitedAuto = new SmuIm1nALimitedAutoRanging();
        public static readonly SmuImRanging Im10nALimitedAuto = new SmuIm10nALimitedAutoRanging();
        public static readonly SmuImRanging Im100nALimitedAuto = new SmuIm100nALimitedAutoRanging();
        public static readonly SmuImRanging Im1uALimitedAuto = new SmuIm1uALimitedAutoRanging();
        public static readonly SmuImRanging Im10uALimitedAuto = new SmuIm10uALimitedAutoRanging();
        public static readonly SmuImRanging Im100uALimitedAuto = new SmuIm100uALimitedAutoRanging();
        public static readonly SmuImRanging Im1mALimitedAuto = new SmuIm1mALimitedAutoRanging();
        public static readonly SmuImRanging Im10mALimitedAuto = new SmuIm10mALimitedAutoRanging();
        public static readonly SmuImRanging Im100mALimitedAuto = new SmuIm100mALimitedAutoRanging();
        public static readonly SmuImRanging Im1ALimitedAuto = new SmuIm1ALimitedAutoRanging();
        public static readonly SmuImRanging Im10pAFixed = new SmuIm10pAFixedRanging();
        public static readonly SmuImRanging Im100pAFixed = new SmuIm100pAFixedRanging();
        public static readonly SmuImRanging Im1nAFixed = new SmuIm1nAFixedRanging();
        public static readonly SmuImRanging Im10nAFixed = new SmuIm10nAFixedRanging();
        public static readonly SmuImRanging Im100nAFixed = new SmuIm100nAFixedRanging();
        public static readonly SmuImRanging Im1uAFixed = new SmuIm1uAFixedRanging();
        public static readonly SmuImRanging Im10uAFixed = new SmuIm10uAFixedRanging();
        public static readonly SmuImRanging Im100uAFixed = new SmuIm100uAFixedRanging();
        public static readonly SmuImRanging Im1mAFixed = new SmuIm1mAFixedRanging();
        public static readonly SmuImRanging Im10mAFixed = new SmuIm10mAFixedRanging();
        public static readonly SmuImRanging Im100mAFixed = new SmuIm100mAFixedRanging();
        public static readonly SmuImRanging Im1AFixed = new SmuIm1AFixedRanging();
        /// <summary>
        /// Auto comes first, then the twelve limited-auto rangings from 10pA to 1A, then the twelve
        /// fixed ones in the same order.
        /// </summary>
        public static readonly SmuImRangingSet Set = new SmuImRangingSet(
            ImAuto,
            Im10pALimitedAuto,
            Im100pALimitedAuto,
            Im1nALimitedAuto,
            Im10nALimitedAuto,
            Im100nALimitedAuto,
            Im1uALimitedAuto,
            Im10uALimitedAuto,
            Im100uALimitedAuto,
            Im1mALimitedAuto,
            Im10mALimitedAuto,
            Im100mALimitedAuto,
            Im1ALimitedAuto,
            Im10pAFixed,
            Im100pAFixed,
            Im1nAFixed,
            Im10nAFixed,
            Im100nAFixed,
            Im1uAFixed,
            Im10uAFixed,
            Im100uAFixed,
            Im1mAFixed,
            Im10mAFixed,
            Im100mAFixed,
            Im1AFixed);
        /// <summary>
        /// Returns the first Set entry whose Code equals code. Unlike Slot.Decode there is no
        /// fallback, so an unmatched code throws ArgumentException.
        /// </summary>
        public static SmuImRanging Decode(int code)
        {
            foreach (SmuImRanging i in Set)
            {
                if (i.Code == code)
                {
                    return i;
                }
            }
            throw new ArgumentException();
        }
        /// <summary>
        /// Examples: (LimitedAuto, I10nA) goes to SmuImLimitedAutoRanging.Resolve and yields the
        /// 10nA entry of that class's Set; (LimitedAuto, null) yields Im100mALimitedAuto; (Fixed,
        /// null) yields Im100mAFixed; any other mode yields ImAuto.
        /// </summary>
        public static SmuImRanging Resolve(IDescriptor mode, IDescriptor boundary)
        {
            if (SmuRanging.Mode.Fixed.Equals(mode))
            {
                if (boundary != null)
                {
                    return SmuImFixedRanging.Resolve(boundary);
                }
                return SmuImRanging.Im100mAFixed;
            }
            if (SmuRanging.Mode.LimitedAuto.Equals(mode))
            {
                if (boundary != null)
                {
                    // A boundary matching no entry comes back as a new 1nA limited-auto instance,
                    // not as one of the shared fields.
                    return SmuImLimitedAutoRanging.Resolve(boundary);
                }
                return SmuImRanging.Im100mALimitedAuto;
            }
            return SmuImRanging.ImAuto;
        }
        public abstract string Name
        {
            get;
        }
        /// <summary>
        /// The same for every ranging, as is the null Tag below.
        /// </summary>
        public string Description
        {
            get { return string.Empty; }
        }
        /// <summary>
        /// XmlIgnore keeps XmlSerializer from writing these descriptors. The auto and limited-auto
        /// subclasses return members of SmuRanging.Mode and SmuRanging.IBoundary.
        /// </summary>
        [XmlIgnore]
        public abstract IDescriptor Mode
        {
            get;
        }
        [XmlIgnore]
        public abstract IDescriptor Boundary
        {
            get;
        }
        [XmlIgnore]
        public abstract RangingMode RangingMode
        {
            get;
        }
        public string Tag
        {
            get { return null; }
        }
        /// <summary>
        /// Returns this same instance instead of a copy, so a clone is reference-equal to the
        /// original.
        /// </summary>
        public object Clone()
        {
            return this;
        }
        /// <summary>
        /// Yields Name, for example "AUTO" or "100mA LTD".
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }
        /// <summary>
        /// A null obj returns 1, which orders this after it; otherwise the result is the difference
        /// of the two Encode results. An obj of another type fails the cast, and that failure
        /// surfaces as ArgumentException.
        /// </summary>
        public override int CompareTo(object obj)
        {
            try
            {
                return
                    (SmuImRanging)obj == (SmuImRanging)null ? 1 :
                    ((SmuImRanging)this).Encode() - ((SmuImRanging)obj).Encode();
            }
            catch (InvalidCastException)
            {
                throw new ArgumentException();
            }
        }
        protected SmuImRanging()
            : base()
        {
        }
    }
}
