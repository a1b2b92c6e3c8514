using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics;
using System;

using System.Xml.Serialization;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
	/// <summary>
	/// Spp is the command class for the ASCII SPP command.
	/// </summary>
	[XmlRoot(Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")] 
	public class Spp : AsciiCommand, System.ICloneable
	{
		/// <summary>
		/// Creates an instance of Spp
		/// </summary>
		public Spp() : base()
		{
		}
		/// <summary>
		/// Copy constructor
		/// </summary>
		/// <param name="x">instance to copy</param>
		protected Spp(Spp x) : base(x)
		{
		}

		#region System.ICloneable interface
		/// <summary>
		/// Creates a copy of the underlying instance.
		/// </summary>
		public
		object Clone()
		{
			// Spp carries no parameters of its own; only the SPP mnemonic is sent.
			return new Spp(this);
		}
		#endregion

		#region Protected implementation of base API	
		/// <summary>
		/// Gets the ASCII command mnemonic.
		/// </summary>
		protected override
		string Mnemonic { get { return "SPP"; } }
        #endregion
	}
}
