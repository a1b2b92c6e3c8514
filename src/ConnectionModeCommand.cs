/*
 * Builds the VMD command, whose single parameter is the integer of the selected connection mode;
 * Clone copies the mode through the protected copy constructor.
 */
using System;
using System.Xml.Serialization;
using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics;
namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
    public class ConnectionModeCommand :  Agilent.B1500.Instrumentation.Models.Generic.Intrinsics.PaddedAsciiCommand,  ICommand, ICloneable
    {
        /// <summary>
        /// Values use C#'s default numbering, so the cast in Compose sends Connect, Depend and
        /// Disconnect as 0, 1 and 2.
        /// </summary>
        public enum Modes
        {
            Connect,
            Depend,
            Disconnect
        }
        private Modes mode;

        public ConnectionModeCommand()
        {
            // A new command sends Disconnect, that is "2", until Mode is set.
            mode = Modes.Disconnect;
        }

        protected ConnectionModeCommand(ConnectionModeCommand x)
        {
            mode = x.mode;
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
            return new ConnectionModeCommand(this);
        }

        protected override string Mnemonic
        {
            get
            {
                return "VMD";
            }
        }

        protected override string Compose()
        {
            return Assemble(new IAsciiCommandParameter[] { new VolatileCommandParameter((int)mode) });
        }
    }
}
