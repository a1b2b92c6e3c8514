/*
 * Builds the WM command from two coded settings, the auto-abort switch and the post-sweep output,
 * which Compose passes as parameters in that order. Each setting has an object property hidden
 * from XmlSerializer and an integer Code property that the serializer writes and reads instead.
 * Assigning null to an object property resets that setting to its default rather than throwing.
 */
using System;
using System.Xml.Serialization;
using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics;
namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
    [XmlRootAttribute("Wm", Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class SweepAutoAbortCommand :  Agilent.B1500.Instrumentation.Models.Generic.Intrinsics.PaddedAsciiCommand,  ICommand, ICloneable
    {
        private AutoSweepAbortSwitch autoSweepAbort;
        private PostSweepOutput postSweepOutput;

        public SweepAutoAbortCommand()
        {
            // These defaults are the same values that the null-assignment fallbacks in the setters
            // use.
            autoSweepAbort = AutoSweepAbortSwitch.Off;
            postSweepOutput = PostSweepOutput.StartValue;
        }

        protected SweepAutoAbortCommand(SweepAutoAbortCommand x)
            : base(x)
        {
            autoSweepAbort = x.autoSweepAbort;
            postSweepOutput = x.postSweepOutput;
        }

        [XmlIgnore()]
        public AutoSweepAbortSwitch AutoSweepAbort
        {
            get
            {
                return autoSweepAbort;
            }

            set
            {
                autoSweepAbort = value == null ? AutoSweepAbortSwitch.Off : value;
            }
        }

        public int AutoSweepAbortCode
        {
            get
            {
                return autoSweepAbort.Code;
            }

            set
            {
                // Decode turns the serialized integer back into the switch object that Compose
                // sends.
                autoSweepAbort = AutoSweepAbortSwitch.Decode(value);
            }
        }

        [XmlIgnore()]
        public PostSweepOutput PostSweepOutput
        {
            get
            {
                return postSweepOutput;
            }

            set
            {
                postSweepOutput = value == null ? PostSweepOutput.StartValue : value;
            }
        }

        public int PostSweepOutputCode
        {
            get
            {
                return postSweepOutput.Code;
            }

            set
            {
                // Same pattern for the second setting: the integer from XML is decoded into the
                // object passed to Assemble.
                postSweepOutput = PostSweepOutput.Decode(value);
            }
        }

        public object Clone()
        {
            return new SweepAutoAbortCommand(this);
        }

        protected override string Mnemonic
        {
            get
            {
                return "WM";
            }
        }

        protected override string Compose()
        {
            // Both settings are passed directly as parameter objects, with the abort switch first.
            return Assemble(new IAsciiCommandParameter[] { autoSweepAbort, postSweepOutput });
        }
    }
}
