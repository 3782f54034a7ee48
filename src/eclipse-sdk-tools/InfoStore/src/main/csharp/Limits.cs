/*
 * Stores right ids in a Set, each int wrapped in a RightID, and exposes them through enumeration,
 * Count and a typed IRightID array. The constructor and later addLimits calls both add to the same
 * set.
 */
namespace BusinessObjects.Enterprise.Infostore.Internal
{
	using Set = BusinessObjects.Enterprise.Lib.Collections.Set;
	using IEnumerator = System.Collections.IEnumerator;

	internal class Limits : ILimits
	{
		private Set m_limits = new Set();

		public Limits(int[] limits) : base()
		{
			addLimits(limits);
		}

		public void addLimits(int[] limits)
		{
			// A null array throws here. An empty array adds nothing.
			for (int i = 0; i < limits.Length; ++i)
			{
				m_limits.Add(new RightID(limits[i]));
			}
		}

		public IEnumerator GetEnumerator()
		{
			return m_limits.GetEnumerator();
		}

		internal int Count
		{
			get
			{
				return m_limits.Count;
			}

		}

		public IRightID[] toArray()
		{
			// ToArray with an element type gives back an array of that type, so the cast holds
			// only while every stored RightID is an IRightID.
			return (IRightID[]) m_limits.ToArray(typeof(IRightID));
		}
	}
}
