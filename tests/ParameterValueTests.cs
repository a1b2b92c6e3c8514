/*
 * Unit tests, run by xUnit, pin down how instrument command objects render to text and how the
 * coded parameter values behind them decode, resolve, clip, compare and enumerate. Each test
 * builds values through static fields, Decode, Resolve or property setters. It then checks the
 * exact command string, the instance returned, or the exception thrown for an out-of-range code.
 * The tests share no state. Assert.Same checks rely on decoded values being the same static
 * instances rather than equal copies.
 */
using System;
using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics;
using Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics;
using Xunit;

namespace ParameterAnalyzer.Tests
{
	public class ParameterValueTests
	{
		[Fact]
		public void MeasurementRangingCommands()
		{
			// A fresh Ri renders its defaults with channel -1. Setting Ch1 and the fixed 1 mA
			// ranging then yields 1,-17,2, while auto ranging yields 1,0,0.
			Assert.Equal("RI -1,19,1", new Ri().ToString());
			Ri ri = new Ri();
			ri.Channel = Channel.Ch1;
			ri.Ranging = SmuImRanging.Im1mAFixed;
			Assert.Equal("RI 1,-17,2", ri.ToString());
			ri.Ranging = SmuImRanging.ImAuto;
			Assert.Equal("RI 1,0,0", ri.ToString());
			// Ch23 is refused by the Ri channel setter yet accepted by Rv below, so each command
			// has its own set of valid channels.
			Assert.Throws<ArgumentException>(() => ri.Channel = Channel.Ch23);

			Rv rv = new Rv();
			rv.Channel = Channel.Ch23;
			rv.Ranging = SmuVmRanging.Vm2VFixed;
			Assert.Equal("RV 23,-11,2", rv.ToString());

			Rm rm = new Rm();
			rm.Channel = Channel.Ch1;
			Assert.Equal("RM 1,1", rm.ToString());
			// Ceiling mode adds a third field, 50 while no rate is set. Assigning Rate 5 turns it
			// into 11, so the printed field is not the raw rate.
			rm.Mode = Rm.Modes.Ceiling;
			Assert.Equal("RM 1,2,50", rm.ToString());
			rm.Rate = 5;
			Assert.Equal("RM 1,2,11", rm.ToString());
		}

		[Fact]
		public void RangingDecodeResolveAndClip()
		{
			// The same 1 mA range decodes as fixed from -17 and as limited auto from 17. Code 21
			// has no entry, and -17 is valid for SmuImRanging but not for SmuIsRanging.
			Assert.Same(SmuImRanging.Im1mAFixed, SmuImRanging.Decode(-17));
			Assert.Same(SmuImRanging.Im1mALimitedAuto, SmuImRanging.Decode(17));
			Assert.Throws<ArgumentException>(() => SmuImRanging.Decode(21));
			Assert.Same(SmuVmRanging.Vm20VFixed, SmuVmRanging.Decode(-12));
			Assert.Throws<ArgumentException>(() => SmuIsRanging.Decode(-17));

			// Fixed with no boundary gives the 100 mA fixed ranging and no mode gives auto. Fixed
			// with 10 nA gives code -12, limited auto with 1 uA gives 14, and a None boundary
			// gives 11.
			Assert.Same(SmuImRanging.Im100mAFixed, SmuImRanging.Resolve(SmuRanging.Mode.Fixed, null));
			Assert.Same(SmuImRanging.ImAuto, SmuImRanging.Resolve(null, null));
			Assert.Equal(-12, SmuImRanging.Resolve(SmuRanging.Mode.Fixed, SmuRanging.IBoundary.I10nA).Code);
			Assert.Equal(14, SmuImRanging.Resolve(SmuRanging.Mode.LimitedAuto, SmuRanging.IBoundary.I1uA).Code);
			Assert.Equal(11, SmuImRanging.Resolve(SmuRanging.Mode.LimitedAuto, SmuRanging.IBoundary.None).Code);
			Assert.Equal(-14, SmuVmRanging.Resolve(SmuRanging.Mode.Fixed, SmuRanging.VBoundary.V100V).Code);

			// Limited auto: the lower of the requested ranging and the smallest one covering the limit.
			SmuImRangingSet limited = SmuImLimitedAutoRanging.Set;
			// A 10 uA request under a 1 mA limit stays at 10 uA, while a 10 mA request under the
			// same limit is cut to 1 mA.
			Assert.Equal("10uA LTD", SmuImLimitedAutoRanging.Clip((SmuImLimitedAutoRanging)SmuImRanging.Im10uALimitedAuto, SmuIsRange.Is1mA, limited).ToString());
			Assert.Equal("1mA LTD", SmuImLimitedAutoRanging.Clip((SmuImLimitedAutoRanging)SmuImRanging.Im10mALimitedAuto, SmuIsRange.Is1mA, limited).ToString());
			// The candidate at index 0 of the given set counts too.
			Assert.Equal("10pA LTD", SmuImLimitedAutoRanging.Clip((SmuImLimitedAutoRanging)SmuImRanging.Im1uALimitedAuto, SmuIsRange.Is10pA, limited).ToString());

			// Fixed: a smaller ranging is widened to cover the limit, a larger one is kept.
			SmuImRangingSet fixedSet = SmuImFixedRanging.Set;
			// A 10 uA request is widened to 1 mA. A 10 mA request comes back as the very instance
			// passed in, not a copy.
			Assert.Equal("1mA FXD", SmuImFixedRanging.Clip((SmuImFixedRanging)SmuImRanging.Im10uAFixed, SmuIsRange.Is1mA, fixedSet).ToString());
			Assert.Same(SmuImRanging.Im10mAFixed, SmuImFixedRanging.Clip((SmuImFixedRanging)SmuImRanging.Im10mAFixed, SmuIsRange.Is1mA, fixedSet));
			Assert.Equal("10pA FXD", SmuImFixedRanging.Clip((SmuImFixedRanging)SmuImRanging.Im10pAFixed, SmuIsRange.Is10pA, fixedSet).ToString());
		}

