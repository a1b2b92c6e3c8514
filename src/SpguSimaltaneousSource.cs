using Agilent.B1500.DataModels;
using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics;
using System;
using System.Xml.Serialization;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
	/// <summary>
	/// SPGU output mode
	/// </summary>
	[XmlRoot(Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	abstract public 
	class SpguSimaltaneousSource : MbrIntegralAsciiCommandParameter, IDescriptor, ICloneable 
	{ 
		/// <summary>
		/// Constant DC output
		///</summary>
		public static readonly SpguSimaltaneousSource Dc;
		/// <summary>
		/// Pulse output
		///</summary>
		public static readonly SpguSimaltaneousSource Pulse;

		#region System.ICloneable implementation
		/// <summary>
		/// Members are shared singletons, so Clone returns the same instance and reference equality
		/// holds.
		/// </summary>
		public
		object Clone()
		{
			return this;
		}
		#endregion

		/// <summary>
		/// The number of available enumeration members
		/// </summary>
		public static
		int EnumerationLength { get { return SpguSimaltaneousSource.enumeration.Length; } }
		/// <summary>
		/// Enumerates all available enumeration members
		/// </summary>
		/// <returns>a colllection of SpguSimaltaneousSource</returns>
		public static
		SpguSimaltaneousSource[] Enumerate()
		{
			// A copy is returned so that callers cannot replace entries in the shared table.
			return (SpguSimaltaneousSource[])SpguSimaltaneousSource.enumeration.Clone();
		}
		/// <summary>
		/// Decodes an integral value
		/// </summary>
		/// <param name="code">an integral value</param>
		/// <returns>the corresponding SpguSimaltaneousSource instance</returns>
		public static 
		SpguSimaltaneousSource Decode(int code)
		{
			// An unknown code throws ArgumentException. Codes here are 0 for DC and 1 for Pulse,
			// which differ from the SpguSource codes.
			foreach (SpguSimaltaneousSource descriptor in SpguSimaltaneousSource.enumeration)
			{
				if (descriptor.Code == code) return descriptor;
			}
			throw new ArgumentException();
		}

		#region IDescriptor impementation
		/// <summary>
		/// A fixed, empty descrition
		/// </summary>
		public 
		string Description { get { return String.Empty; } }
		
		/// <summary>
		/// A fixed, empty tag
		/// </summary>
		public 
		string Tag { get { return null; } }

		/// <summary>
		/// A friendly identifier
		/// </summary>
		abstract public 
		string Name { get; }
		#endregion
		#region Overrides
		public override
		string ToString()
		{
			return Name;
		}
		#endregion

		#region Protected implementation
		/// <summary>
		/// Defintion of readonly properties
		/// </summary>
		protected
		SpguSimaltaneousSource() : base()
		{
		}
		#endregion

		static 
		SpguSimaltaneousSource()
		{
			// The public fields are assigned inside the initializer so that they match the table
			// entries.
			SpguSimaltaneousSource.enumeration = new SpguSimaltaneousSource[]
			{
				SpguSimaltaneousSource.Dc = new SpguSimaltaneousDcSource(),
				SpguSimaltaneousSource.Pulse = new SpguSimaltaneousPulseSource()
			};
		}
		private static 
		readonly SpguSimaltaneousSource[] enumeration;
	}

	/// <summary>
	/// Code model of SPGU source mode: Dc
	/// </summary>
	[XmlRoot("SpguDcSource", Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public
	class SpguSimaltaneousDcSource : SpguSimaltaneousSource
	{
		#region IDescriptor implementation
		override
		public 
		string Name { get { return "DC"; } }
		#endregion

		protected override
		int Value { get { return 0; } }
	}

	/// <summary>
	/// Code model of SPGU source mode: Pulse
	/// </summary>
	[XmlRoot("SpguPulseSource", Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class SpguSimaltaneousPulseSource : SpguSimaltaneousSource
	{
		#region IDescriptor implementation
		override
		public 
		string Name { get { return "Pulse"; } }
		#endregion

		protected override
		int Value { get { return 1; } }
	}
}
