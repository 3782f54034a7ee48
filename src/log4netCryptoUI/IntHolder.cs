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
			int object_Renamed = m_wrapped;
			return object_Renamed;
		}
		
		public virtual void set_Renamed(int in_Renamed)
		{
			m_wrapped = in_Renamed;
		}
	}
}
