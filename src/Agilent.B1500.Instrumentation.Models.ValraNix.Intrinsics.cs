/*
 * Command objects that hold instrument settings and turn them into ASCII command text. Each class
 * names its mnemonic, and its Compose hands its settings to the base class's Assemble in a fixed
 * order. Many setters clip or reject out-of-range input, and some map null to a default, before
 * Compose runs. Object-valued settings are marked XmlIgnore and mirrored by integer Code
 * properties, which XmlSerializer writes and reads back through each family's Decode. Clone on
 * each command copies state through a protected copy constructor.
 */
using System;
using System.Xml.Serialization;
using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
    #region Command classes
    /// <summary>
    /// Chapter : 8
    /// Title : PWV
    /// Category : General-purpose
    /// Syntax : 8.73.3
    ///</summary>
    [System.Xml.Serialization.XmlRoot("Pwv", Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class Pwv : PaddedAsciiCommand, ICommand
    {
        /// <summary>
        /// Bounds used by ClipStep, so Step can never be stored outside 1..1001.
        /// </summary>
        public const int MinStep = 1;
        public const int MaxStep = 1001;
        /// <summary>
        /// Starting compliance for a new command; Compose sends it only when the channel is not a
        /// VsuChannel.
        /// </summary>
        public const double DefaultCompliance = 1e-4;

        private Channel channel;
        private LinearSweepMode mode;
        private SmuVsRanging ranging;
        private double pulseBase;
        private double pulsePeakStart;
        private double pulsePeakStop;
        private int step;
        private double compliance;
        /// <summary>
        /// Decides, for non-VSU channels only, whether Compose appends a trailing ranging-mode
        /// parameter after compliance.
        /// </summary>
        private SweepRangingModes rangingMode;

        /// <summary>
        /// Defaults give a single linear sweep with a step of MinStep and a Channel.Null
        /// placeholder, so a command can be built before a real channel is chosen.
        /// </summary>
        public Pwv()
        {
            this.channel = Channel.Null;
            this.mode = LinearSweepMode.Single;
            this.ranging = SmuVsRanging.VsAuto;
            this.pulseBase = 0;
            this.pulsePeakStart = 0;
            this.pulsePeakStop = 0;
            this.step = 1;
            this.compliance = DefaultCompliance;
            this.rangingMode = SweepRangingModes.Fixed;
        }

        /// <summary>
        /// Used by Clone; copies each field, so the clone shares the same channel, mode and ranging
        /// instances as the source.
        /// </summary>
        protected Pwv(Pwv x)
            : base(x)
        {
            this.channel = x.channel;
            this.mode = x.mode;
            this.ranging = x.ranging;
            this.pulseBase = x.pulseBase;
            this.pulsePeakStart = x.pulsePeakStart;
            this.pulsePeakStop = x.pulsePeakStop;
            this.step = x.step;
            this.compliance = x.compliance;
            this.rangingMode = x.rangingMode;
        }

        /// <summary>
        /// XmlIgnore keeps the channel object out of XML; ChannelCode carries it as an integer
        /// instead.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public Channel Channel
        {
            get { return this.channel; }
            set
            { 
                // Null is refused outright, while a NullChannel instance is passed through
                // unchanged by AssertSmuVsuChannel below.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
 
                this.channel = AssertSmuVsuChannel(value);
            }
        }
        /// <summary>
        /// Serialized form of Channel; a decoded code goes through the same SMU/VSU check as the
        /// Channel setter, so XML input meets the same rule as code that sets Channel.
        /// </summary>
        public int ChannelCode
        {
            get { return this.channel.Code; }
            set { this.channel = AssertSmuVsuChannel(Channel.Decode(value)); }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public LinearSweepMode Mode
        {
            get { return this.mode; }
            set
            { 
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
 
                this.mode = value;
            }
        }
        /// <summary>
        /// Integer form of Mode for XML.
        /// </summary>
        public int ModeCode
        {
            get { return this.mode.Code; }
            set
            {
                // SweepMode.Decode can return a sweep mode that is not a LinearSweepMode; the
                // failed cast is rethrown as ArgumentException, so a wrong code surfaces like any
                // other bad argument.
                try
                {
                    mode = (LinearSweepMode)SweepMode.Decode(value);
                }
                catch (InvalidCastException)
                {
                    throw new ArgumentException();
                }
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public SmuVsRanging Ranging
        {
            get { return this.ranging; }
            // Unlike Channel and Mode, a null ranging does not throw but falls back to VsAuto.
            set { this.ranging = (value == null) ? SmuVsRanging.VsAuto : value; }
        }
        /// <summary>
        /// Round-trips the ranging through its code for XML.
        /// </summary>
        public int RangingCode
        {
            get { return this.ranging.Code; }
            set { this.ranging = SmuVsRanging.Decode(value); }
        }

        public double PulseBase
        {
            get { return this.pulseBase; }
            set { this.pulseBase = value; }
        }
        public double PulsePeakStart
        {
            get { return this.pulsePeakStart; }
            set { this.pulsePeakStart = value; }
        }
        public double PulsePeakStop
        {
            get { return this.pulsePeakStop; }
            set { this.pulsePeakStop = value; }
        }

        public int Step
        {
            get { return this.step; }
            // Out-of-range steps are pinned, not rejected; see ClipStep.
            set { this.step = ClipStep(value); }
        }

        public double Compliance
        {
            get { return this.compliance; }
            set { this.compliance = value; }
        }

        public SweepRangingModes RangingMode
        {
            get { return this.rangingMode; }
            set { this.rangingMode = value; }
        }

        #region ICloneable メンバ

        /// <summary>
        /// Returns a field-by-field copy made by the protected copy constructor.
        /// </summary>
        public object Clone()
        {
            return new Pwv(this);
        }

        #endregion

        #region Implementation

        protected override string Mnemonic
        {
            get { return "PWV"; }
        }

        /// <summary>
        /// The parameter layout depends on the channel type: a VsuChannel takes no compliance,
        /// while any other channel adds compliance and possibly the ranging mode.
        /// </summary>
        protected override string Compose()
        {
            if (this.channel is VsuChannel)
            {
                return ComposeForVsu();
            }
            else
            {
                return ComposeForSmu();
            }
        }

        /// <summary>
        /// Seven parameters in this order: channel, mode, ranging, base, peak start, peak stop,
        /// step; compliance and rangingMode are not sent.
        /// </summary>
        private string ComposeForVsu()
        {
            return base.Assemble(
                this.channel,
                this.mode,
                this.ranging,
                new VolatileCommandParameter(this.pulseBase),
                new VolatileCommandParameter(this.pulsePeakStart),
                new VolatileCommandParameter(this.pulsePeakStop),
                new VolatileCommandParameter(this.step));
        }
        /// <summary>
        /// When rangingMode equals the enum's zero value, only eight parameters are sent and the
        /// ranging mode is left off; any other value is appended as its integer after compliance,
        /// making nine.
        /// </summary>
        private string ComposeForSmu()
        {
            if (this.rangingMode != default(SweepRangingModes))
            {
                return base.Assemble(
                    this.channel,
                    this.mode,
                    this.ranging,
                    new VolatileCommandParameter(this.pulseBase),
                    new VolatileCommandParameter(this.pulsePeakStart),
                    new VolatileCommandParameter(this.pulsePeakStop),
                    new VolatileCommandParameter(this.step),
                    new VolatileCommandParameter(this.compliance),
                    new VolatileCommandParameter((int)this.rangingMode));
            }
            else
            {
                return base.Assemble(
                    this.channel,
                    this.mode,
                    this.ranging,
                    new VolatileCommandParameter(this.pulseBase),
                    new VolatileCommandParameter(this.pulsePeakStart),
                    new VolatileCommandParameter(this.pulsePeakStop),
                    new VolatileCommandParameter(this.step),
                    new VolatileCommandParameter(this.compliance));
            }
        }

        /// <summary>
        /// Pins the value into MinStep..MaxStep; for example 0 becomes 1, 500 stays 500 and 5000
        /// becomes 1001.
        /// </summary>
        private static int ClipStep(int value)
        {
            return Math.Max(MinStep, Math.Min(MaxStep, value));
        }

        /// <summary>
        /// Lets the NullChannel placeholder through untouched and hands any real channel to the
        /// shared Channel.AssertSmuVsuChannel check, whose return value is what gets stored.
        /// </summary>
        private static Channel AssertSmuVsuChannel(Channel channel)
        {
            if (channel is NullChannel)
            {
                return channel;
            } 
            return ValraNix.Intrinsics.Channel.AssertSmuVsuChannel(channel);
        }
        #endregion
    }
    #region RangingMode family

    // RangingMode Family

    [System.Xml.Serialization.XmlRoot("RangingMode", Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public abstract class RangingMode : IntegralAsciiCommandParameter
    {
        // 静的なプロパティとして宣言する（以下、RangingModeファミリーを網羅する）。
        public static readonly RangingMode Null = new NullRangingMode();
        /// <summary>
        /// Shared single instances; Decode returns these same objects, so members can be compared
        /// by reference.
        /// </summary>
        public static readonly RangingMode Auto = new AutoRangingMode();
        public static readonly RangingMode LimitedAuto = new LimitedAutoRangingMode();
        public static readonly RangingMode Fixed = new FixedRangingMode();
        public static readonly RangingMode Compliance = new ComplianceRangingMode();

        /// <summary>
        /// Static initializers run in text order, so this array must stay below the five fields
        /// above; moved higher, it would capture null entries.
        /// </summary>
        private static readonly RangingMode[] enumeration = new RangingMode[] 
        { Null, Auto, LimitedAuto, Fixed, Compliance };

        /// <summary>
        /// Linear search by Code over the five shared instances, returning the first match in array
        /// order; a code that matches none throws ArgumentException.
        /// </summary>
        public static RangingMode Decode(int code)
        {
            foreach (RangingMode e in RangingMode.enumeration)
            {
                if (e.Code == code)
                {
                    return e;
                }
            }
            throw new System.ArgumentException();
        }
    }

    [System.Xml.Serialization.XmlRoot("NullRangingMode", Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class NullRangingMode : RangingMode
    {
        /// <summary>
        /// Each family member differs only by this integer: -1 for the Null member, then 0 through
        /// 3 for Auto, LimitedAuto, Fixed and Compliance.
        /// </summary>
        protected override int Value
        {
            get { return -1; }
        }
    }

    [System.Xml.Serialization.XmlRoot("AutoRangingMode", Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class AutoRangingMode : RangingMode
    {
        protected override int Value
        {
            get { return 0; }
        }
    }

    [System.Xml.Serialization.XmlRoot("LimitedAutoRangingMode", Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class LimitedAutoRangingMode : RangingMode
    {
        protected override int Value
        {
            get { return 1; }
        }
    }

    [System.Xml.Serialization.XmlRoot("FixedRangingMode", Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class FixedRangingMode : RangingMode
    {
        protected override int Value
        {
            get { return 2; }
        }
    }

    [System.Xml.Serialization.XmlRoot("ComplianceRangingMode", Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class ComplianceRangingMode : RangingMode
    {
        protected override int Value
        {
            get { return 3; }
        }
    }
    #endregion
    /// <summary>
    /// Chapter : 8
    /// Title : RCV
    /// Category : General-purpose
    /// Syntax : 8.74.3
    ///</summary>
    public class Rcv : PaddedAsciiCommand, ICommand
    {
        /// <summary>
        /// Target slot; starts as the Slot.Null placeholder.
        /// </summary>
        private Slot slot;

        public Rcv()
        {
            this.slot = Slot.Null;
        }

        protected Rcv(Rcv x)
            : base(x)
        {
            this.slot = x.slot;
        }

        [System.Xml.Serialization.XmlIgnore()]
        public Slot Slot
        {
            get { return this.slot; }
            // Null is replaced by Slot.Null rather than rejected.
            set { this.slot = (value == null) ? Slot.Null : value; }
        }
        /// <summary>
        /// Integer form of Slot for XML; decoding goes through Slot.Decode.
        /// </summary>
        public int SlotCode
        {
            get { return this.slot.Code; }
            set { this.slot = Slot.Decode(value); }
        }

        #region ICloneable メンバ

        public object Clone()
        {
            return new Rcv(this);
        }

        #endregion


        #region Implementation

        protected override string Mnemonic
        {
            get { return "RCV"; }
        }

        /// <summary>
        /// The slot is the only parameter.
        /// </summary>
        protected override string Compose()
        {
            return base.Assemble(this.slot);
        }

        #endregion
    }
    /// <summary>
    /// Chapter : 8
    /// Title : RI
    /// Category : SMU
    /// Syntax : 8.75.3
    ///</summary>
    [System.Xml.Serialization.XmlRoot("Ri", Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class Ri : PaddedAsciiCommand, ICommand
    {
        private Channel channel;
        private SmuImRanging ranging;

        /// <summary>
        /// Defaults to the SMU current ranging Im100mALimitedAuto and a Channel.Null placeholder.
        /// </summary>
        public Ri()
        {
            this.channel = Channel.Null;
            this.ranging = SmuImRanging.Im100mALimitedAuto;
        }

        /// <summary>
        /// Used by Clone; copies the channel and ranging references.
        /// </summary>
        protected Ri(Ri x)
        {
            this.channel = x.channel;
            this.ranging = x.ranging;
        }

        [System.Xml.Serialization.XmlIgnore()]
        public Channel Channel
        {
            get { return this.channel; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                // Only a NullChannel or a channel accepted by Channel.AssertSmuChannel is stored.
                this.channel = AssertSmuChannel(value);
            }
        }
        public int ChannelCode
        {
            get { return this.channel.Code; }
            set { this.channel = AssertSmuChannel(Channel.Decode(value)); }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public SmuImRanging Ranging
        {
            get { return this.ranging; }
            // A null ranging falls back to the same Im100mALimitedAuto default the constructor
            // uses.
            set { this.ranging = (value == null) ? SmuImRanging.Im100mALimitedAuto : value; }
        }
        public int RangingCode
        {
            get { return this.ranging.Code; }
            set { this.ranging = SmuImRanging.Decode(value); }
        }
        #region ICloneable メンバ
        public object Clone()
        {
            return new Ri(this);
        }
        #endregion

        #region Implementation
        protected override string Mnemonic
        {
            get { return "RI"; }
        }
        /// <summary>
        /// One ranging object supplies two parameters, the range itself and then its RangingMode,
        /// so setting Ranging changes both values sent.
        /// </summary>
        protected override string Compose()
        {
            return base.Assemble(
                this.channel,
                this.ranging,                    // [Int.Range]
                this.ranging.RangingMode);       // [Range_Mode]
        }
        /// <summary>
        /// Same pass-through as in Pwv, but for the SMU-only check.
        /// </summary>
        private static Channel AssertSmuChannel(Channel channel)
        {
            if (channel is NullChannel)
            {
                return channel;
            }
            return ValraNix.Intrinsics.Channel.AssertSmuChannel(channel);
        }
        #endregion
    }
    /// <summary>
    /// Chapter : 8
    /// Title : RM
    /// Category : General-purpose
    /// Syntax : 8.76.3
    ///</summary>
    [System.Xml.Serialization.XmlRoot("Rm", Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class Rm : PaddedAsciiCommand, ICommand
    {
        /// <summary>
        /// Limits for Rate; ClipRate keeps any stored rate within 11..100.
        /// </summary>
        public class RateTraits
        {
            public const int MinValue = 11;
            public const int MaxValue = 100;
            public const int DefaultValue = 50;
        }

        /// <summary>
        /// Sent as its integer: Net is 1, so Ceiling and Clipping follow as 2 and 3.
        /// </summary>
        public enum Modes
        {
            Net = 1,
            Ceiling,
            Clipping
        }

        private Channel channel;
        private Modes mode;
        private int rate;

        public Rm()
        {
            this.channel = Channel.Null;
            this.mode = Modes.Net;
            // A new command starts at Net mode with a rate of 50.
            this.rate = RateTraits.DefaultValue;
        }

        protected Rm(Rm x)
            : base(x)
        {
            this.channel = x.channel;
            this.mode = x.mode;
            this.rate = x.rate;
        }

        [System.Xml.Serialization.XmlIgnore()]
        public Channel Channel
        {
            get { return this.channel; }
            set
            { 
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
 
                this.channel = AssertSmuChannel(value);
            }
        }
        public int ChannelCode
        {
            get { return this.channel.Code; }
            set { this.channel = AssertSmuChannel(Channel.Decode(value)); }
        }

        public Modes Mode
        {
            get { return this.mode; }
            set { this.mode = value; }
        }
        public int Rate
        {
            get { return this.rate; }
            // Out-of-range rates are clipped, not rejected; for example 5 is stored as 11 and 150
            // as 100.
            set { this.rate = ClipRate(value); }
        }


        #region ICloneable メンバ

        public object Clone()
        {
            return new Rm(this);
        }

        #endregion

        #region Implementation

        protected override string Mnemonic
        {
            get { return "RM"; }
        }

        /// <summary>
        /// Net mode sends only the channel and mode, so a stored rate is ignored there; Ceiling
        /// with rate 50 sends the channel, then 2, then 50.
        /// </summary>
        protected override string Compose()
        {
            if (this.mode == Modes.Net)
            {
                return base.Assemble(
                    this.channel,
                    new VolatileCommandParameter((int)this.mode));
            }
            else
            {
                return base.Assemble(
                    this.channel,
                    new VolatileCommandParameter((int)this.mode),
                    new VolatileCommandParameter(this.rate));
            }
        }

        /// <summary>
        /// Clamps into RateTraits.MinValue..MaxValue.
        /// </summary>
        private static int ClipRate(int value)
        {
            return Math.Max(RateTraits.MinValue, Math.Min(RateTraits.MaxValue, value));
        }

        private static Channel AssertSmuChannel(Channel channel)
        {
            if (channel is NullChannel)
            {
                return channel;
            }
            return ValraNix.Intrinsics.Channel.AssertSmuChannel(channel);
        }
        #endregion
    }
    /// <summary>
    /// Chapter : 8
    /// Title : RMD?
    /// Category : common
    /// Syntax : 8.77.4
    ///</summary>
    public class RmdQ : PaddedAsciiCommand, ICommand
    {
        /// <summary>
        /// Accepted range for count in the constructors; VerifyCount rejects anything outside
        /// 0..20002.
        /// </summary>
        private const int minCount = 0;
        private const int maxCount = 20002;

        private int count;

        /// <summary>
        /// Chains to the checked constructor with 0, which lies inside the range.
        /// </summary>
        public RmdQ()
            : this(0)
        {
        }
        /// <summary>
        /// An out-of-range count throws ArgumentException here instead of being clipped; 20002 is
        /// accepted, 20003 is not.
        /// </summary>
        public RmdQ(int count)
        {
            this.count = VerifyCount(count);
        }
        protected RmdQ(RmdQ x)
            : base(x)
        {
            this.count = x.count;
        }

        public int Count
        {
            get { return this.count; }
            set { this.count = value; }
        }

        #region ICloneable メンバ

        public object Clone()
        {
            return new RmdQ(this);
        }

        #endregion

        #region Implementation

        protected override string Mnemonic
        {
            get { return "RMD?"; }
        }
        /// <summary>
        /// The count is the only parameter.
        /// </summary>
        protected override string Compose()
        {
            return base.Assemble(
                new VolatileCommandParameter(this.count));
        }

        private static int VerifyCount(int count)
        {
            if (count < minCount || count > maxCount)
            {
                throw new ArgumentException();
            }
            return count;
        }

        #endregion
    }
    /// <summary>
    /// Chapter : 8
    /// Title : RST
    /// Category : common
    /// Syntax : 8.78.3
    ///</summary>
    [System.Xml.Serialization.XmlRoot("Rst", Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class Rst : Rst488_2
    {
        /// <summary>
        /// Adds nothing to Rst488_2 beyond its own XmlRoot and a Clone that returns an Rst.
        /// </summary>
        public Rst()
        {
        }

        protected Rst(Rst x)
            : base(x)
        {
        }

        #region ICloneable メンバ

        public object Clone()
        {
            // Uses this class's copy constructor, so the clone has the Rst type, not the base
            // type.
            return new Rst(this);
        }

        #endregion
    }
    /// <summary>
    /// Chapter : 8
    /// Title : RU
    /// Category : Program
    /// Syntax : 8.79.4
    ///</summary>
    [System.Xml.Serialization.XmlRoot("Ru", Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class Ru : PaddedAsciiCommand, ICommand
    {
        private int start;
        private int stop;

        /// <summary>
        /// Start and stop both default to the system area's lowest program number.
        /// </summary>
        public Ru() : this(ProgramMemoryTraits.ProgramNumber.SystemArea.MinValue, ProgramMemoryTraits.ProgramNumber.SystemArea.MinValue) { }

        /// <summary>
        /// Each end is clipped on its own through SystemArea.Clip.
        /// </summary>
        public Ru(int start, int stop)
        {
            this.start = ProgramMemoryTraits.ProgramNumber.SystemArea.Clip(start);
            this.stop = ProgramMemoryTraits.ProgramNumber.SystemArea.Clip(stop);
        }

        /// <summary>
        /// The list goes to the base constructor, and the range is then set to the whole system
        /// area, from MinValue to MaxValue.
        /// </summary>
        public Ru(ParameterList paramList)
            : base(paramList)
        {
            this.start = ProgramMemoryTraits.ProgramNumber.SystemArea.MinValue;
            this.stop = ProgramMemoryTraits.ProgramNumber.SystemArea.MaxValue;
        }

        protected Ru(Ru x)
            : base(x)
        {
            this.start = x.start;
            this.stop = x.stop;
        }

        public int Start
        {
            get { return this.start; }
            // Same clipping as the constructor, so a value set later stays in range too.
            set { this.start = ProgramMemoryTraits.ProgramNumber.SystemArea.Clip(value); }
        }

        public int Stop
        {
            get { return this.stop; }
            set { this.stop = ProgramMemoryTraits.ProgramNumber.SystemArea.Clip(value); }
        }

        protected override string Mnemonic
        {
            get { return "RU"; }
        }

        #region ICloneable メンバ
        public object Clone()
        {
            return new Ru(this);
        }
        #endregion

        /// <summary>
        /// Two parameters: start, then stop.
        /// </summary>
        protected override string Compose()
        {
            return base.Assemble(
                new VolatileCommandParameter(this.start),
                new VolatileCommandParameter(this.stop));
        }
    }
    /// <summary>
    /// Chapter : 8
    /// Title : RV
    /// Category : SMU
    /// Syntax : 8.80.3
    ///</summary>
    [System.Xml.Serialization.XmlRoot("Rv", Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class Rv : PaddedAsciiCommand, ICommand
    {
        private Channel channel;
        private SmuVmRanging ranging;

        public Rv()
        {
            // Defaults to Vm20VLimitedAuto and a Channel.Null placeholder.
            this.channel = Channel.Null;
            this.ranging = SmuVmRanging.Vm20VLimitedAuto;
        }

        protected Rv(Rv x)
        {
            this.channel = x.channel;
            this.ranging = x.ranging;
        }

        [System.Xml.Serialization.XmlIgnore()]
        public Channel Channel
        {
            get { return this.channel; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                // Accepts SMU or VMU channels, unlike Ri, which takes SMU only.
                this.channel = AssertSmuVmuChannel(value);
            }
        }
        public int ChannelCode
        {
            get { return this.channel.Code; }
            set { this.channel = AssertSmuVmuChannel(Channel.Decode(value)); }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public SmuVmRanging Ranging
        {
            get { return this.ranging; }
            // A null ranging reverts to the constructor's default instead of throwing.
            set { this.ranging = (value == null) ? SmuVmRanging.Vm20VLimitedAuto : value; }
        }
        public int RangingCode
        {
            get { return this.ranging.Code; }
            set { this.ranging = SmuVmRanging.Decode(value); }
        }

        #region ICloneable メンバ

        public object Clone()
        {
            return new Rv(this);
        }

        #endregion


        #region Implementation

        protected override string Mnemonic
        {
            get { return "RV"; }
        }

        /// <summary>
        /// As in Ri, the ranging object yields both the range and its RangingMode parameter.
        /// </summary>
        protected override string Compose()
        {
            return base.Assemble(
                this.channel, 
                this.ranging,                       // [Int.Range]
                this.ranging.RangingMode);       // [Range_Mode]
        }

        private static Channel AssertSmuVmuChannel(Channel channel)
        {
            if (channel is NullChannel)
            {
                return channel;
            }
            return ValraNix.Intrinsics.Channel.AssertSmuVmuChannel(channel);
        }
        #endregion
    }
    /// <summary>
    /// Chapter : 8
    /// Title : SCR
    /// Category : Program
    /// Syntax : 8.81.4
    ///</summary>
    [System.Xml.Serialization.XmlRoot("Scr", Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class Scr : PaddedAsciiCommand, ICommand
    {
        private int number;

        /// <summary>
        /// Starts at 0, which Clip keeps as 0 when it lies below the system area's minimum.
        /// </summary>
        public Scr() : this(0) {}
        public Scr(int number)
        {
            this.number = Clip(number);
        }

        public Scr(ParameterList paramList)
            : base(paramList)
        {
            // A parameter-list build starts at the lowest system-area program number.
            this.number = ProgramMemoryTraits.ProgramNumber.SystemArea.MinValue;
        }

        protected Scr(Scr x)
            : base(x)
        {
            this.number = x.number;
        }

        public int Number
        {
            get { return this.number; }
            // Goes through the same Clip as the constructor.
            set { this.number = Clip(value); }
        }

        protected override string Mnemonic
        {
            get { return "SCR"; }
        }

        #region ICloneable メンバ
        public object Clone()
        {
            return new Scr(this);
        }
        #endregion

        /// <summary>
        /// A number at or above the system-area minimum is sent; anything lower, in practice the 0
        /// that Clip stores, makes the command go out with no parameter.
        /// </summary>
        protected override string Compose()
        {
            if (this.number >= ProgramMemoryTraits.ProgramNumber.SystemArea.MinValue)
            {
                return base.Assemble(
                    new VolatileCommandParameter(this.number));
            }
            else
            {
                return base.Assemble();  // no parameters
            }
        }

        /// <summary>
        /// A number below SystemArea.MinValue becomes 0 rather than MinValue; any other number is
        /// clipped into the system area. The 0 then acts as the no-parameter case in Compose
        /// whenever MinValue is above 0.
        /// </summary>
        private static int Clip(int number)
        {
            if (number >= ProgramMemoryTraits.ProgramNumber.SystemArea.MinValue)
            {
                return ProgramMemoryTraits.ProgramNumber.SystemArea.Clip(number);
            }
            else
            {
                return 0;
            }
        }
    }
    /// <summary>
    /// Chapter : 8
    /// Title : SIT
    /// Category : General-purpose
    /// Syntax : 8.82.3
    ///</summary>
    [System.Xml.Serialization.XmlRoot("Sit", Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public abstract class Sit : PaddedAsciiCommand, ICommand
    {
        #region ICloneable メンバ

        /// <summary>
        /// Each concrete subclass returns a copy of its own type.
        /// </summary>
        public abstract object Clone();

        #endregion

        #region Implementation

        protected Sit() { }
        protected Sit(Sit x) : base(x) { }

        protected override string Mnemonic
        {
            get { return "SIT"; }
        }

        /// <summary>
        /// The subclass supplies both values: its integration type, then its integration time as a
        /// number.
        /// </summary>
        protected override string Compose()
        {
            return base.Assemble(
                this.GetIntegType(),
                new VolatileCommandParameter(this.GetIntegTime()));
        }

        /// <summary>
        /// Converts a count of power-line cycles to seconds by dividing by the line frequency; 5
        /// cycles give 0.1 s at 50 Hz and about 0.0833 s at 60 Hz. Any other frequency throws
        /// ArgumentException carrying that frequency's name.
        /// </summary>
        public static double NPlcToSeconds(int nPlc, SystLfr.Frequencies freq)
        {
            switch (freq)
            {
                case SystLfr.Frequencies.F50Hz:
                    return ((double)nPlc / 50);
                case SystLfr.Frequencies.F60Hz:
                    return ((double)nPlc / 60);
                default:
                    throw new ArgumentException(freq.ToString());
            }
        }

        /// <summary>
        /// Together these two methods are the whole contract for a subclass.
        /// </summary>
        protected abstract IntegrationType GetIntegType();
        protected abstract double GetIntegTime();

        #endregion
    }
    [System.Xml.Serialization.XmlRoot("SitShort", Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class SitShort : Sit
    {
        /// <summary>
        /// Allowed factor range; the Factor setter clamps to it.
        /// </summary>
        public const int MinFactorValue = 1;
        public const int MaxFactorValue = 127;
        /// <summary>
        /// Time of one factor unit in seconds; the integration time is this multiple of Factor.
        /// </summary>
        private const double baseTime = 80e-6;

        private int factor;

        // Constructor

        public SitShort()
        {
            // Factor 1 gives the shortest time, 80e-6 s.
            this.factor = 1;
        }
        protected SitShort(SitShort x) : base(x)
        {
            this.factor = x.factor;
        }

        public int Factor
        {
            get { return this.factor; }
            // Out-of-range factors are clamped; 0 becomes 1 and 200 becomes 127.
            set { this.factor = Clip(value, MinFactorValue, MaxFactorValue); }
        }

        #region ICloneable メンバ

        public override object Clone()
        {
            return new SitShort(this);
        }

        #endregion

        protected override IntegrationType GetIntegType()
        {
            return IntegrationType.Short;
        }
        /// <summary>
        /// The time scales linearly: factor 10 gives 800e-6 s, and the maximum 127 gives 10.16e-3
        /// s.
        /// </summary>
        protected override double GetIntegTime()
        {
            return baseTime * this.factor;

        }

        /// <summary>
        /// Raises the value to min first, then caps it at max.
        /// </summary>
        private static int Clip(int value, int min, int max)
        {
            return Math.Min(max, Math.Max(min, value));
        }
    }
    [System.Xml.Serialization.XmlRoot("SitLong", Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class SitLong : Sit
    {
        /// <summary>
        /// Limits in seconds for IntegrationTime; new commands start at the minimum.
        /// </summary>
        public const double MinIntegrationTime = 16.7e-3;
        public const double MaxIntegrationTime = 2;

        /// <summary>
        /// Protected, so a subclass can write it directly and skip the clamp that the
        /// IntegrationTime setter applies.
        /// </summary>
        protected double integrationTime;

        public SitLong()
        {
            this.integrationTime = MinIntegrationTime;
        }
        protected SitLong(SitLong x) : base(x)
        {
            this.integrationTime = x.integrationTime;
        }
        public double IntegrationTime
        {
            get { return this.integrationTime; }
            // Out-of-range times are clamped; 5 is stored as 2 and 0.001 as 16.7e-3.
            set { this.integrationTime = Clip(value, MinIntegrationTime, MaxIntegrationTime); }
        }

        private static double Clip(double value, double min, double max)
        {
            return Math.Min(max, Math.Max(min, value));
        }

        #region ICloneable メンバ
        public override object Clone()
        {
            return new SitLong(this);
        }
        #endregion

        protected override IntegrationType GetIntegType()
        {
            return IntegrationType.Long;
        }
        protected override double GetIntegTime()
        {
            // Sent as stored, already clamped by the setter.
            return this.integrationTime;
        }
    }
    /// <summary>
    /// Chapter : 8
    /// Title : SLI
    /// Category : General-purpose
    /// Syntax : 8.83.3
    ///</summary>
    [System.Xml.Serialization.XmlRoot("Sli", Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class Sli : PaddedAsciiCommand, ICommand
    {
        /// <summary>
        /// Starts as IntegrationType.Medium.
        /// </summary>
        private IntegrationType integType;

        public Sli()
        {
            this.integType = IntegrationType.Medium;
        }

        protected Sli(Sli x)
            : base(x)
        {
            this.integType = x.integType;
        }

        [System.Xml.Serialization.XmlIgnore()]
        public IntegrationType IntegrationType
        {
            get { return this.integType; }
            set { this.integType = value; }
        }
        /// <summary>
        /// Integer form of the integration type for XML, decoded through IntegrationType.Decode.
        /// </summary>
        public int IntegrationTypeCode
        {
            get { return this.integType.Code; }
            set { this.integType = IntegrationType.Decode(value); }
        }

        #region ICloneable メンバ

        public object Clone()
        {
            return new Sli(this);
        }

        #endregion


        #region Implementation

        protected override string Mnemonic
        {
            get { return "SLI"; }
        }

        /// <summary>
        /// The integration type is the only parameter.
        /// </summary>
        protected override string Compose()
        {
            return base.Assemble(
                this.integType);
        }

        #endregion
    }
    #endregion // Command classes
}
