/*
 * Mutable box for an int, so a method can pass a result back through the holder; it defaults to 0.
 */
namespace BusinessObjects.Enterprise.Lib.Holder
{
	public class IntHolder
	{
		private int m_wrapped;
		
		public IntHolder()
		{
		}
		
		public IntHolder(int wrap)
		{
			m_wrapped = wrap;
		}
		
		public virtual int get_Renamed()
		{
			return m_wrapped;
		}
		
		public virtual void set_Renamed(int in_Renamed)
		{
			m_wrapped = in_Renamed;
		}
	}
}
