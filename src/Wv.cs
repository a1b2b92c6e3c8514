/*
 * Builds the WV sweep command for an SMU or VSU channel from a set of sweep settings and composes
 * it under the "WV" mnemonic. Object-valued settings such as channel, mode and ranging are hidden
 * from XML serialization, so they are saved and restored through their integer code properties.
 * Compose picks the parameter list by channel type: VSU channels get six values, while other
 * channels also get compliance and, depending on ranging mode and power compliance, up to two
 * more. Clone duplicates every field through the protected copy constructor.
 */
using System;
using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics;
using System.Xml.Serialization;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
   /// <summary>
   /// Cast to int as the last SMU parameter, so Fixed is sent as 0 and Auto as 1.
   /// </summary>
   public enum SweepRangingModes
   {
      Fixed,
      Auto
   }

   [XmlRoot("Wv", Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
   public class Wv : PaddedAsciiCommand, ICloneable
   {
      /// <summary>
      /// Step is clipped to the range MinStep through MaxStep by ClipStep.
      /// </summary>
      public const int MinStep = 1;
      public const int MaxStep = 1001;
      public const double DefaultCompliance = 1.0E-4d;

      Channel channel;
      SweepMode mode;
      SmuVsRanging ranging;
      double start;
      double stop;
      int step;
      double compliance;
      double powerCompliance;
      SweepRangingModes rangingMode;

      /// <summary>
      /// Starts with the null channel, which AssertSmuVsuChannel accepts as an unset placeholder.
      /// </summary>
      public Wv()
      {
         channel = Channel.Null;
         mode = SweepMode.LinearSingle;
         ranging = SmuVsRanging.VsAuto;
         start = 0d;
         stop = 0d;
         step = 1;
         compliance = DefaultCompliance;
         powerCompliance = 0d;
         rangingMode = SweepRangingModes.Fixed;
      }

      protected Wv(Wv x)
         : base(x)
      {
         channel = x.channel;
         mode = x.mode;
         ranging = x.ranging;
         start = x.start;
         stop = x.stop;
         step = x.step;
         compliance = x.compliance;
         powerCompliance = x.powerCompliance;
         rangingMode = x.rangingMode;
      }

      [XmlIgnore]
      public Channel Channel
      {
         get { return channel; }
         set
         {
            if (value == null)
            {
               throw new ArgumentNullException();
            }
            channel = AssertSmuVsuChannel(value);
         }
      }
      /// <summary>
      /// Serialized in place of Channel, so a channel read back from XML goes through the same
      /// SMU/VSU check.
      /// </summary>
      public int ChannelCode
      {
         get { return channel.Code; }
         set { channel = AssertSmuVsuChannel(Channel.Decode(value)); }
      }

      [XmlIgnore]
      public SweepMode Mode
      {
         get { return mode; }
         set
         {
            if (value == null)
            {
               throw new ArgumentNullException();
            }
            mode = value;
         }
      }
      public int ModeCode
      {
         get { return mode.Code; }
         set { mode = SweepMode.Decode(value); }
      }

      [XmlIgnore]
      public SmuVsRanging Ranging
      {
         get { return ranging; }
         // Null falls back to VsAuto instead of throwing, unlike Channel and Mode.
         set { ranging = value ?? SmuVsRanging.VsAuto; }
      }
      public int RangingCode
      {
         get { return ranging.Code; }
         set { ranging = SmuVsRanging.Decode(value); }
      }

      public double Start
      {
         get { return start; }
         set { start = value; }
      }

      public double Stop
      {
         get { return stop; }
         set { stop = value; }
      }

      public int Step
      {
         get { return step; }
         // For example, 0 is stored as 1 and 5000 as 1001.
         set { step = ClipStep(value); }
      }

      public double Compliance
      {
         get { return compliance; }
         set { compliance = value; }
      }

      public double PowerCompliance
      {
         get { return powerCompliance; }
         // Stores the magnitude; NaN stays NaN and is handled when composing.
         set { powerCompliance = Math.Abs(value); }
      }
      public SweepRangingModes RangingMode
      {
         get { return rangingMode; }
         set { rangingMode = value; }
      }

      public object Clone()
      {
         return new Wv(this);
      }

      protected override string Mnemonic
      {
         get { return "WV"; }
      }

      protected override string Compose()
      {
         // Any channel that is not a VsuChannel, including the null channel, takes the SMU form.
         if (channel is VsuChannel)
         {
            return ComposeForVsu();
         }
         else
         {
            return ComposeForSmu();
         }
      }

      /// <summary>
      /// A VSU sweep has no compliance, power compliance or ranging mode parameters.
      /// </summary>
      string ComposeForVsu()
      {
         return Assemble(channel, mode, ranging, new VolatileCommandParameter(start), new VolatileCommandParameter(stop), new VolatileCommandParameter(step));
      }

      string ComposeForSmu()
      {
         // With a non-Fixed ranging mode, all nine values are sent, and a NaN power compliance is
         // sent as 0 so the ranging mode keeps its position.
         if (rangingMode != SweepRangingModes.Fixed)
         {
            return Assemble(channel, mode, ranging, new VolatileCommandParameter(start), new VolatileCommandParameter(stop), new VolatileCommandParameter(step), new VolatileCommandParameter(compliance), new VolatileCommandParameter(double.IsNaN(powerCompliance) ? 0d : powerCompliance), new VolatileCommandParameter((int)rangingMode));
         }
         else
         {
            // With Fixed ranging, power compliance is appended only when it is set and nonzero;
            // otherwise the command ends at compliance.
            if (!double.IsNaN(powerCompliance) && powerCompliance != 0.0)
            {
               return Assemble(channel, mode, ranging, new VolatileCommandParameter(start), new VolatileCommandParameter(stop), new VolatileCommandParameter(step), new VolatileCommandParameter(compliance), new VolatileCommandParameter(powerCompliance));
            }
            else
            {
               return Assemble(channel, mode, ranging, new VolatileCommandParameter(start), new VolatileCommandParameter(stop), new VolatileCommandParameter(step), new VolatileCommandParameter(compliance));
            }
         }
      }

      static int ClipStep(int value)
      {
         // Clamps between MinStep and MaxStep, for example Math.Min(1001, -3) gives -3, then
         // Math.Max(1, -3) gives 1.
         return Math.Max(MinStep, Math.Min(MaxStep, value));
      }

      static Channel AssertSmuVsuChannel(Channel channel)
      {
         // The null channel bypasses validation; every other channel is checked by
         // Channel.AssertSmuVsuChannel.
         if (channel is NullChannel)
         {
            return channel;
         }
         else
         {
            return Channel.AssertSmuVsuChannel(channel);
         }
      }
   }
}
