/*
 * Unit tests, run by xUnit, fix the text output of pulse, sampling, wait-time, time-stamp and
 * pulse generator commands, and the rounding applied when values are stored. The asserted strings
 * show that trailing fields come and go with channel and mode. They also show that values past a
 * limit are clamped and that stored values are rounded to a step that depends on magnitude. One
 * test checks that clones and returned time objects do not share storage with their command.
 */
using System;
using Agilent.B1500.DataModels;
using Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics;
using Xunit;

namespace ParameterAnalyzer.Tests
{
	public class ResolutionTests
	{
		[Fact]
		public void SmuPulseCommands()
		{
			PulseTiming pt = new PulseTiming();
			// A hold time of 1000 is clamped to 655.35 and a duration of 0.00123 is rounded to
			// 0.0012. Once the trigger delay is set, the fourth field becomes 0.0012, matching the
			// duration.
			Assert.Equal("PT 0,0.001,0.01,0", pt.ToString());
			pt.HoldTimeValue = 1000;
			pt.DurationValue = 0.00123;
			pt.TriggerDelayTime = new QualifiedDouble(0.01, int.MaxValue, 0.0001, new ValidValidityQualifier());
			Assert.Equal("PT 655.35,0.0012,0.01,0.0012", pt.ToString());

			PulseVoltage pv = new PulseVoltage();
			// Without a channel, PV carries a fifth field of 1E-09. Once channel 21 is set that
			// field is dropped, so the field list depends on the channel.
			Assert.Equal("PV -1,0,0,0,1E-09", pv.ToString());
			pv.Channel = Channel.Ch21;
			pv.PulsePeak = 2;
			Assert.Equal("PV 21,0,0,2", pv.ToString());
			Assert.Equal("PI -1,0,0,0,0", new CurrentSourceCommand2().ToString());

			Pwv pwv = new Pwv();
			// Setting a ranging mode appends a ninth field. On channel 22 with mode 3 the last two
			// fields are left off, and mode code 2 is refused.
			Assert.Equal("PWV -1,1,0,0,0,0,1,0.0001", pwv.ToString());
			pwv.RangingMode = SweepRangingModes.Auto;
			Assert.Equal("PWV -1,1,0,0,0,0,1,0.0001,1", pwv.ToString());
			pwv.Channel = Channel.Ch22;
			pwv.ModeCode = 3;
			Assert.Equal("PWV 22,3,0,0,0,0,1", pwv.ToString());
			Assert.Throws<ArgumentException>(() => pwv.ModeCode = 2);

			PulseLinearSweep pwi = new PulseLinearSweep();
			// PWI refuses Ch21, which PV and PWV accept.
			Assert.Equal("PWI -1,1,0,0,0,0,1,0", pwi.ToString());
			pwi.RangingMode = SweepRangingModes.Auto;
			Assert.Equal("PWI -1,1,0,0,0,0,1,0,1", pwi.ToString());
			Assert.Throws<ArgumentException>(() => pwi.Channel = Channel.Ch21);
		}

		[Fact]
		public void SamplingCommands()
		{
			SamplingCommand mt = new SamplingCommand();
			// An interval of 0.0005 is stored as 0.00048 and turns IsHighSpeedSampling on, while a
			// hold of -0.01234 keeps its sign as -0.0123. An interval of 0 becomes 6E-05, a hold
			// of 1000 clamps to 655.35, and a count of 0 still prints 1.
			Assert.Equal("MT 0,0.002,1", mt.ToString());
			Assert.False(mt.IsHighSpeedSampling);
			mt.IntervalValue = 0.0005;
			mt.BiasHoldTimeValue = -0.01234;
			Assert.Equal("MT -0.0123,0.00048,1", mt.ToString());
			Assert.True(mt.IsHighSpeedSampling);
			mt.IntervalValue = 0;
			mt.BiasHoldTimeValue = 1000;
			mt.Count = 0;
			Assert.Equal("MT 655.35,6E-05,1", mt.ToString());

			Assert.Equal("MI -1,0,0,0,0", new Mi().ToString());
			VoltageSourceCommand2 mv = new VoltageSourceCommand2();
			Assert.Equal("MV -1,0,0,0,1E-09", mv.ToString());
			mv.Channel = Channel.Ch21;
			// As with PV, setting channel 21 drops the trailing 1E-09 field.
			Assert.Equal("MV 21,0,0,0", mv.ToString());

			AutoSamplingAbortCommand msc = new AutoSamplingAbortCommand();
			// MSC prints 1 when off and 2 when on, unlike TSC below, which prints 0 and 1 for the
			// same switch states.
			Assert.Equal("MSC 1", msc.ToString());
			msc.AutoSamplingAbort = AutoSamplingAbortSwitch.On;
			Assert.Equal("MSC 2", msc.ToString());
		}

		[Fact]
		public void WaitTimeAndTimeStampCommands()
		{
			WaitTimeCommand wt = new WaitTimeCommand();
			// A hold of 1.234 rounds to 1.23 and 700 clamps to 655.35. A step delay of 2 shows as
			// 1 in the third field, and a null hold time prints as 0.
			Assert.Equal("WT 0,0,0", wt.ToString());
			wt.HoldTimeValue = 1.234;
			Assert.Equal("WT 1.23,0,0", wt.ToString());
			wt.HoldTimeValue = 700;
			wt.StepDelayTimeValue = 2;
			Assert.Equal("WT 655.35,0,1", wt.ToString());
			wt.HoldTime = null;
			Assert.Equal("WT 0,0,1", wt.ToString());

			TimeStampControlCommand tsc = new TimeStampControlCommand();
			Assert.Equal("TSC 0", tsc.ToString());
			tsc.TimeStamp = Switch.On;
			Assert.Equal("TSC 1", tsc.ToString());
			Assert.Equal("TSR", new TimeStampReadCommand().ToString());
		}

