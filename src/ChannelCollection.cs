/*
 * Wraps a ChannelCollectionCore in a collection of channels that rejects invalid contents at
 * construction. All of ChannelCollection's constructors funnel into the one that takes a core; it
 * validates the core before the base class stores a clone of it. After that, the base class
 * exposes no member that replaces the stored core or adds to it.
 */
using System;
using System.Collections;
using System.Xml.Serialization;

using Agilent.B1500.InterOpModels;

using Channel = Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics.Channel;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
	public class ChannelCollectionBase : AutoMarshalByRefObject, ICollection
	{
		private ChannelCollectionCore core;

		protected ChannelCollectionBase(ChannelCollectionCore core)
		{
			// Storing a clone, and handing out another one in ToCore, keeps the wrapper from
			// sharing its core object with the caller.
			this.core = (ChannelCollectionCore)core.Clone();
		}

		public int Count
		{
			get { return core.Count; }
		}

		public bool IsSynchronized
		{
			get { return core.IsSynchronized; }
		}

		public object SyncRoot
		{
			get { return core.SyncRoot; }
		}

		public Channel this[int index]
		{
			get { return core[index]; }
		}

		public ChannelCollectionCore ToCore()
		{
			return (ChannelCollectionCore)core.Clone();
		}

		public IEnumerator GetEnumerator()
		{
			return core.GetEnumerator();
		}

		public void CopyTo(Array array, int index)
		{
			core.CopyTo(array, index);
		}

		public int IndexOf(ValraNix.Intrinsics.Channel ch)
		{
			return core.IndexOf(ch);
		}

		public Channel[] ToArray()
		{
			return core.ToArray();
		}
	}

	public class ChannelCollection : ChannelCollectionBase
	{
		public ChannelCollection()
			: this(new ChannelCollectionCore())
		{
		}

		public ChannelCollection(params Channel[] chs)
			: this(new ChannelCollectionCore(chs))
		{
		}

		public ChannelCollection(ChannelCollectionCore core)
			: base(AssertValidity(core))
		{
		}

		private static ChannelCollectionCore AssertValidity(ChannelCollectionCore core)
		{
			// Null is tested first because the later checks dereference core.
			if (core == null) {
				throw new ArgumentNullException();
			}
			return AssertNoDuplication(AssertAmountValidity(core));
		}

		private static ChannelCollectionCore AssertAmountValidity(ChannelCollectionCore core)
		{
			// A collection can hold at most EnumerationLength channels, which is 13 with the
			// channels defined in Channel.
			if (core.Count > ValraNix.Intrinsics.Channel.EnumerationLength) {
				throw new ArgumentException();
			}
			return core;
		}

		private static ChannelCollectionCore AssertNoDuplication(ChannelCollectionCore core)
		{
			for (int i = 0; i < core.Count; i++) {
				// Each channel is searched for again starting after its own position, so {Ch1,
				// Ch2, Ch1} throws when i is 0.
				if (core.IndexOf(core[i], i + 1) >= 0) {
					throw new ArgumentException();
				}
			}
			return core;
		}
	}
}
