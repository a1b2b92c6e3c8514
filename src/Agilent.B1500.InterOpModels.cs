using System;

namespace Agilent.B1500.InterOpModels
{
	/// <summary>
	/// Base of the objects that are handed across application domains by reference.
	/// </summary>
	public class AutoMarshalByRefObject : MarshalByRefObject
	{
	}
}
