/*
 * Mutable box for a bool, so a method can return a value through the holder; it starts false
 * unless given one.
 */
namespace BusinessObjects.Enterprise.Lib.Holder
{
	public class BooleanHolder
	{
		private bool m_wrapped;
		
		public BooleanHolder()
		{
		}
		
		public BooleanHolder(bool wrap)
		{
			m_wrapped = wrap;
		}
		
		public virtual bool get_Renamed()
		{
			return m_wrapped;
		}
		
		public virtual void set_Renamed(bool in_Renamed)
		{
			m_wrapped = in_Renamed;
		}
	}
}
