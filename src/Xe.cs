/*
 * Represents the parameterless XE command, defined only by its "XE" mnemonic, with Clone copying
 * it through the base copy constructor.
 */
using System;
using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics;
using System.Xml.Serialization;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
   [XmlRoot("Xe", Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
   public class Xe : AsciiCommand, ICloneable
   {
      public Xe()
      {
      }

      protected Xe(Xe x)
         : base(x)
      {
      }

      public object Clone()
      {
         return new Xe(this);
      }

      protected override string Mnemonic
      {
         get { return "XE"; }
      }
   }
}
