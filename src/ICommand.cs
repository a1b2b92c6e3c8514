using System;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
	/// <summary>
	/// A command of this instrument; its text is its ToString().
	/// </summary>
	public interface ICommand : ICloneable
	{
	}

	/// <summary>
	/// A value that a command of this instrument takes.
	/// </summary>
	public interface ICommandParameter
	{
	}
}
