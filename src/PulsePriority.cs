/*
 * Defines the pulse priority parameter as two shared singletons, Keep with value 0 and Wait with
 * value 1, held in a private array that the static constructor builds.
 */
using System;
using System.Xml.Serialization;

using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
    [XmlRoot("PulsePriority", Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public abstract class PulsePriority : IntegralAsciiCommandParameter
    {
        /// <summary>
        /// PulseTiming uses Keep as its default priority.
        /// </summary>
        public static readonly PulsePriority Keep;

        public static readonly PulsePriority Wait;

        private static readonly PulsePriority[] enumeration;

        static PulsePriority()
        {
            enumeration = new PulsePriority[]
            {
                Keep = new KeepPulsePriority(),
                Wait = new WaitPulsePriority()
            };
        }

        /// <summary>
        /// Linear search over the array by Code; an unknown code throws ArgumentException, so
        /// PulseTiming.PulsePriorityCode rejects codes that match neither member.
        /// </summary>
        public static PulsePriority Decode(int code)
        {
            foreach (PulsePriority priority in enumeration)
                if (priority.Code == code)
                    return priority;

            throw new ArgumentException();
        }
    }

    [XmlRoot("KeepPulsePriority", Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class KeepPulsePriority : PulsePriority
    {
        protected override int Value
        {
            get { return 0; }
        }
    }

    [XmlRoot("WaitPulsePriority", Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class WaitPulsePriority : PulsePriority
    {
        protected override int Value
        {
            get { return 1; }
        }
    }
}
