using System;
using System.Collections;
using System.Globalization;
using System.Text;
using System.Xml.Serialization;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Instrumentation.Models.Generic.Intrinsics
{
	#region Command text
	/// <summary>
	/// A value that can be written into the text of an ASCII command.
	/// </summary>
	public interface IAsciiCommandParameter
	{
		string ToParameterString();
	}

	public interface IAsciiCommand
	{
	}

	/// <summary>
	/// The parameters a command is built from; the commands that take one ignore its content.
	/// </summary>
	public class ParameterList
	{
	}

	/// <summary>
	/// A parameter list that holds nothing.
	/// </summary>
	public class VoidParameterList : ParameterList
	{
	}

	/// <summary>
	/// Root of every ASCII command. ToString gives the text sent to the instrument: the mnemonic
	/// alone unless Compose is overridden.
	/// </summary>
	[XmlRoot("AsciiCommand", Namespace="Agilent.B1500.Instrumentation.Models.Generic.Intrinsics")]
	public abstract class AsciiCommand : IAsciiCommand
	{
		#region Design and Construction
		protected AsciiCommand()
		{
		}
		protected AsciiCommand(AsciiCommand x)
		{
		}
		protected AsciiCommand(ParameterList parameters)
		{
		}
		#endregion

		#region Operation
		protected abstract string Mnemonic { get; }

		protected virtual string Compose()
		{
			return this.Mnemonic;
		}

		/// <summary>
		/// The mnemonic, then, only when there are parameters, the separator and the parameters
		/// joined by commas: "*SRE 48", "DV 1,12,1.5,0.01,0".
		/// </summary>
		protected string Assemble(string separator, params IAsciiCommandParameter[] parameters)
		{
			StringBuilder text = new StringBuilder(this.Mnemonic);
			for (int i = 0; i < parameters.Length; i++)
			{
				text.Append(i == 0 ? separator : ",");
				text.Append(parameters[i].ToParameterString());
			}
			return text.ToString();
		}
		#endregion

		#region ICloneable
		public object Clone()
		{
			return this.MemberwiseClone();
		}
		#endregion

		#region Object
		public override string ToString()
		{
			return this.Compose();
		}
		#endregion
	}

	/// <summary>
	/// A command whose parameters follow the mnemonic after one space.
	/// </summary>
	[XmlRoot("PaddedAsciiCommand", Namespace="Agilent.B1500.Instrumentation.Models.Generic.Intrinsics")]
	public abstract class PaddedAsciiCommand : AsciiCommand
	{
		#region Design and Construction
		protected PaddedAsciiCommand()
		{
		}
		protected PaddedAsciiCommand(PaddedAsciiCommand x) : base(x)
		{
		}
		protected PaddedAsciiCommand(ParameterList parameters) : base(parameters)
		{
		}
		#endregion

		#region Operation
		protected string Assemble(params IAsciiCommandParameter[] parameters)
		{
			return base.Assemble(" ", parameters);
		}

		/// <summary>
		/// first, then each of rest; with an empty rest only first is sent.
		/// </summary>
		protected string Assemble(IAsciiCommandParameter first, params IAsciiCommandParameter[] rest)
		{
			IAsciiCommandParameter[] parameters = new IAsciiCommandParameter[rest.Length + 1];
			parameters[0] = first;
			rest.CopyTo(parameters, 1);
			return base.Assemble(" ", parameters);
		}
		#endregion
	}

	/// <summary>
	/// Root of the parsed replies to queries.
	/// </summary>
	public abstract class AsciiQueryResponse
	{
		protected AsciiQueryResponse()
		{
		}
	}
	#endregion

	#region IEEE 488.2 common commands
	[XmlRoot("Rst488_2", Namespace="Agilent.B1500.Instrumentation.Models.Generic.Intrinsics")]
	public abstract class Rst488_2 : AsciiCommand
	{
		protected Rst488_2() {}
		protected Rst488_2(Rst488_2 x) : base(x) {}
		protected override string Mnemonic { get { return "*RST"; } }
	}

	[XmlRoot("IdnQ488_2", Namespace="Agilent.B1500.Instrumentation.Models.Generic.Intrinsics")]
	public abstract class IdnQ488_2 : AsciiCommand
	{
		protected IdnQ488_2() {}
		protected IdnQ488_2(IdnQ488_2 x) : base(x) {}
		protected override string Mnemonic { get { return "*IDN?"; } }
	}

	[XmlRoot("OpcQ488_2", Namespace="Agilent.B1500.Instrumentation.Models.Generic.Intrinsics")]
	public abstract class OpcQ488_2 : AsciiCommand
	{
		protected OpcQ488_2() {}
		protected OpcQ488_2(OpcQ488_2 x) : base(x) {}
		protected override string Mnemonic { get { return "*OPC?"; } }
	}

	[XmlRoot("Cls488_2", Namespace="Agilent.B1500.Instrumentation.Models.Generic.Intrinsics")]
	public abstract class Cls488_2 : AsciiCommand
	{
		protected Cls488_2() {}
		protected Cls488_2(Cls488_2 x) : base(x) {}
		protected override string Mnemonic { get { return "*CLS"; } }
	}

	[XmlRoot("Sre488_2", Namespace="Agilent.B1500.Instrumentation.Models.Generic.Intrinsics")]
	public abstract class Sre488_2 : AsciiCommand
	{
		protected Sre488_2() {}
		protected Sre488_2(Sre488_2 x) : base(x) {}
		protected override string Mnemonic { get { return "*SRE"; } }
	}

	[XmlRoot("Ese488_2", Namespace="Agilent.B1500.Instrumentation.Models.Generic.Intrinsics")]
	public abstract class Ese488_2 : AsciiCommand
	{
		protected Ese488_2() {}
		protected Ese488_2(Ese488_2 x) : base(x) {}
		protected override string Mnemonic { get { return "*ESE"; } }
	}
	#endregion

	#region Integral parameters
	/// <summary>
	/// A parameter sent as its integer code. Code is Encode(), which is Value unless a subclass
	/// encodes it otherwise (fixed rangings send the negated range code).
	/// </summary>
	[XmlRoot("IntegralAsciiCommandParameter", Namespace="Agilent.B1500.Instrumentation.Models.Generic.Intrinsics")]
	public abstract class IntegralAsciiCommandParameter : IAsciiCommandParameter
	{
		protected abstract int Value { get; }

		protected virtual int Encode()
		{
			return this.Value;
		}

		public int Code
		{
			get { return this.Encode(); }
		}

		public string ToParameterString()
		{
			return this.Code.ToString(CultureInfo.InvariantCulture);
		}
	}

	/// <summary>
	/// An integral parameter that orders by its code. Instances are shared singletons and compare
	/// equal only to themselves.
	/// </summary>
	[XmlRoot("MbrIntegralAsciiCommandParameter", Namespace="Agilent.B1500.Instrumentation.Models.Generic.Intrinsics")]
	public abstract class MbrIntegralAsciiCommandParameter : IntegralAsciiCommandParameter, IComparable
	{
		public int IntegralValue
		{
			get { return this.Value; }
		}

		/// <summary>
		/// A null argument sorts before this instance; an argument of another type throws
		/// ArgumentException.
		/// </summary>
		public virtual int CompareTo(object obj)
		{
			if (obj == null)
			{
				return 1;
			}
			MbrIntegralAsciiCommandParameter other = obj as MbrIntegralAsciiCommandParameter;
			if (other == null)
			{
				throw new ArgumentException();
			}
			return this.Code.CompareTo(other.Code);
		}
	}

	/// <summary>
	/// A fixed, ordered set of descriptors; the typed sets derive from it.
	/// </summary>
	public class MbrDescriptorSet : IEnumerable
	{
		private IDescriptor[] items;

		public MbrDescriptorSet(params IDescriptor[] items)
		{
			this.items = items;
		}

		public IDescriptor this[int index]
		{
			get { return this.items[index]; }
		}

		public int Count
		{
			get { return this.items.Length; }
		}

		/// <summary>
		/// -1 when the item is not in the set.
		/// </summary>
		public int IndexOf(IDescriptor item)
		{
			return Array.IndexOf(this.items, item);
		}

		public IEnumerator GetEnumerator()
		{
			return this.items.GetEnumerator();
		}
	}
	#endregion
}
