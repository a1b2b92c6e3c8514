/*
 * Pairs the *OPC? query, whose behaviour comes from OpcQ488_2, with a parser for its reply.
 * OpcQueryResponse.Parse turns the reply text into Completed, which is true only when the text
 * parses as the integer 1.
 */
using System;
using System.Xml.Serialization;

using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
	[XmlRoot ("OpcQ", Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class OpcQuery : OpcQ488_2, ICommand
	{
		#region Constructors/Destructor
		public OpcQuery ()
		{ }

		protected OpcQuery (OpcQuery x)
			: base (x)
		{ }
		#endregion

		#region ICloneable
		public Object Clone ()
        {
            return new OpcQuery (this);
        }
        #endregion
	}
	
	public class OpcQueryResponse : AsciiQueryResponse
	{
		#region StaticBuilders
		public static OpcQueryResponse Parse (String response)
		{
			return new OpcQueryResponse(response);
		}
		#endregion
		
		/// <summary>
		/// For example, "1" gives true, while "0" or "2" gives false. Text such as "done", or a
		/// number too large for an int, is rethrown as ArgumentException with the raw reply in its
		/// message. A null reply keeps its ArgumentNullException.
		/// </summary>
		private OpcQueryResponse (String response)
		{
			try
			{
				this.completed = int.Parse (response) == 1;
			}
			catch (ArgumentNullException)
			{
				throw;
			}
			catch (Exception x)
			{
				throw new ArgumentException ("Invalid response for *OPC?: " + response, x);
			}
		}

		#region Properties
		public bool Completed { get { return this.completed; } }
		#endregion
		
		private bool completed;
	}
}
