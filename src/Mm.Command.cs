/*
 * Builds the MM command, whose parameters are a mode number followed by the channel list. Mm is
 * abstract: each subclass fixes the mode through GetMode, picks its starting channels, and decides
 * which channel setters it exposes and how many channels they accept. Subclass setters first run a
 * count check (AssertNotEmpty, AssertOne or AssertNotNull) and then call SetChannels, which runs
 * AssertMeasurableChannels on every entry other than NullChannel. Clone is left to each subclass,
 * which copies through the protected copy constructor.
 */
using System;
using System.Linq;
using System.Xml.Serialization;

using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics; 

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics {
    // MM
    [XmlRoot(Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    abstract public class Mm : PaddedAsciiCommand {
        /// <summary>
        /// The constructors hand these static collections to instances directly. Instances built by
        /// Mm() or by the parameterless constructors of Mm2, Mm4, Mm5 and Mm10 share one of them
        /// until a setter replaces the list. The copy constructor gives each clone its own
        /// collection.
        /// </summary>
        protected static readonly ChannelCollection noChannel = new ChannelCollection();
        protected static readonly ChannelCollection nullChannel = new ChannelCollection(Channel.Null);

        /// <summary>
        /// These numbers are what Compose sends, and they are not contiguous; for example,
        /// PulsedBiasStaircaseSweep is 5 and IvtSampling is 10.
        /// </summary>
        public enum Modes {
            Spot = 1,
            StaircaseSweep = 2,
            PulsedSpot = 3,
            PulsedSweep = 4,
            PulsedBiasStaircaseSweep = 5,
            IvtSampling = 10,
            StressForce = 11,
            QuasiStaticCV = 13,
            LinearSearch = 14,
            BinarySearch = 15
        }
        public Modes Mode { get { return this.GetMode(); } }

        #region Ctor
        protected Mm() : this(noChannel) {
        }

        protected Mm(ChannelCollection channels) {
            // Stores the given collection as it is, without the measurable-channel check that
            // SetChannels applies.
            this.channels = channels;
        }

        protected Mm(Mm x) 
            : base(x) {
            this.channels = new ChannelCollection(x.channels.ToArray());
        }
        #endregion

        #region Channels 
        private ChannelCollection channels;
        [XmlIgnore]
        public ChannelCollection Channels { get { return channels; } }
        #endregion

        #region PaddedAsciiCommand's implementation 
        public abstract object Clone();
        protected override string Mnemonic {
            get { return "MM"; }
        }
        protected override string Compose() {
            // The mode comes first, then each channel in list order; for example, Mm2 by default
            // passes mode 2 followed by the null channel.
            return Assemble(new VolatileCommandParameter((int)GetMode()),
                            GetChannels().ToArray());
        }
        #endregion

        protected abstract Modes GetMode();

        protected ChannelCollection GetChannels() {
            return this.channels;
        }

        protected void SetChannels(ChannelCollection channels) {
            // Subclass setters check the count before calling this, so an empty or oversized list
            // throws before any channel is examined.
            this.channels = AssertMeasurableChannels(channels);
        }

        #region Assertions
        protected static ChannelCollection AssertNotEmpty(ChannelCollection value) {
            if (value == null) {
                throw new ArgumentNullException();
            }
            if (value.Count == 0) {
                throw new ArgumentException();
            }
            return value;
        }

        /// <summary>
        /// NullChannel entries are skipped, so a list that holds only the null channel passes.
        /// </summary>
        protected static ChannelCollection AssertMeasurableChannels(ChannelCollection value) {
            for (int i = 0; i < value.Count; ++i) {
                if (!(value[i] is NullChannel)) {
                    Channel.AssertMeasurableChannel(value[i]);
                }
            }
            return value;
        }

        protected static ChannelCollectionCore AssertNotEmpty(ChannelCollectionCore value) {
            if (value == null) {
                throw new ArgumentNullException();
            }
            if (value.Count == 0) {
                throw new ArgumentException();
            }
            return value;
        }

        /// <summary>
        /// Requires exactly one entry; the single-channel subclasses Mm4 and Mm5 use it for their
        /// ChannelCollectionCore setters.
        /// </summary>
        protected static ChannelCollectionCore AssertOne(ChannelCollectionCore value) {
            if (value == null) {
                throw new ArgumentNullException();
            }
            if (value.Count != 1) {
                throw new ArgumentException();
            }
            return value;
        }

        /// <summary>
        /// Not used by any subclass; it accepts zero or one channel.
        /// </summary>
        protected static ChannelCollectionCore AssertZeroOrOne(ChannelCollectionCore value) {
            if (value == null) {
                throw new ArgumentNullException();
            }
            if (value.Count > 1) {
                throw new ArgumentException();
            }
            return value;
        }

        /// <summary>
        /// Rejects only a null reference; the NullChannel instance passes here and is then skipped
        /// by AssertMeasurableChannels.
        /// </summary>
        protected static Channel AssertNotNull(Channel value) {
            if (value == null) {
                throw new ArgumentNullException();
            }
            return value;
        }
        #endregion
    }

    /// <summary>
    /// Spot-mode variant fixed to channel 1; it exposes no setter, so its channel list stays as it
    /// was built.
    /// </summary>
    [XmlRoot(Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class MmTypical : Mm {
        public MmTypical()
            : base(
                new ChannelCollection(
                    Channel.Ch1
                )
            ) {
        }

        protected MmTypical(MmTypical x)
            : base(x) {
        }

        public override object Clone() {
            return new MmTypical(this);
        }

        protected override Modes GetMode() {
            return Modes.Spot;
        }
    }

    /// <summary>
    /// Staircase-sweep variant that accepts any non-empty list of measurable channels, either
    /// through Channels or through the XML-visible ChannelCollectionCore.
    /// </summary>
    [XmlRoot(Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class Mm2 : Mm {
        public Mm2() : base(nullChannel) {
        }

        protected Mm2(Mm2 x) : base (x) {
        }

        #region Channels
        /// <summary>
        /// Hides the read-only base Channels with a settable property; a null or empty list throws
        /// instead of being stored.
        /// </summary>
        [XmlIgnore]
        public new ChannelCollection Channels {
            get { return GetChannels(); }
            set { SetChannels(AssertNotEmpty(value)); }
        }
        public ChannelCollectionCore ChannelCollectionCore {
            get { return GetChannels().ToCore(); }
            // The core list is checked for null or emptiness before it is wrapped, so a null core
            // throws ArgumentNullException before reaching the ChannelCollection constructor.
            set { SetChannels(new ChannelCollection(AssertNotEmpty(value))); }
        }
        #endregion

        public override object Clone() {
            return new Mm2(this);
        }

        protected override Modes GetMode() {
            return Modes.StaircaseSweep;
        }
    }

    /// <summary>
    /// Pulsed-sweep variant that holds exactly one channel: the Channel setter wraps a single
    /// non-null channel in a new list, and the getter reads entry 0.
    /// </summary>
    [XmlRoot(Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class Mm4 : Mm {
        public Mm4() : base(nullChannel) {
        }

        public Mm4(Mm4 x) : base(x) {
        }

        #region Channels
        [XmlIgnore]
        public Channel Channel {
            get { return GetChannels()[0]; }
            set { SetChannels(new ChannelCollection(AssertNotNull(value))); }
        }
        public ChannelCollectionCore ChannelCollectionCore {
            get { return GetChannels().ToCore(); }
            set { SetChannels(new ChannelCollection(AssertOne(value))); }
        }
        #endregion

        public override object Clone() {
            return new Mm4(this);
        }

        protected override Modes GetMode() {
            return Modes.PulsedSweep;
        }
    }

    /// <summary>
    /// Pulsed-bias staircase-sweep variant with the same single-channel rules as Mm4.
    /// </summary>
    [XmlRoot(Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class Mm5 : Mm {
        public Mm5() : base(nullChannel) {
        }

        protected Mm5(Mm5 x) : base (x) {
        }

        #region Channels
        [XmlIgnore]
        public Channel Channel {
            get { return GetChannels()[0]; }
            set { SetChannels(new ChannelCollection(AssertNotNull(value))); }
        }
        public ChannelCollectionCore ChannelCollectionCore {
            get { return GetChannels().ToCore(); }
            set { SetChannels(new ChannelCollection(AssertOne(value))); }
        }
        #endregion

        public override object Clone() {
            return new Mm5(this);
        }

        protected override Modes GetMode() {
            return Modes.PulsedBiasStaircaseSweep;
        }
    }

    /// <summary>
    /// IvtSampling-mode variant with the same non-empty channel-list rules as Mm2.
    /// </summary>
    [XmlRoot(Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class Mm10 : Mm {
        public Mm10() : base(nullChannel) {
        }

        protected Mm10(Mm10 x) : base(x) {
        }

        #region Channels
        [XmlIgnore]
        public new ChannelCollection Channels {
            get { return GetChannels(); }
            set { SetChannels(AssertNotEmpty(value)); }
        }
        public ChannelCollectionCore ChannelCollectionCore {
            get { return GetChannels().ToCore(); }
            set { SetChannels(new ChannelCollection(AssertNotEmpty(value))); }
        }
        #endregion

        public override object Clone() {
            return new Mm10(this);
        }

        protected override Modes GetMode() {
            return Modes.IvtSampling;
        }
    }
}
