/*
 * Mutable box for any object reference, so a method can pass an object back through the holder;
 * the empty constructor leaves it null.
 */
using System;
namespace BusinessObjects.Enterprise.Lib.Holder
{
	public class ObjectHolder
	{
		private System.Object m_wrapped;
		
		public ObjectHolder()
		{
		}
		
		public ObjectHolder(System.Object wrap)
		{
			m_wrapped = wrap;
		}
		
		public virtual System.Object get_Renamed()
		{
			return m_wrapped;
		}
		
		public virtual void set_Renamed(System.Object in_Renamed)
		{
			m_wrapped = in_Renamed;
		}
	}
}
