/*
 * Supplies the switch whose name, and so its ToString text, is "ON" and whose integer value is 1.
 */
using System.Xml.Serialization;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
	[XmlRoot("SwitchOn", Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class SwitchOn : Switch
	{
		#region Switch

		public override string Name {get{return "ON";}}
		protected override int Value {get{return 1;}}

		#endregion
	}
}
