/*
 * Mutable box for a string, read with get and written with set, so a method can return text
 * through the holder.
 */
using System;
namespace BusinessObjects.Enterprise.Lib.Holder
{
	public class StringHolder
	{
		private System.String m_wrapped;
		
		public StringHolder()
		{
		}
		
		public StringHolder(System.String wrap)
		{
			m_wrapped = wrap;
		}
		
		public virtual System.String @get()
		{
			return m_wrapped;
		}
		
		public virtual void  @set(System.String in_Renamed)
		{
			m_wrapped = in_Renamed;
		}
	}
}
