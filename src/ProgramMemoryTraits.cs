/*
 * Gives the program-number limits as two adjacent ranges: a user area of 1 to 100 and a system
 * area of 101 to 255. Each range has an inclusive range test and a clamp.
 */
using System;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
    public class ProgramMemoryTraits
    {
        public class ProgramNumber
        {
            public class UserArea
            {
                public const int MinValue = 1;

                public const int MaxValue = 100;

                public static bool InRange(int value)
                {
                    return value >= MinValue && value <= MaxValue;
                }

                /// <summary>
                /// Clamps into the user area, so 0 becomes 1, 150 becomes 100, and 42 is returned
                /// unchanged.
                /// </summary>
                public static int Clip(int value)
                {
                    return Math.Min(MaxValue, Math.Max(MinValue, value));
                }
            }

            public class SystemArea
            {
                public const int MinValue = 101;

                public const int MaxValue = 255;

                public static bool InRange(int value)
                {
                    return value >= MinValue && value <= MaxValue;
                }

                /// <summary>
                /// Clamps into the system area, so 50 becomes 101 and 300 becomes 255.
                /// </summary>
                public static int Clip(int value)
                {
                    return Math.Min(MaxValue, Math.Max(MinValue, value));
                }
            }
        }
    }
}
