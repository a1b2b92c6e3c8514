/*
 * Builds the VM command from a channel and a mode, sending the channel object and the mode's
 * integer as its two parameters. The channel must be a VMU channel or a NullChannel, a rule kept
 * both by the Channel setter and by the integer ChannelCode setter that XmlSerializer uses.
 */
using System;
using System.Xml.Serialization;
using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics;
namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
    [XmlRootAttribute("Vm", Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class VoltageModeCommand :  Agilent.B1500.Instrumentation.Models.Generic.Intrinsics.PaddedAsciiCommand,  ICommand, ICloneable
    {
        public enum Modes
        {
            /// <summary>
            /// These explicit values are what Compose sends: Grounded as "1" and Differential as
            /// "2".
            /// </summary>
            Grounded = 1,
            Differential = 2
        }
        private Channel channel;
        private Modes mode;

        public VoltageModeCommand()
        {
            // A new command holds Channel.Null with Grounded mode until these are set.
            channel = Channel.Null;
            mode = Modes.Grounded;
        }

        protected VoltageModeCommand(VoltageModeCommand x)
        {
            channel = x.channel;
            mode = x.mode;
        }

        [XmlIgnore()]
        public Channel Channel
        {
            get
            {
                return channel;
            }

            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                channel = AssertVmuChannel(value);
            }
        }

        public int ChannelCode
        {
            get
            {
                return channel.Code;
            }

            set
            {
                // Decoding from XML goes through the same VMU check as the Channel setter.
                channel = AssertVmuChannel(Channel.Decode(value));
            }
        }

        public Modes Mode
        {
            get
            {
                return mode;
            }

            set
            {
                mode = value;
            }
        }

        public object Clone()
        {
            return new VoltageModeCommand(this);
        }

        protected override string Mnemonic
        {
            get
            {
                return "VM";
            }
        }

        protected override string Compose()
        {
            // The channel object is the first parameter, followed by the mode cast to its integer
            // value.
            return Assemble(new IAsciiCommandParameter[] { channel, new VolatileCommandParameter((int)mode) });
        }

        private static Channel AssertVmuChannel(Channel channel)
        {
            // A NullChannel skips Channel.AssertVmuChannel; other channels take the result of that
            // call.
            if (channel is NullChannel)
                return channel;
            return Channel.AssertVmuChannel(channel);
        }
    }
}
