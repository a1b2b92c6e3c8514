/*
 * Holds constants for command input: character limits with and without the terminator, plus the
 * separator string.
 */
namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics {
    public class CommandInputFormatTraits {
        public const int MaxCharactersIncludingTerminator = 256;
        public const int MaxCharacters = 254;
        public const string Separator = ";";

        public CommandInputFormatTraits() {}
    }
}