		[Fact]
		public void RangingNamesFollowOnePattern()
		{
			// Names are the range followed by LTD or FXD, and measure and source rangings with
			// equal range and mode print alike.
			Assert.Equal("10pA LTD", SmuImRanging.Im10pALimitedAuto.ToString());
			Assert.Equal("10pA LTD", SmuIsRanging.Is10pALimitedAuto.ToString());
			Assert.Equal("1A FXD", SmuImRanging.Im1AFixed.ToString());
		}

		[Fact]
		public void ParametersOrderByCode()
		{
			// CompareTo orders by code, so 1 mA fixed at -17 sorts before auto, whose code printed
			// as 0 in RI. Null compares as smaller, giving 1, and an object of another type
			// throws.
			Assert.True(SmuImRanging.Im100pALimitedAuto.CompareTo(SmuImRanging.Im1nALimitedAuto) < 0);
			Assert.True(SmuImRanging.Im1mAFixed.CompareTo(SmuImRanging.ImAuto) < 0);
			Assert.Equal(1, SmuImRanging.ImAuto.CompareTo(null));
			Assert.Throws<ArgumentException>(() => SmuImRanging.ImAuto.CompareTo(Channel.Ch1));

			// Array.Sort uses the same code order, so Null with code -1 comes ahead of Ch2 and
			// Ch21.
			Channel[] channels = new Channel[] { Channel.Ch21, Channel.Null, Channel.Ch2 };
			Array.Sort(channels);
			Assert.Equal(new int[] { -1, 2, 21 }, Array.ConvertAll(channels, c => c.Code));
			Assert.Equal(1, Channel.Ch1.CompareTo(null));
			Assert.Throws<ArgumentException>(() => Channel.Ch1.CompareTo("1"));
		}

