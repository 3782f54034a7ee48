/*
 * Mutable box for a long, so a result can come back through the holder; it starts at 0 by default.
 */
namespace BusinessObjects.Enterprise.Lib.Holder
{
	public class LongHolder
	{
		private long m_wrapped;
		
		public LongHolder()
		{
		}
		
		public LongHolder(long wrap)
		{
			m_wrapped = wrap;
		}
		
		public virtual long get_Renamed()
		{
			return m_wrapped;
		}
		
		public virtual void set_Renamed(long in_Renamed)
		{
			m_wrapped = in_Renamed;
		}
	}
}
