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
	class SpguSource : MbrIntegralAsciiCommandParameter, IDescriptor, ICloneable 
	{ 
		/// <summary>
		/// Clear output
		///</summary>
		public static readonly SpguSource Clear;
		/// <summary>
		/// Constant DC output
		///</summary>
		public static readonly SpguSource Dc;
		/// <summary>
		/// Pulse output
		///</summary>
		public static readonly SpguSource Pulse;

		#region System.ICloneable implementation
		public
		object Clone()
		{
			// Members are shared singletons, so Clone returns the same instance, keeping Equals
			// comparisons in Spg.Compose valid.
			return this;
		}
		#endregion

		/// <summary>
		/// The number of available enumeration members
		/// </summary>
		public static
		int EnumerationLength { get { return SpguSource.enumeration.Length; } }
		/// <summary>
		/// Enumerates all available enumeration members
		/// </summary>
		/// <returns>a colllection of SpguSource</returns>
		public static
		SpguSource[] Enumerate()
		{
			// A copy is returned so that callers cannot alter the shared table.
			return (SpguSource[])SpguSource.enumeration.Clone();
		}
		/// <summary>
		/// Decodes an integral value
		/// </summary>
		/// <param name="code">an integral value</param>
		/// <returns>the corresponding SpguSource instance</returns>
		public static 
		SpguSource Decode(int code)
		{
			// Codes are 0 for Clear, 1 for DC and 2 for Pulse; any other code throws
			// ArgumentException.
			foreach (SpguSource descriptor in SpguSource.enumeration)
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
		SpguSource() : base()
		{
		}
		#endregion

		static 
		SpguSource()
		{
			// The order of the array sets the order of Enumerate and of the Decode search.
			SpguSource.enumeration = new SpguSource[]
			{
				SpguSource.Clear = new SpguClearSource(),
				SpguSource.Dc = new SpguDcSource(),
				SpguSource.Pulse = new SpguPulseSource()
			};
		}
		private static 
		readonly SpguSource[] enumeration;
	}

	/// <summary>
	/// Code model of SPGU source mode: Clear
	/// </summary>
	[XmlRoot(Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public
	class SpguClearSource : SpguSource
	{
		#region IDescriptor implementation
		override
		public 
		string Name { get { return "Clear"; } }
		#endregion

		protected override
		int Value { get { return 0; } }
	}

	/// <summary>
	/// Code model of SPGU source mode: Dc
	/// </summary>
	[XmlRoot(Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public
	class SpguDcSource : SpguSource
	{
		#region IDescriptor implementation
		override
		public 
		string Name { get { return "DC"; } }
		#endregion

		protected override
		int Value { get { return 1; } }
	}

	/// <summary>
	/// Code model of SPGU source mode: Pulse
	/// </summary>
	[XmlRoot(Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public
	class SpguPulseSource : SpguSource
	{
		#region IDescriptor implementation
		override
		public 
		string Name { get { return "Pulse"; } }
		#endregion

		protected override
		int Value { get { return 2; } }
	}
}
