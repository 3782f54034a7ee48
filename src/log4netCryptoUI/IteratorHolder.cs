/*
 * Mutable box for an enumerator, so a method can hand an enumerator back to its caller through the
 * holder; the no-argument constructor leaves it null.
 */
namespace BusinessObjects.Enterprise.Lib.Holder
{
	public class IteratorHolder
	{
		private System.Collections.IEnumerator m_wrapped;
		
		public IteratorHolder()
		{
		}
		
		public IteratorHolder(System.Collections.IEnumerator wrap)
		{
			m_wrapped = wrap;
		}
		
		public virtual System.Collections.IEnumerator get_Renamed()
		{
			return m_wrapped;
		}
		
		public virtual void set_Renamed(System.Collections.IEnumerator in_Renamed)
		{
			m_wrapped = in_Renamed;
		}
	}
}
