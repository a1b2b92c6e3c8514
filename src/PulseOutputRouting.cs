/*
 * Builds the POR command, which pairs an SPGU channel with an output impedance. The impedance
 * defaults to R50ohm when none is given and also when null is passed to the constructor or to the
 * Impedance property, while a null channel throws. Channel and impedance are set either as objects
 * or, for XML, as integer codes decoded back to objects.
 */
using System;
using System.Xml.Serialization;

using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
    public class PulseOutputRouting : PaddedAsciiCommand, ICommand
    {
        private Channel channel;
        private SpguOutputImpedance impedance;

        public PulseOutputRouting()
            : this(SpguOutputImpedance.R50ohm)
        {
        }

        public PulseOutputRouting(SpguOutputImpedance impedance)
        {
            channel = Channel.Null;
            this.impedance = impedance == null ? SpguOutputImpedance.R50ohm : impedance;
        }

        /// <summary>
        /// Copies both references; Clone builds its copy through this constructor.
        /// </summary>
        protected PulseOutputRouting(PulseOutputRouting x)
            : base(x)
        {
            channel = x.channel;
            impedance = x.impedance;
        }

        [XmlIgnore]
        public Channel Channel
        {
            get { return channel; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();

                channel = AssertSpguChannel(value);
            }
        }

        public int ChannelCode
        {
            get { return channel.Code; }
            // Decodes the code and applies the same SPGU check as the Channel setter, letting
            // NullChannel through unchecked.
            set { channel = AssertSpguChannel(Channel.Decode(value)); }
        }

        [XmlIgnore]
        public SpguOutputImpedance Impedance
        {
            get { return impedance; }
            set { impedance = value == null ? SpguOutputImpedance.R50ohm : value; }
        }

        public int ImpedanceCode
        {
            get { return impedance.Code; }
            set { impedance = SpguOutputImpedance.Decode(value); }
        }

        #region ICloneable メンバ

        public object Clone()
        {
            return new PulseOutputRouting(this);
        }

        #endregion

        protected override string Mnemonic
        {
            get { return "POR"; }
        }

        protected override string Compose()
        {
            // Emits the channel and then the impedance as the command's parameters.
            return Assemble(channel, impedance);
        }

        private static Channel AssertSpguChannel(Channel channel)
        {
            return channel is NullChannel ? channel : Channel.AssertSpguChannel(channel);
        }
    }
}
