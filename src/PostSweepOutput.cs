/*
 * Defines the two post-sweep output choices, START and STOP, as shared singleton objects kept in
 * one typed set that the static constructor builds. Callers reach them through the static fields,
 * by name with FindInSet, or by numeric code with Decode. Each subclass supplies only its name and
 * integer value. The set class narrows the base descriptor set's indexer to PostSweepOutput, so
 * lookups need no casts.
 */
using System;
using System.Xml.Serialization;

using Agilent.B1500.DataModels;
using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics;
using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
    [XmlRoot("PostSweepOutput", Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public abstract class PostSweepOutput : MbrIntegralAsciiCommandParameter, IPostSweepOutput
    {
        public static readonly PostSweepOutput StartValue;

        public static readonly PostSweepOutput StopValue;

        public static readonly PostSweepOutputSet Set;

        static PostSweepOutput()
        {
            PostSweepOutput[] outputs = new PostSweepOutput[]
            {
                StartValue = new StartValuePostSweepOutput(),
                StopValue = new StopValuePostSweepOutput()
            };
            
            Set = new PostSweepOutputSet(outputs);
        }

        /// <summary>
        /// Compares with ToString, which returns Name, so FindInSet("STOP") returns StopValue; the
        /// == comparison is case-sensitive, so "stop" gives null.
        /// </summary>
        public static PostSweepOutput FindInSet(string value)
        {
            for (int index = 0; index < Set.Count; ++index)
                if (Set[index].ToString() == value)
                    return Set[index];

            return null;
        }

        /// <summary>
        /// Matches on the Code each member exposes through its base class, and throws
        /// ArgumentException when no member has that code.
        /// </summary>
        public static PostSweepOutput Decode(int code)
        {
            foreach (PostSweepOutput output in Set)
                if (output.Code == code)
                    return output;

            throw new ArgumentException();
        }

        public abstract String Name { get; }

        public string Description
        {
            get { return string.Empty; }
        }

        public string Tag
        {
            get { return null; }
        }

        /// <summary>
        /// Returns this instance rather than a copy, so a clone is still the same object as
        /// StartValue or StopValue.
        /// </summary>
        public object Clone()
        {
            return this;
        }

        public override string ToString()
        {
            return Name;
        }
    }

    [XmlRoot("StartValuePostSweepOutput", Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class StartValuePostSweepOutput: PostSweepOutput
	{
		public override string Name
		{
			get { return "START"; }
		}

		protected override int Value
		{
			get { return 1; }
		}
	}

    [XmlRoot("StopValuePostSweepOutput", Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class StopValuePostSweepOutput : PostSweepOutput
	{
		public override string Name
		{
			get { return "STOP"; }
		}

		protected override int Value
		{
			get { return 2; }
		}
	}

    public class PostSweepOutputSet : MbrDescriptorSet, IPostSweepOutputSet
    {
        public PostSweepOutputSet(params PostSweepOutput[] outputs) : base(outputs)
        { }

        #region IPostSweepOutputSet メンバ

        /// <summary>
        /// The explicit interface indexer forwards to the typed indexer below.
        /// </summary>
        IPostSweepOutput IPostSweepOutputSet.this[int index]
        {
            get { return this[index]; }
        }

        #endregion

        /// <summary>
        /// Hides the base indexer and casts its element; the cast relies on the constructor, which
        /// takes only PostSweepOutput items.
        /// </summary>
        public new PostSweepOutput this[int index]
        {
            get { return (PostSweepOutput)base[index]; }
        }

    }
}
