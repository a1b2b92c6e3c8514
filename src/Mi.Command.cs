/*
 * Builds the MI command from one channel, a ranging setting and three numbers named step base,
 * step peak and compliance, sent in that order. A new instance starts with the null channel,
 * automatic ranging and zeros. Channel and Ranging are excluded from XML, so serialization goes
 * through ChannelCode and RangingCode, which decode integers back into instances. Any channel
 * other than NullChannel must pass the Channel type's SMU check.
 */
using System;
using System.Xml.Serialization; 

using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics; 

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics {
    // MI
    [XmlRoot(Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class Mi : PaddedAsciiCommand {
        public Mi() {
            this.channel = Channel.Null;
            this.ranging = SmuIsRanging.IsAuto;
            this.stepBase = 0;
            this.stepPeak = 0;
            this.compliance = 0;
        }

        protected Mi(Mi x) 
            : base(x) {
            this.channel = x.channel;
            this.ranging = x.ranging;
            this.stepBase = x.stepBase;
            this.stepPeak = x.stepPeak;
            this.compliance = x.compliance;
        }

        private Channel channel;
        private SmuIsRanging ranging;
        private double stepBase;
        private double stepPeak;
        private double compliance;

        [XmlIgnore]
        public Channel Channel {
            get { return channel; }
            // Null is rejected here, whereas the NullChannel instance is accepted by
            // AssertSmuChannel below without being checked.
            set { 
                if (value == null) {
                    throw new ArgumentNullException();
                }
                channel = AssertSmuChannel(value);
            } 
        }

        public int ChannelCode { 
            get { return channel.Code; }
            // The decoded channel is subject to the same SMU check as the Channel setter.
            set { channel = AssertSmuChannel(Channel.Decode(value)); }
        }

        [XmlIgnore]
        public SmuIsRanging Ranging {
            get { return ranging; }
            // A null value falls back to automatic ranging rather than being stored.
            set { ranging = (value == null) ? SmuIsRanging.IsAuto : value; }
        }

        public int RangingCode {
            get { return ranging.Code; }
            set { ranging = SmuIsRanging.Decode(value); }
        }

        public double StepBase {
            get { return stepBase; }
            set { stepBase = value; }
        }

        public double StepPeak {
            get { return stepPeak; }
            set { stepPeak = value; }
        }

        public double Compliance {
            get { return compliance; }
            set { compliance = value; }
        }

        public object Clone() {
            return new Mi(this);
        }

        protected override string Mnemonic { get { return "MI"; } }
        protected override string Compose() {
            return Assemble(channel,
                            ranging,
                            new VolatileCommandParameter(stepBase),
                            new VolatileCommandParameter(stepPeak),
                            new VolatileCommandParameter(compliance));
        }

        /// <summary>
        /// NullChannel returns unchecked so the default channel can be kept; every other channel
        /// goes to the Channel type's own check, which is named in full here.
        /// </summary>
        private static Channel AssertSmuChannel(Channel channel) {
            if (channel is NullChannel) {
                return channel;
            }
            return Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics.Channel.AssertSmuChannel(channel);
        }
    }
}
