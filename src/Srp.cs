using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics;
using System;

using System.Xml.Serialization;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
	/// <summary>
	/// Srp is the command class for the ASCII SRP command.
	/// </summary>
	[XmlRoot(Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")] 
	public class Srp : AsciiCommand, System.ICloneable
	{
		/// <summary>
		/// Creates an instance of Srp
		/// </summary>
		public Srp() : base()
		{
		}
		/// <summary>
		/// Copy constructor
		/// </summary>
		/// <param name="x">instance to copy</param>
		protected Srp(Srp x) : base(x)
		{
		}

		#region System.ICloneable interface
		/// <summary>
		/// Creates a copy of the underlying instance.
		/// </summary>
		public
		object Clone()
		{
			// Srp carries no parameters of its own; only the SRP mnemonic is sent.
			return new Srp(this);
		}
		#endregion

		#region Protected implementation of base API	
		/// <summary>
		/// Gets the ASCII command mnemonic.
		/// </summary>
		protected override
		string Mnemonic { get { return "SRP"; } }
        #endregion
	}
}
