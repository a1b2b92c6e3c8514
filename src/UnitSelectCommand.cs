/*
 * Defines the US command by its mnemonic alone: it has no fields, does not override Compose, and
 * derives from AsciiCommand rather than the padded base that the other commands here use.
 */
using System;
using System.Xml.Serialization;
namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
    [XmlRootAttribute("Us", Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class UnitSelectCommand :  Agilent.B1500.Instrumentation.Models.Generic.Intrinsics.AsciiCommand,  ICloneable
    {
        public UnitSelectCommand()
        {
        }

        protected UnitSelectCommand(UnitSelectCommand x)
            : base(x)
        {
        }

        public object Clone()
        {
            return new UnitSelectCommand(this);
        }

        protected override string Mnemonic
        {
            get
            {
                return "US";
            }
        }
    }
}
