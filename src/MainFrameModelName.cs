/*
 * Wraps a model-name string, trimmed of surrounding white space when it is constructed, and checks
 * it against four fixed model names.
 */
using System;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics {

    public class MainFrameModelName {

        public const string Ag4155C = "4155C";
        public const string Ag4156C = "4156C";
        public const string Ag4155B = "4155B";
        public const string Ag4156B = "4156B";

        private static readonly string[] ValidModelNames = new string[4] {
                                                                              Ag4155C,
                                                                              Ag4156C,
                                                                              Ag4155B,
                                                                              Ag4156B
                                                                          };

        private string modelName;

        public MainFrameModelName(string modelName) {
            if (modelName == null) {
                throw new ArgumentNullException();
            }
            // Because of this trim, ToString returns the trimmed text rather than the text that
            // was passed in.
            this.modelName = modelName.Trim();
        }

        public override string ToString() {
            return modelName;
        }

        public bool Validate() {
            // The match is exact and case-sensitive after the trim, so " 4155C " is accepted but
            // "4155c" and "4155" are not.
            if (Array.IndexOf<string>(ValidModelNames, modelName) >= 0)
                return true;
            return false;
        }
    }
}