		[Fact]
		public void TimesHandedOutOrClonedStandApart()
		{
			WaitTimeCommand wt = new WaitTimeCommand();
			// Writing 2 through the returned DelayTime object leaves the command at 1. The clone's
			// 3 does not reach the original either.
			wt.DelayTimeValue = 1;
			((QualifiedDouble)wt.DelayTime).Value = 2;
			WaitTimeCommand clone = (WaitTimeCommand)wt.Clone();
			clone.DelayTimeValue = 3;
			Assert.Equal("WT 0,1,0", wt.ToString());
			Assert.Equal("WT 0,3,0", clone.ToString());

			Spg spg = new Spg();
			spg.PeriodValue = 0.005;
			Spg spgClone = (Spg)spg.Clone();
			spgClone.PeriodValue = 0.0051234;
			// The clone stores 0.0051234 rounded to 0.00512 while the original keeps 0.005.
			Assert.Equal(0.005, spg.PeriodValue);
			Assert.Equal(0.00512, spgClone.PeriodValue);
		}

		[Fact]
		public void PulseGeneratorCommands()
		{
			// DC mode on channel 28 prints three fields and mode 0 prints two. In mode 2, a peak
			// of 55 prints as 40 and a base of 20.003 as 20. A relaxed count of 0 prints 0 while
			// PulseCount stays 1.
			Assert.Equal("SPG -1,2,0,0,0,1E-06,1E-07,1E-07,2E-06,1", new Spg().ToString());
			Spg spg = new Spg();
			spg.Channel = Channel.Ch28;
			spg.Mode = SpguSource.Dc;
			spg.PulseBaseValue = 1;
			Assert.Equal("SPG 28,1,1", spg.ToString());
			spg.ModeCode = 0;
			Assert.Equal("SPG 28,0", spg.ToString());
			spg.ModeCode = 2;
			spg.PulsePeakValue = 55;
			spg.PulseBaseValue = 20.003;
			spg.RelaxedPulseCount = 0;
			Assert.Equal("SPG 28,2,20,40,0,1E-06,1E-07,1E-07,2E-06,0", spg.ToString());
			Assert.Equal(1, spg.PulseCount);
			Assert.Throws<ArgumentException>(() => spg.Channel = Channel.Ch1);

			PulseCommand mp = new PulseCommand();
			Assert.Equal("MP -1,1,0,0,0,1E-06,1E-07,1E-07,2E-06,1", mp.ToString());
			mp.Mode = SpguSimaltaneousSource.Dc;
			mp.PulsePeakValue = 5.0021;
			// In DC mode MP prints three values, showing a peak of 5.0021 as 5.004.
			Assert.Equal("MP -1,0,0,5.004", mp.ToString());

			PulseOutputRouting por = new PulseOutputRouting();
			// POR prints impedance 1 by default and 0 once Low is chosen.
			Assert.Equal("POR -1,1", por.ToString());
			por.Channel = Channel.Ch27;
			por.Impedance = SpguOutputImpedance.Low;
			Assert.Equal("POR 27,0", por.ToString());
			Assert.Equal("SPP", new Spp().ToString());
			Assert.Equal("SRP", new Srp().ToString());
		}

		[Fact]
		public void RoundingRule()
		{
			// Halves go away from zero, in decimal: 1.005 is not taken as 1.00499999...
			WaitTimeCommand wt = new WaitTimeCommand();
			// Here the hold time keeps two decimals and the delay four, so 0.005 and 1.00005 both
			// move up one step, to 0.01 and 1.0001.
			wt.HoldTimeValue = 0.005;
			wt.DelayTimeValue = 1.00005;
			Assert.Equal("WT 0.01,1.0001,0", wt.ToString());
			wt.HoldTimeValue = 1.005;
			Assert.Equal(1.01, wt.HoldTimeValue);

			SamplingCommand mt = new SamplingCommand();
			mt.BiasHoldTimeValue = -0.00015;
			// -0.00015 becomes -0.0002, moving away from zero, not towards it.
			Assert.Equal(-0.0002, mt.BiasHoldTimeValue);
			// A value on a row's bound takes that row's step, not the next row's.
			mt.BiasHoldTimeValue = -0.0001;
			Assert.Equal(-0.0001, mt.BiasHoldTimeValue);
			// A value that rounds to zero is written as 0, never as -0.
			mt.BiasHoldTimeValue = -0.00004;
			Assert.Equal("MT 0,0.002,1", mt.ToString());

			Spg spg = new Spg();
			spg.WidthValue = 9.99E-5;
			// 9.99E-5 is kept whole while 1.234567 drops to 1.23, so the rounding step grows with
			// magnitude. Likewise 1.234E-6 is stored as 1.23E-6.
			Assert.Equal(9.99E-5, spg.WidthValue);
			spg.WidthValue = 1.234567;
			Assert.Equal(1.23, spg.WidthValue);
			spg.LeadingValue = 1.234E-6;
			Assert.Equal(1.23E-6, spg.LeadingValue);
		}
	}
}
