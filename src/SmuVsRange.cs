/*
 * Describes the five source-voltage ranges by their largest absolute value and their resolution,
 * with one shared static instance per range.
 */
namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics {
	public abstract class SmuVsRange {
		public static readonly SmuVsRange Vs2V = new SmuVs2VRange();
		public static readonly SmuVsRange Vs20V = new SmuVs20VRange();
		public static readonly SmuVsRange Vs40V = new SmuVs40VRange();
		public static readonly SmuVsRange Vs100V = new SmuVs100VRange();
		public static readonly SmuVsRange Vs200V = new SmuVs200VRange();

		public abstract double AbsMaxValue { get; }
		/// <summary>
		/// Gives the step size of the range. Every range spans AbsMaxValue / Resolution = 20000
		/// steps; for example, 40.0 / 2.0E-3 = 20000 and 200.0 / 1.0E-2 = 20000.
		/// </summary>
		public abstract double Resolution { get; }
	}

	public class SmuVs2VRange : SmuVsRange {
		public override double AbsMaxValue { get { return 2.0; } }
		public override double Resolution { get { return 1.0E-4; } }
	}

	public class SmuVs20VRange : SmuVsRange {
		public override double AbsMaxValue { get { return 20.0; } }
		public override double Resolution { get { return 1.0E-3; } }
	}

	public class SmuVs40VRange : SmuVsRange {
		public override double AbsMaxValue { get { return 40.0; } }
		public override double Resolution { get { return 2.0E-3; } }
	}

	public class SmuVs100VRange : SmuVsRange {
		public override double AbsMaxValue { get { return 100.0; } }
		public override double Resolution { get { return 5.0E-3; } }
	}

	public class SmuVs200VRange : SmuVsRange {
		public override double AbsMaxValue { get { return 200.0; } }
		public override double Resolution { get { return 1.0E-2; } }
	}
}
