/*
 * Wraps an eight-bit status pattern in a BitArray and gives a named flag to each of bits 0, 1, 3,
 * 4, 5 and 6. The byte constructor clears bits 2, 6 and 7; bits 2 and 7 have no property and stay
 * false, while bit 6 can be set afterwards through Rqs. ToByte and the Value used as the command
 * parameter read the same bits back, one as a byte and one as an int.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using IntegralAsciiCommandParameter = Agilent.B1500.Instrumentation.Models.Generic.Intrinsics.IntegralAsciiCommandParameter;


namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
	[XmlRoot("StatusByte", Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class StatusByte : IntegralAsciiCommandParameter, ICommandParameter, ICloneable
	{
		public enum Bits : int
		{
			Emergency = 0,
			MeasurementOrStress = 1,
			NotUsed1 = 2,
			Questionable = 3,
			Mav = 4,
			Esb = 5,
			Rqs = 6,
			NotUsed2 = 7
		}


		#region Design and Construction
		public StatusByte() : this(0)
		{
		}
		public StatusByte(byte pattern)
		{
			// Index i of the BitArray is bit i of the byte, matching the Bits enum. For example
			// 0xFF keeps bits 0, 1, 3, 4 and 5, so ToByte returns 1+2+8+16+32 = 59.
			this.pattern = new BitArray(new byte[]{pattern});
			this.pattern[(int)Bits.NotUsed1] = false;
			// Rqs is cleared even when it is set in the input byte, so a newly built StatusByte
			// starts with Rqs false.
			this.pattern[(int)Bits.Rqs] = false;
			this.pattern[(int)Bits.NotUsed2] = false;
		}
		/// <summary>
		/// Clones the BitArray so flags on the copy change independently of the source.
		/// </summary>
		protected StatusByte(StatusByte x) {pattern = (BitArray)x.pattern.Clone();}
		#endregion
		#region Operation
		public bool Emergency
		{
			get {return pattern[(int)Bits.Emergency];}
			set {pattern[(int)Bits.Emergency] = value;}
		}
		public bool MeasurementOrStress
		{
			get {return pattern[(int)Bits.MeasurementOrStress];}
			set {pattern[(int)Bits.MeasurementOrStress] = value;}
		}
		public bool Questionable
		{
			get {return pattern[(int)Bits.Questionable];}
			set {pattern[(int)Bits.Questionable] = value;}
		}
		public bool Mav
		{
			get {return pattern[(int)Bits.Mav];}
			set {pattern[(int)Bits.Mav] = value;}
		}
		public bool Esb
		{
			get {return pattern[(int)Bits.Esb];}
			set {pattern[(int)Bits.Esb] = value;}
		}
		public bool Rqs
		{
			get {return pattern[(int)Bits.Rqs];}
			set {pattern[(int)Bits.Rqs] = value;}
		}
		public byte ToByte()
		{
			byte[] array = new byte[1];
			pattern.CopyTo(array,0);
			return array[0];
		}
		#endregion
		#region ICloneable

		public object Clone() {return new StatusByte(this);}

		#endregion
		#region IntegralAsciiCommandParameter

		protected override int Value
		{
			get
			{
				// The eight bits fill only the low byte of the int, so Value matches ToByte and
				// stays within 0 to 255.
				int[] integer = new int[1];
				pattern.CopyTo(integer,0);
				return integer[0];
			}
		}

		#endregion

		private BitArray pattern;
	}
}
