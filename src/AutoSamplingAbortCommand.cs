/*
 * Builds the "MSC" instrument command, which carries one auto-sampling abort switch passed to
 * base.Assemble when the command text is composed. The switch lives in a single field. The XML
 * form stores it as the integer AutoSamplingAbortCode, because the typed property is marked
 * XmlIgnore. Clone goes through the protected copy constructor so the base state is copied as
 * well.
 */
using System;
using System.Xml.Serialization;

using Agilent.B1500.DataModels;
using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
	[XmlRoot ("Msc", Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class AutoSamplingAbortCommand : PaddedAsciiCommand, ICommand, ICloneable
	{
		#region Constructors/Destructor
		/// <summary>
		/// The parameterless constructor, which the XML serializer also uses, starts with the
		/// switch Off.
		/// </summary>
		public AutoSamplingAbortCommand ()
		:	this (AutoSamplingAbortSwitch.Off)
		{ }
		
		public AutoSamplingAbortCommand (AutoSamplingAbortSwitch autoSamplingAbort)
		{
			this.autoSamplingAbort = autoSamplingAbort;
		}

		protected AutoSamplingAbortCommand (AutoSamplingAbortCommand x)
			: base (x)
		{
			this.autoSamplingAbort = x.autoSamplingAbort;
		}
		#endregion
		
		#region Properties
		[XmlIgnore]
		public AutoSamplingAbortSwitch AutoSamplingAbort
		{
			get { return this.autoSamplingAbort; }
			// Null is never stored; it falls back to Off, so Code and Compose can read the field
			// without a check.
			set { this.autoSamplingAbort = value == null ? AutoSamplingAbortSwitch.Off : value; }
		}
		
		public int                     AutoSamplingAbortCode
		{
			get { return this.autoSamplingAbort.Code; }
			// XML deserialization sets the switch here, through Decode, rather than through the
			// typed property.
			set { this.autoSamplingAbort = AutoSamplingAbortSwitch.Decode (value); }
		}
		#endregion
		
		#region ICloneable
		public object Clone ()
		{
			return new AutoSamplingAbortCommand (this);
		}
		#endregion
		
		#region Overrides (Command)
		protected override String Mnemonic { get { return "MSC"; } }
		
		protected override String Compose ()
		{
			return base.Assemble (autoSamplingAbort);
		}
		#endregion
		
		#region Fields
		private AutoSamplingAbortSwitch autoSamplingAbort;
		#endregion
	}
}
