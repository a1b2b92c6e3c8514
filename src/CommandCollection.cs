/*
 * Keeps an ordered list of ICommand objects that admits no nulls. Add checks each item before
 * appending it, and the indexer casts entries back to ICommand.
 */
using System;
using System.Collections;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics {
    public class CommandCollection {
        private ArrayList commands;

        public CommandCollection() {
            this.commands = new ArrayList();
        }

        protected CommandCollection(CommandCollection x) {
            // Shallow copy: the new list holds the same command objects.
            this.commands = (ArrayList)x.commands.Clone();
        }

        public int Count {
            get {
                return this.commands.Count;
            }
        }

        public ICommand this[int index] {
            get {
                return (ICommand)this.commands[index];
            }
        }

        public void Add(ICommand unit) {
            // Appends at the end, so the indexer returns commands in insertion order.
            this.commands.Add(VerifyNotNull(unit));
        }

        public void Clear() {
            this.commands.Clear();
        }

        private static ICommand VerifyNotNull(ICommand command) {
            if (command == null) {
                throw new ArgumentNullException();
            }
            return command;
        }

        /// <summary>
        /// Throws ArgumentNullException for a null array or for any null element; otherwise returns
        /// the array unchanged.
        /// </summary>
        private static ICommand[] VerifyNoNull(ICommand[] commands) {
            if (commands == null) {
                throw new ArgumentNullException();
            }
            for (int i = 0; i < commands.Length; ++i) {
                if (commands[i] == null) {
                    throw new ArgumentNullException();
                }
            }
            return commands;
        }
    }
}