		[Fact]
		public void ChannelsAndSlots()
		{
			// Slot 7 maps to the four consecutive channels 21 to 24, and the Null slot yields an
			// array holding Channel.Null.
			Channel[] channels = Channel.FromSlot(ModuleSlot.Slot7);
			Assert.Equal(new int[] { 21, 22, 23, 24 }, Array.ConvertAll(channels, c => c.Code));
			Assert.Contains(Channel.Null, Channel.FromSlot(ModuleSlot.Null));
			Assert.Same(Channel.Null, Channel.Decode(-1));
			Assert.Throws<ArgumentException>(() => Channel.Decode(25));

			// CA is set through a Slot object and reports its code back. RCV is set by raw code
			// and throws for 9.
			SlotAssignmentCommand ca = new SlotAssignmentCommand();
			ca.Slot = Slot.Slot3;
			Assert.Equal("CA 3", ca.ToString());
			Assert.Equal(3, ca.SlotCode);
			Rcv rcv = new Rcv();
			rcv.SlotCode = 2;
			Assert.Equal("RCV 2", rcv.ToString());
			Assert.Throws<ArgumentException>(() => rcv.SlotCode = 9);
			Assert.Same(ModuleSlot.Slot8, ModuleSlot.Decode(8));

			// A repeated channel or a null element throws ArgumentException, while a null core
			// object throws ArgumentNullException.
			Assert.Throws<ArgumentException>(() => new ChannelCollection(Channel.Ch1, Channel.Ch2, Channel.Ch1));
			Assert.Throws<ArgumentException>(() => new ChannelCollection(Channel.Ch1, null));
			Assert.Throws<ArgumentNullException>(() => new ChannelCollection((ChannelCollectionCore)null));
		}

		[Fact]
		public void SelectorPath()
		{
			// The default SSP prints channel -1 and status 0. Channel codes 2 and 4 are accepted,
			// 0 and 5 throw, and status 4 throws.
			Assert.Equal("SSP -1,0", new SelectorSetCommand().ToString());
			Assert.Equal("SSP 2,1", new SelectorSetCommand(SelectorChannel.Decode(2), SelectorStatus.Decode(1)).ToString());
			SelectorSetCommand ssp = new SelectorSetCommand();
			ssp.ChannelCode = 4;
			ssp.SelectorStatusCode = 3;
			Assert.Equal("SSP 4,3", ssp.ToString());
			Assert.Throws<ArgumentException>(() => SelectorChannel.Decode(5));
			Assert.Throws<ArgumentException>(() => SelectorChannel.Decode(0));
			Assert.Throws<ArgumentException>(() => SelectorStatus.Decode(4));
			Assert.Throws<ArgumentNullException>(() => new SelectorSetCommand(null, SelectorStatus.Disconnected));
		}

		[Fact]
		public void EnumeratedValuesAndSets()
		{
			// FindInSet matches text case-sensitively and returns null for "on" instead of
			// throwing, whereas Decode throws for an unknown code.
			Assert.Same(Switch.On, Switch.FindInSet("ON"));
			Assert.Null(Switch.FindInSet("on"));
			Assert.Same(Switch.Off, Switch.Decode(0));
			Assert.Throws<ArgumentException>(() => Switch.Decode(2));

			// Map joins a scale and a locus into one sweep mode. Linear with double locus gives
			// code 3, log with the locus found by name gives LogSingle, and a null scale throws.
			Assert.Equal(3, SweepMode.Map(SweepMode.LinearScale, SweepMode.DoubleLocus).Code);
			Assert.Same(SweepMode.LogSingle, SweepMode.Map(SweepMode.LogScale, SweepMode.FindInLoci("Single")));
			Assert.Throws<ArgumentNullException>(() => SweepMode.Map(null, SweepMode.SingleLocus));
			Assert.Throws<ArgumentException>(() => SweepMode.Decode(5));
			Assert.Same(PostSamplingOutput.SourceValue, PostSamplingOutput.FindInSet("SOURCE"));
			Assert.Same(AdcType.HrAdc, AdcType.FindInSet("HR ADC"));

			// The set holds 11 entries in fixed order: auto at 0, 2 V fixed at 6 and 20 V fixed at
			// 7. Enumeration yields the same instances as indexing.
			SmuVmRangingSet set = SmuVmRanging.Set;
			Assert.Equal(11, set.Count);
			Assert.Same(SmuVmRanging.VmAuto, set[0]);
			Assert.Same(SmuVmRanging.Vm2VFixed, set[6]);
			Assert.Equal(7, set.IndexOf(SmuVmRanging.Vm20VFixed));
			int index = 0;
			foreach (SmuVmRanging ranging in set)
			{
				Assert.Same(set[index++], ranging);
			}
			// IndexOf returns -1 for an absent value rather than throwing.
			Assert.Equal(-1, Switch.OffSingleton.IndexOf(Switch.On));
			// The fixed set holds instances of its own, so the shared field is absent from it.
			Assert.Equal(-1, SmuImFixedRanging.Set.IndexOf(SmuImRanging.Im1mAFixed));
		}
	}
}
