using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics;
using System;

using System.Xml.Serialization;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
	/// <summary>
	/// The Sre class represents the following commands: *SRE.
	/// </summary>
	[XmlRoot(Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")] 
	public class Sre : Sre488_2, System.ICloneable
	{
		/// <summary>
		/// Creates an instance of Sre.
		/// </summary>
		public Sre() : base()
		{
			// The default mask 0 enables no status bits for service requests.
			this.enabling = new StatusByte(0x0);
		}

		/// <summary>
		/// The copy constructor.
		/// </summary>
		protected Sre(Sre x) : base (x)
		{
			// The mask is cloned so that the copy and the original are independent.
			this.enabling = (StatusByte)x.enabling.Clone();
		}

        /// <summary>
		/// Gets a StatusByte instance representing what the instrument is enabled to report by means of the status byte in a serial poll. 
		/// </summary>
		public StatusByte Enabling 
		{ 
			get {return this.enabling;} 
			// Null resets the mask to 0 instead of storing null, so Compose always has a value to
			// send.
			set { this.enabling = value == null ? new StatusByte(0x0) : value; }
		}

		/// <summary>
		/// Creates a copy of the underlying instance.
		/// </summary>
		public
		object Clone()
		{
			return new Sre(this);
		}

		/// <summary>
		/// Composes the SRE command output string.
		/// </summary>
		protected override 
		string Compose()
		{
			// A space separates *SRE from the mask value.
			return base.Assemble(" ", this.enabling);
		}

		private StatusByte enabling;
	}
}
