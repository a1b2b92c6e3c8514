using System;
using Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics;

// Composes a few commands as a caller would, parses one query reply and decodes one data record.
public static class Program
{
	public static void Main()
	{
		VoltageSourceCommand dv = new VoltageSourceCommand();
		dv.Channel = Channel.Ch1;
		dv.Ranging = SmuVsRanging.Vs20VLimitedAuto;
		dv.Source = 1.5;
		dv.Compliance = 0.01;
		Console.WriteLine(dv);
		Console.WriteLine(new Xe());
		Console.WriteLine(new Rst());

		SystErrQR reply = SystErrQR.Parse(new string[] { "0", "No error" });
		Console.WriteLine("{0}: {1}", reply.Code, reply.Message);

		DataFmtXBin6B record = new DataFmtXBin6B(new byte[] { 0x98, 0x80, 0x06, 0x07, 0x21, 0x01 });
		record.Dump();
	}
}
