/*
 * Parses the reply text of the CMD? query into one of three command-set values. Anything that is
 * not one of the listed integers is rejected.
 */
using System;
using System.Globalization;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics {
    public class CommandSetQueryResponse: Agilent.B1500.Instrumentation.Models.Generic.Intrinsics.AsciiQueryResponse {
        public enum CommandSets {
            Scpi = 0,
            Flex = 1,
            Ag4145Compatible = 2,
        }

        private CommandSets commandSet;

        public static CommandSetQueryResponse Parse(string response) {
            return new CommandSetQueryResponse(response);
        }

        public CommandSetQueryResponse(string response) {
            if (response == null) {
                throw new ArgumentNullException();
            }
            try {
                // int.Parse with the invariant format accepts surrounding white space and a sign.
                // A FormatException or OverflowException is rethrown as an ArgumentException
                // carrying the original as its inner exception.
                commandSet = (CommandSets)int.Parse(response, NumberFormatInfo.InvariantInfo);
            } catch (SystemException err) {
                throw new ArgumentException("Invalid response for CMD?: Not an integer.", err);
            }
            // The cast accepts any int, so this check is needed. For example, "1" gives Flex,
            // while "5" parses but throws here.
            if (Array.IndexOf(Enum.GetValues(typeof(CommandSets)), commandSet) < 0) {
                throw new ArgumentException("Invalid response for CMD?: Invalid code.");
            }
        }

        public CommandSets CommandSet {
            get {
                return commandSet;
            }
        }
    }
}
