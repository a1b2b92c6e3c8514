/*
 * Uses xUnit to pin down the exact text that this instrument's commands compose, how query replies
 * are parsed, how a six-byte data record decodes, and how clones and XML round trips behave. Each
 * test builds objects, sets properties and compares ToString with a literal, so the literals
 * specify the defaults, the fields left out for some channels, the limits on numbers, and the
 * channels each command rejects. Tests that change the thread culture or Console.Out restore them
 * in finally, so later tests start from the usual state.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Xml.Serialization;
using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics;
using Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics;
using Xunit;

namespace ParameterAnalyzer.Tests
{
	public class CommandTextTests
	{
		[Fact]
		public void DcSourceCommandsComposeByChannelKind()
		{
			// A fresh command writes its unset channel as -1 and a default compliance of 1E-09.
			Assert.Equal("DV -1,0,0,1E-09,0", new VoltageSourceCommand().ToString());

			VoltageSourceCommand dv = new VoltageSourceCommand();
			dv.Channel = Channel.Ch1;
			dv.Ranging = SmuVsRanging.Vs20VLimitedAuto;
			dv.Source = 1.5;
			dv.Compliance = 0.01;
			Assert.Equal("DV 1,12,1.5,0.01,0", dv.ToString());

			// With channel 21, the expected text stops after the source value: it has three fields
			// instead of five, even though a compliance is still set.
			dv.Channel = Channel.Ch21;
			dv.Ranging = SmuVsRanging.VsAuto;
			dv.Source = 2.5;
			Assert.Equal("DV 21,0,2.5", dv.ToString());
			// An unaccepted channel is rejected when it is assigned, not later when the text is
			// composed.
			Assert.Throws<ArgumentException>(() => dv.Channel = Channel.Ch23);

			CurrentSourceCommand di = new CurrentSourceCommand();
			Assert.Equal("DI -1,0,0,0,0", di.ToString());
			di.Channel = Channel.Ch2;
			di.Ranging = SmuIsRanging.Is1mALimitedAuto;
			di.Source = 0.001;
			di.Compliance = 2;
			// Switch.On appears as 1 in the last field.
			di.CompliancePolarity = Switch.On;
			Assert.Equal("DI 2,17,0.001,2,1", di.ToString());
			// DI rejects channel 21, which DV accepts.
			Assert.Throws<ArgumentException>(() => di.Channel = Channel.Ch21);
		}

		[Fact]
		public void NumbersAreWrittenWithTheInvariantCulture()
		{
			CultureInfo saved = Thread.CurrentThread.CurrentCulture;
			try
			{
				// de-DE uses a comma as its decimal separator. A culture-dependent format would
				// write "-1,5", which would split into two fields of the comma-separated list.
				Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
				VoltageSourceCommand dv = new VoltageSourceCommand();
				dv.Source = -1.5;
				Assert.Equal("DV -1,0,-1.5,1E-09,0", dv.ToString());
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = saved;
			}
		}

		[Fact]
		public void SweepsLeaveOutPowerComplianceAndRangingModeUnlessSet()
		{
			SweepSetupCommand wi = new SweepSetupCommand();
			Assert.Equal("WI -1,1,0,0,0,1,0", wi.ToString());
			// A power compliance of -0.5 is expected as 0.5, without its sign.
			wi.PowerCompliance = -0.5;
			Assert.Equal("WI -1,1,0,0,0,1,0,0.5", wi.ToString());
			// NaN removes the power compliance. Once a ranging mode is set, 0 fills the
			// power-compliance slot so that the ranging mode stays in the last position.
			wi.PowerCompliance = double.NaN;
			wi.RangingMode = SweepRangingModes.Auto;
			Assert.Equal("WI -1,1,0,0,0,1,0,0,1", wi.ToString());

			Wv wv = new Wv();
			wv.Channel = Channel.Ch1;
			wv.Mode = SweepMode.LinearDouble;
			wv.Stop = 5;
			// A step of 2000 is expected as 1001.
			wv.Step = 2000;
			Assert.Equal("WV 1,3,0,0,5,1001,0.0001", wv.ToString());
			wv.PowerCompliance = 1;
			Assert.Equal("WV 1,3,0,0,5,1001,0.0001,1", wv.ToString());
			wv.RangingMode = SweepRangingModes.Auto;
			Assert.Equal("WV 1,3,0,0,5,1001,0.0001,1,1", wv.ToString());
			// On channel 22, the three trailing fields disappear even though power compliance and
			// ranging mode are still set.
			wv.Channel = Channel.Ch22;
			Assert.Equal("WV 22,3,0,0,5,1001", wv.ToString());

			CurrentSweepCommand wsi = new CurrentSweepCommand();
			Assert.Equal("WSI -1,0,0,0,0", wsi.ToString());
			wsi.PowerCompliance = 0.2;
			Assert.Equal("WSI -1,0,0,0,0,0.2", wsi.ToString());
			wsi.RangingMode = SweepRangingModes.Auto;
			Assert.Equal("WSI -1,0,0,0,0,0.2,1", wsi.ToString());

			VoltageSweepCommand wsv = new VoltageSweepCommand();
			wsv.Channel = Channel.Ch3;
			wsv.Stop = 2;
			Assert.Equal("WSV 3,0,0,2,0", wsv.ToString());
			wsv.PowerCompliance = 0.1;
			Assert.Equal("WSV 3,0,0,2,0,0.1", wsv.ToString());
			wsv.RangingMode = SweepRangingModes.Auto;
			Assert.Equal("WSV 3,0,0,2,0,0.1,1", wsv.ToString());
			wsv.Channel = Channel.Ch21;
			Assert.Equal("WSV 21,0,0,2", wsv.ToString());
			// WSI rejects channel 21, while WSV above accepts it.
			Assert.Throws<ArgumentException>(() => wsi.Channel = Channel.Ch21);
		}

		[Fact]
		public void MeasurementModeCommands()
		{
			Assert.Equal("WM 1,1", new SweepAutoAbortCommand().ToString());
			SweepAutoAbortCommand wm = new SweepAutoAbortCommand();
			wm.AutoSweepAbort = AutoSweepAbortSwitch.On;
			wm.PostSweepOutput = PostSweepOutput.StopValue;
			Assert.Equal("WM 2,2", wm.ToString());

			Assert.Equal("MM 1,1", new MmTypical().ToString());
			Mm2 mm = new Mm2();
			// With no channels set, the channel list is written as -1.
			Assert.Equal("MM 2,-1", mm.ToString());
			mm.Channels = new ChannelCollection(Channel.Ch1, Channel.Ch2);
			Assert.Equal("MM 2,1,2", mm.ToString());
			// Both an empty collection and one holding channel 21 are rejected at assignment.
			Assert.Throws<ArgumentException>(() => mm.Channels = new ChannelCollection());
			Assert.Throws<ArgumentException>(() => mm.Channels = new ChannelCollection(Channel.Ch21));

			ChannelModeCommand cmm = new ChannelModeCommand();
			Assert.Equal("CMM -1,0", cmm.ToString());
			cmm.Channel = Channel.Ch4;
			cmm.Mode = ChannelModeCommand.Modes.Voltage;
			Assert.Equal("CMM 4,2", cmm.ToString());

			VoltageModeCommand vm = new VoltageModeCommand();
			Assert.Equal("VM -1,1", vm.ToString());
			vm.Channel = Channel.Ch23;
			vm.Mode = VoltageModeCommand.Modes.Differential;
			Assert.Equal("VM 23,2", vm.ToString());
			// VM accepts channel 23 but rejects channel 1, the reverse of DV.
			Assert.Throws<ArgumentException>(() => vm.Channel = Channel.Ch1);
		}

		[Fact]
		public void IntegrationFilterAndLineFrequencyCommands()
		{
			// The short integration time is written in exponent form, 8E-05, and the long one as
			// 0.0167.
			Assert.Equal("SIT 1,8E-05", new SitShort().ToString());
			Assert.Equal("SIT 3,0.0167", new SitLong().ToString());
			Assert.Equal("SLI 2", new Sli().ToString());
			// The expected 0.05 equals three cycles of 1/60 s. It is compared to 12 decimal places
			// to allow for floating-point error.
			Assert.Equal(0.05, Sit.NPlcToSeconds(3, SystLfr.Frequencies.F60Hz), 12);

			AutoZeroCommand az = new AutoZeroCommand();
			Assert.Equal("AZ 0", az.ToString());
			az.OffsetCancelCode = 1;
			Assert.Equal("AZ 1", az.ToString());

			Assert.Equal("FL 1,1,2", new FilterCommand(Switch.On, Channel.Ch1, Channel.Ch2).ToString());
			// With no arguments, FL writes only the switch field.
			Assert.Equal("FL 0", new FilterCommand().ToString());
			Assert.Throws<ArgumentException>(() => new FilterCommand(Switch.On, Channel.Ch21));

			SystLfr lfr = new SystLfr();
			// The line frequency defaults to 50.
			Assert.Equal(":SYST:LFR 50", lfr.ToString());
			lfr.Frequency = SystLfr.Frequencies.F60Hz;
			Assert.Equal(":SYST:LFR 60", lfr.ToString());
		}

		[Fact]
		public void ChannelListCommands()
		{
			Assert.Equal("CN 1,2", new ConnectChannelsCommand(Channel.Ch1, Channel.Ch2).ToString());
			Assert.Equal("CL", new CloseChannelsCommand().ToString());
			// IN accepts channels 21 and 28 but rejects 23.
			Assert.Equal("IN 1,21,28", new In(Channel.Ch1, Channel.Ch21, Channel.Ch28).ToString());
			Assert.Throws<ArgumentException>(() => new In(Channel.Ch23));

			Mcc mcc = new Mcc();
			mcc.Channels = new ChannelCollection(Channel.Ch1, Channel.Ch22);
			Assert.Equal("MCC 1,22", mcc.ToString());
			Assert.Throws<ArgumentException>(() => mcc.Channels = new ChannelCollection(Channel.Ch23));

			ConnectionModeCommand vmd = new ConnectionModeCommand();
			Assert.Equal("VMD 2", vmd.ToString());
			vmd.Mode = ConnectionModeCommand.Modes.Connect;
			Assert.Equal("VMD 0", vmd.ToString());
		}

		[Fact]
		public void ProgramMemoryCommands()
		{
			// 300 is expected as 255, and a command built from an empty parameter list is expected
			// as 101.
			Assert.Equal("ST 255", new ProgramStoreCommand(300).ToString());
			Assert.Equal("ST 101", new ProgramStoreCommand(new VoidParameterList()).ToString());
			Assert.Equal("SCR", new Scr().ToString());
			// Scr(50) writes the bare mnemonic, while Scr(150) writes its number.
			Assert.Equal("SCR", new Scr(50).ToString());
			Assert.Equal("SCR 150", new Scr(150).ToString());
			Assert.Equal("RU 101,101", new Ru().ToString());
			// Both ends are expected inside 101..255: 0 becomes 101 and 999 becomes 255.
			Assert.Equal("RU 101,255", new Ru(0, 999).ToString());
			Assert.Equal("END", new End().ToString());
		}

		[Fact]
		public void ControlAndFormatCommands()
		{
			Assert.Equal("XE", new Xe().ToString());
			Assert.Equal("AB", new AbortCommand().ToString());
			Assert.Equal("BC", new BufferClearCommand().ToString());
			Assert.Equal("FMT 3,0", new Fmt().ToString());
			Assert.Equal("RMD? 0", new RmdQ().ToString());
			Assert.Equal("RMD? 20002", new RmdQ(20002).ToString());
			// The accepted range ends at 20002 on the high side and at 0 on the low side.
			Assert.Throws<ArgumentException>(() => new RmdQ(20003));
			Assert.Throws<ArgumentException>(() => new RmdQ(-1));
		}

		[Fact]
		public void CommonCommands()
		{
			Assert.Equal("*RST", new Rst().ToString());
			Assert.Equal("*IDN?", new IdnQ().ToString());
			Assert.Equal("*OPC?", new OpcQuery().ToString());
			Assert.Equal("*CLS", new ClearStatusCommand().ToString());

			Sre sre = new Sre();
			Assert.Equal("*SRE 0", sre.ToString());
			sre.Enabling = new StatusByte(0x30);
			Assert.Equal("*SRE 48", sre.ToString());
			sre.Enabling = new StatusByte(0xFF);
			// Not every bit of 0xFF reaches the text: 255 is written as 59.
			Assert.Equal("*SRE 59", sre.ToString());

			StandardEventEnableCommand ese = new StandardEventEnableCommand();
			ese.Enabling = new StandardEventStatusByte(0xFF);
			// For ESE, 0xFF is written as 57.
			Assert.Equal("*ESE 57", ese.ToString());
		}

		[Fact]
		public void QueriesAndTheirReplies()
		{
			Assert.Equal("ERR?", new ErrQ().ToString());
			Assert.Equal(":SYST:ERR?", new SystErrQ().ToString());
			Assert.Equal(":SYST:LFR?", new SystLfrQ().ToString());
			Assert.Equal("CMD?", new CommandQuery().ToString());
			Assert.Equal("UNT?", new UnitTypeQuery().ToString());

			Assert.Equal(CommandSetQueryResponse.CommandSets.Flex, CommandSetQueryResponse.Parse("1").CommandSet);
			// An out-of-range code and non-numeric text both throw ArgumentException.
			Assert.Throws<ArgumentException>(() => CommandSetQueryResponse.Parse("3"));
			Assert.Throws<ArgumentException>(() => CommandSetQueryResponse.Parse("x"));

			// The model field is trimmed. The fourth field is split at ':' into three parts, and
			// SmuC is the second part.
			IdnQR idn = IdnQR.Parse(new string[] { "Maker", " M1 ", "0", "A.01:B.02:C.03" });
			Assert.Equal("M1", idn.Model);
			Assert.Equal("B.02", idn.SmuC);
			Assert.Equal("", IdnQR.Parse(new string[] { "Maker", "M1", "0", "" }).Host);
			// A fourth field with two parts throws, and so does a reply with fewer than four
			// fields.
			Assert.Throws<ArgumentException>(() => IdnQR.Parse(new string[] { "Maker", "M1", "0", "A:B" }));
			Assert.Throws<ArgumentException>(() => IdnQR.Parse(new string[] { "Maker", "M1" }));

			Assert.True(OpcQueryResponse.Parse("1").Completed);
			Assert.False(OpcQueryResponse.Parse("0").Completed);
			Assert.Throws<ArgumentException>(() => OpcQueryResponse.Parse("done"));
			// A null reply throws ArgumentNullException, while unreadable text throws
			// ArgumentException.
			Assert.Throws<ArgumentNullException>(() => OpcQueryResponse.Parse(null));

			SystErrQR err = SystErrQR.Parse(new string[] { "620", "Measurement aborted" });
			// Code 620 maps to MeasurementAbortedByAb, and the message is kept as given.
			Assert.Equal(ErrorCode.MeasurementAbortedByAb, err.Code);
			Assert.Equal("Measurement aborted", err.Message);
			Assert.Throws<ArgumentException>(() => SystErrQR.Parse(new string[] { "0" }));
			Assert.Throws<ArgumentException>(() => SystErrQR.Parse(new string[] { "E", "text" }));

			// The frequency is read as a number, so "5.0E+1" gives 50 Hz. 55 is rejected because
			// it is not a listed frequency.
			Assert.Equal(SystLfr.Frequencies.F50Hz, SystLfrQR.Parse("5.0E+1").Frequency);
			Assert.Throws<ArgumentException>(() => SystLfrQR.Parse("55"));

			UnitTypeQueryResponse[] units = UnitTypeQueryResponse.Parse(new string[] { "HRSMU, 1.0", "0,0" });
			Assert.Equal(ModelNames.HrSmu, units[0].Model);
			Assert.Equal("1.0", units[0].Revision);
			// ComposeResponse writes "HRSMU,1.0" without the space that Parse trimmed, so a round
			// trip is not byte-for-byte identical.
			Assert.Equal(new string[] { "HRSMU,1.0", "0,0" }, UnitTypeQueryResponse.ComposeResponse(units));
			Assert.Throws<ArgumentException>(() => UnitTypeQueryResponse.Parse(new string[] { "HRSMU" }));
		}

		[Fact]
		public void BareCommandsAndTheCommandCollection()
		{
			Assert.Equal("US", new UnitSelectCommand().ToString());
			Assert.Equal(":PAGE", new Page().ToString());
			AutoModeCommand cm = new AutoModeCommand();
			Assert.Equal("CM 0", cm.ToString());
			cm.Automatic = true;
			Assert.Equal("CM 1", cm.ToString());

			CommandCollection commands = new CommandCollection();
			commands.Add(new Rcv());
			commands.Add(new ErrQ());
			Assert.Equal(2, commands.Count);
			Assert.Equal("RCV -1", commands[0].ToString());
			Assert.Equal("ERR?", commands[1].ToString());
			// A null command is rejected, and the count stays at two.
			Assert.Throws<ArgumentNullException>(() => commands.Add(null));
			Assert.Equal(2, commands.Count);
		}

		[Fact]
		public void ACloneComposesTheSameTextAndStandsApart()
		{
			VoltageSourceCommand dv = new VoltageSourceCommand();
			dv.Source = 3;
			// Cloning goes through ICommand, so the test exercises the ICloneable path that
			// callers holding the interface use.
			ICommand copy = dv;
			VoltageSourceCommand clone = (VoltageSourceCommand)copy.Clone();
			Assert.Equal(dv.ToString(), clone.ToString());
			clone.Source = 4;
			// Changing the clone's Source leaves the original's text unchanged.
			Assert.Equal("DV -1,0,3,1E-09,0", dv.ToString());

			Sre sre = new Sre();
			sre.Enabling = new StatusByte(0x10);
			Sre sreClone = (Sre)sre.Clone();
			// Clearing Mav on the clone must leave the original at 16. The clone therefore must
			// not share the StatusByte instance with the original.
			sreClone.Enabling.Mav = false;
			Assert.Equal("*SRE 16", sre.ToString());
		}

		[Fact]
		public void DataRecordDecodesItsFields()
		{
			byte[] bytes = new byte[] { 0x00, 0x98, 0x80, 0x06, 0x07, 0x21, 0x01 };
			// The record starts at offset 1, so the leading 0x00 is not part of it.
			DataFmtXBin6B record = new DataFmtXBin6B(bytes, 1);
			Assert.Equal(1UL, record.FlagBit);
			Assert.Equal(1UL, record.TypeBits);
			Assert.Equal(17UL, record.RangeBits);
			Assert.Equal(12345UL, record.ValueBits);
			Assert.Equal(8UL, record.StatusBits);
			Assert.Equal(1UL, record.LowBits);
			Assert.Throws<ArgumentException>(() => new DataFmtXBin6B(new byte[] { 0x98, 0x80, 0x06, 0x07, 0x21 }));
			// Offset 2 leaves only five bytes, which fails just like the five-byte array above.
			Assert.Throws<ArgumentException>(() => new DataFmtXBin6B(bytes, 2));
		}

		[Fact]
		public void DumpWritesTheRecordFieldsOnOneLine()
		{
			TextWriter saved = Console.Out;
			StringWriter output = new StringWriter();
			try
			{
				Console.SetOut(output);
				new DataFmtXBin6B(new byte[] { 0x98, 0x80, 0x06, 0x07, 0x21, 0x01 }).Dump();
			}
			finally
			{
				Console.SetOut(saved);
			}
			// The dump ends after Status; the Low field is not printed.
			Assert.Equal("Flag: 1, Type: 1, Range: 17, Value: 12345, Status: 8" + Environment.NewLine, output.ToString());
		}

		[Fact]
		public void ModelAndFirmwareNames()
		{
			// Surrounding spaces are trimmed. A lowercase model name fails validation.
			Assert.True(new MainFrameModelName(" 4156C ").Validate());
			Assert.False(new MainFrameModelName("4155c").Validate());

			MainFrameFwRevision revision = new MainFrameFwRevision("01.02", "03.04");
			Assert.Equal(new MainFrameFwRevision("01.02", "03.04"), revision);
			Assert.NotEqual(new MainFrameFwRevision("01.02", "03.05"), revision);
			// Equality is by value, and it is false for null and for a string of the same text.
			Assert.False(revision.Equals(null));
			Assert.False(revision.Equals("01.02:03.04"));
			Assert.Equal("HOSTC: 01.02, SMUC:03.04", revision.ToString());
		}

		[Fact]
		public void XmlFormReadsBackToTheSameText()
		{
			Ri ri = new Ri();
			ri.Channel = Channel.Ch2;
			// A negative ranging code is written exactly as set.
			ri.RangingCode = -17;
			Assert.Equal("RI 2,-17,2", ri.ToString());

			XmlSerializer serializer = new XmlSerializer(typeof(Ri));
			StringWriter xml = new StringWriter();
			serializer.Serialize(xml, ri);
			Ri read = (Ri)serializer.Deserialize(new StringReader(xml.ToString()));
			Assert.Equal("RI 2,-17,2", read.ToString());

			string vmuChannel = xml.ToString().Replace("<ChannelCode>2</ChannelCode>", "<ChannelCode>23</ChannelCode>");
			// This check confirms that the replacement actually happened, so the assertions that
			// follow cannot pass without testing anything.
			Assert.NotEqual(xml.ToString(), vmuChannel);
			// XmlSerializer wraps the ArgumentException thrown by the channel setter in
			// InvalidOperationException, which is why the inner exception is checked.
			InvalidOperationException error = Assert.Throws<InvalidOperationException>(() => serializer.Deserialize(new StringReader(vmuChannel)));
			Assert.IsType<ArgumentException>(error.InnerException);
		}
	}
}
