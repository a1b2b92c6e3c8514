/*
 * Converts between the reply to UNT?, which holds one string per unit with a model and a revision
 * separated by a comma, and an array of parsed entries. Parse splits each string on
 * FieldSeparator, and ComposeResponse joins each entry's fields back with it.
 */
using System;
using System.Xml.Serialization;
using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics;
using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
	public class UnitTypeQueryResponse : AsciiQueryResponse
	{
		public const char UnitSeparator = ';';
		public const char FieldSeparator = ',';
		public enum Fields {Model, Revision};


		/// <summary>
		/// Keeps one entry per input string, in the same order; an empty array gives an empty
		/// result, and a null element throws.
		/// </summary>
		public static UnitTypeQueryResponse[] Parse(string[] response)
		{
			if ( response == null ) throw new ArgumentNullException();
			UnitTypeQueryResponse[] slots = new UnitTypeQueryResponse[response.Length];
			for ( int i = 0; i < slots.Length; i++ )
			{
				if ( response[i] == null ) throw new ArgumentNullException();
				slots[i] = new UnitTypeQueryResponse(response[i].Split(FieldSeparator));
			}
			return slots;
		}
		private UnitTypeQueryResponse(string[] response)
		{
			if ( response == null ) throw new ArgumentNullException();
			// At least two fields are needed, and any fields after the revision are ignored; for
			// example "M , R2, X" yields Model "M" and Revision "R2" after trimming.
			if ( response.Length < Enum.GetValues(typeof(Fields)).Length ) throw new ArgumentException();
			model = response[(int)Fields.Model] == null ? string.Empty : response[(int)Fields.Model].Trim();
			revision = response[(int)Fields.Revision] == null ? string.Empty : response[(int)Fields.Revision].Trim();
		}


		#region Operation
		public string Model {get{return model;}}
		public string Revision {get{return revision;}}
		#endregion

		public static string[] ComposeResponse(UnitTypeQueryResponse[] slots)
		{
			if ( slots == null ) throw new ArgumentNullException();
			System.Collections.ArrayList list = new System.Collections.ArrayList();
			foreach ( UnitTypeQueryResponse slot in slots )
			{
				// An empty model or revision is written as "0", so a slot with Model "" and
				// Revision "R" composes to "0,R"; parsing that back gives Model "0", not an empty
				// string.
				string response = slot.Model == string.Empty ? "0" : slot.Model;
				response += FieldSeparator;
				response += slot.Revision == string.Empty ? "0" : slot.Revision;
				list.Add(response);
			}
			return (string[])list.ToArray(typeof(string));
		}


		private readonly string model;
		private readonly string revision;
	}
}
