using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics;
using System;

using System.Xml.Serialization;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
	/// <summary>
	/// Output impedance setting of SPGU
	/// </summary>
	[XmlRoot(Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")] 
	abstract public 
	class SpguOutputImpedance : IntegralAsciiCommandParameter
	{
		/// <summary>
		/// Impedance: less than 2 ohms
		/// </summary>
		public static readonly SpguOutputImpedance Low; 
		/// <summary>
		/// Impedance: 50 ohms
		/// </summary>
		public static readonly SpguOutputImpedance R50ohm;

		/// <summary>
		/// Decodes an integral value
		/// </summary>
		/// <param name="code">an integral value</param>
		/// <returns>the corresponding SpguOutputImpedance instance</returns>
		public static 
		SpguOutputImpedance Decode(int code)
		{
			// Decode matches on Code and returns the shared instance; an unknown code throws
			// ArgumentException.
			foreach (SpguOutputImpedance descriptor in SpguOutputImpedance.enumeration)
			{
				if (descriptor.Code == code) return descriptor;
			}
			throw new ArgumentException();
		}
		#region Protected implementation
		protected
		SpguOutputImpedance() : base()
		{
		}
		#endregion

		static 
		SpguOutputImpedance()
		{
			// Low and R50ohm are assigned inside the array initializer, so the public fields and
			// the lookup table always hold the same instances.
			SpguOutputImpedance.enumeration = new SpguOutputImpedance[]
			{
				SpguOutputImpedance.Low = new LowOutputImpedance(),
				SpguOutputImpedance.R50ohm = new R50ohmOutputImpedance()
			};
		}
		private static 
		readonly SpguOutputImpedance[] enumeration;
	}

	/// <summary>
	/// Composes output impedance setting
	/// </summary>
	[XmlRoot(Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")] 
	public class LowOutputImpedance : SpguOutputImpedance
	{
		#region SpguOutputImpedance implementation
		/// <summary>
		/// Code 0 selects the low impedance setting.
		/// </summary>
		protected override 
		int Value { get { return 0; } }
		#endregion
	}

	/// <summary>
	/// Composes output impedance setting
	/// </summary>
	[XmlRoot(Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")] 
	public class R50ohmOutputImpedance : SpguOutputImpedance
	{
		#region SpguOutputImpedance implementation
		/// <summary>
		/// Code 1 selects the 50 ohm setting.
		/// </summary>
		protected override 
		int Value { get { return 1; } }
		#endregion
	}

}
