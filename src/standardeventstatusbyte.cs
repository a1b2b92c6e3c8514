/*
 * Wraps an eight-bit event status pattern in a BitArray and exposes bits 0, 3, 4 and 5 as named
 * flags. The byte constructor clears bits 1, 2, 6 and 7, and no property writes them, so they stay
 * false for the life of the object. ToByte and the Value used as the command parameter read the
 * same bits back, one as a byte and one as an int.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using IntegralAsciiCommandParameter = Agilent.B1500.Instrumentation.Models.Generic.Intrinsics.IntegralAsciiCommandParameter;


namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
	[XmlRoot("StandardEventStatusByte", Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class StandardEventStatusByte : IntegralAsciiCommandParameter, ICommandParameter, ICloneable
	{
		public enum Bits : int
		{
			Opc = 0,
			NotUsed1 = 1,
			NotUsed2 = 2,
			Error = 3,
			ParameterError = 4,
			SyntaxError = 5,
			NotUsed3 = 6,
			NotUsed4 = 7
		}


		#region Design and Construction
		public StandardEventStatusByte() : this(0)
		{
		}
		public StandardEventStatusByte(byte pattern)
		{
			// BitArray maps bit i of the byte to index i, so the Bits values are bit positions.
			// For example 0xFF keeps only bits 0, 3, 4 and 5 after the clearing below, giving
			// 1+8+16+32 = 57.
			this.pattern = new BitArray(new byte[]{pattern});
			this.pattern[(int)Bits.NotUsed1] = false;
			this.pattern[(int)Bits.NotUsed2] = false;
			this.pattern[(int)Bits.NotUsed3] = false;
			this.pattern[(int)Bits.NotUsed4] = false;
		}
		/// <summary>
		/// Clones the BitArray so the copy's flags change independently of the source.
		/// </summary>
		protected StandardEventStatusByte(StandardEventStatusByte x) {pattern = (BitArray)x.pattern.Clone();}
		#endregion
		#region Operation
		public bool Opc
		{
			get {return pattern[(int)Bits.Opc];}
			set {pattern[(int)Bits.Opc] = value;}
		}
		public bool Error
		{
			get {return pattern[(int)Bits.Error];}
			set {pattern[(int)Bits.Error] = value;}
		}
		public bool ParameterError
		{
			get {return pattern[(int)Bits.ParameterError];}
			set {pattern[(int)Bits.ParameterError] = value;}
		}
		public bool SyntaxError
		{
			get {return pattern[(int)Bits.SyntaxError];}
			set {pattern[(int)Bits.SyntaxError] = value;}
		}
		public byte ToByte()
		{
			byte[] array = new byte[1];
			pattern.CopyTo(array,0);
			return array[0];
		}
		#endregion
		#region ICloneable

		public object Clone() {return new StandardEventStatusByte(this);}

		#endregion
		#region IntegralAsciiCommandParameter

		protected override int Value
		{
			get
			{
				// An eight-bit array fills only the low byte of the int, so Value lies in 0 to 255
				// and equals ToByte.
				int[] integer = new int[1];
				pattern.CopyTo(integer,0);
				return integer[0];
			}
		}

		#endregion

		private BitArray pattern;
	}
}
