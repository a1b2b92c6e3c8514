/*
 * Defines thirteen current limit ranges as shared static instances, each giving the largest
 * current magnitude it allows and a resolution. SmuImFixedRanging.Clip reads AbsMaxValue to pick
 * the smallest fixed ranging that can hold a limit.
 */
namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics {
	public abstract class SmuIsRange {
		/// <summary>
		/// The constructor is protected, so only subclasses call it; the abstract class itself is
		/// never instantiated.
		/// </summary>
		protected SmuIsRange() {
		}

		/// <summary>
		/// Each field is created once at type initialization and shared by every reader of these
		/// fields.
		/// </summary>
		public static readonly SmuIsRange Is10pA = new SmuIs10pARange();
		public static readonly SmuIsRange Is100pA = new SmuIs100pARange();
		public static readonly SmuIsRange Is1nA = new SmuIs1nARange();
		public static readonly SmuIsRange Is10nA = new SmuIs10nARange();
		public static readonly SmuIsRange Is100nA = new SmuIs100nARange();
		public static readonly SmuIsRange Is1uA = new SmuIs1uARange();
		public static readonly SmuIsRange Is10uA = new SmuIs10uARange();
		public static readonly SmuIsRange Is100uA = new SmuIs100uARange();
		public static readonly SmuIsRange Is1mA = new SmuIs1mARange();
		public static readonly SmuIsRange Is10mA = new SmuIs10mARange();
		public static readonly SmuIsRange Is100mA = new SmuIs100mARange();
		public static readonly SmuIsRange Is100mAMax = new SmuIs100mAMaxRange();
		public static readonly SmuIsRange Is1AMax = new SmuIs1AMaxRange();

		/// <summary>
		/// Largest magnitude the range allows, on the scale used by
		/// SmuImFixedRanging.AbsBoundaryValue: from 1E-11 for the 10pA range up to 1 for Is1AMax.
		/// </summary>
		public abstract double AbsMaxValue { get; }
		/// <summary>
		/// Resolution does not change with every decade: the 10pA and 100pA ranges both report
		/// 1E-14.
		/// </summary>
		public abstract double Resolution { get; }
	}

	public class SmuIs10pARange : SmuIsRange {
		public override double AbsMaxValue { get { return 1E-11; } }
		public override double Resolution { get { return 1E-14; } }
	}

	public class SmuIs100pARange : SmuIsRange {
		public override double AbsMaxValue { get { return 1E-10; } }
		public override double Resolution { get { return 1E-14; } }
	}

	public class SmuIs1nARange : SmuIsRange {
		public override double AbsMaxValue { get { return 1E-9; } }
		public override double Resolution { get { return 1E-13; } }
	}

	public class SmuIs10nARange : SmuIsRange {
		public override double AbsMaxValue { get { return 1E-8; } }
		public override double Resolution { get { return 1E-12; } }
	}

	public class SmuIs100nARange : SmuIsRange {
		public override double AbsMaxValue { get { return 1E-7; } }
		public override double Resolution { get { return 1E-11; } }
	}

	public class SmuIs1uARange : SmuIsRange {
		public override double AbsMaxValue { get { return 1E-6; } }
		public override double Resolution { get { return 1E-10; } }
	}

	public class SmuIs10uARange : SmuIsRange {
		public override double AbsMaxValue { get { return 1E-5; } }
		public override double Resolution { get { return 1E-9; } }
	}

	public class SmuIs100uARange : SmuIsRange {
		public override double AbsMaxValue { get { return 1E-4; } }
		public override double Resolution { get { return 1E-8; } }
	}

	public class SmuIs1mARange : SmuIsRange {
		public override double AbsMaxValue { get { return 1E-3; } }
		public override double Resolution { get { return 1E-7; } }
	}

	public class SmuIs10mARange : SmuIsRange {
		public override double AbsMaxValue { get { return 1E-2; } }
		public override double Resolution { get { return 1E-6; } }
	}

	/// <summary>
	/// Same AbsMaxValue as SmuIs100mARange (0.1) but a finer resolution, 1E-5 against 1E-4, so Clip
	/// treats the two alike although their resolutions differ.
	/// </summary>
	public class SmuIs100mAMaxRange : SmuIsRange {
		public override double AbsMaxValue { get { return 1E-1; } }
		public override double Resolution { get { return 1E-5; } }
	}

	public class SmuIs100mARange : SmuIsRange {
		public override double AbsMaxValue { get { return 1E-1; } }
		public override double Resolution { get { return 1E-4; } }
	}

	/// <summary>
	/// Largest range, with AbsMaxValue 1, which in Clip only 1A FXD can cover.
	/// </summary>
	public class SmuIs1AMaxRange : SmuIsRange {
		public override double AbsMaxValue { get { return 1; } }
		public override double Resolution { get { return 1E-4; } }
	}
}
