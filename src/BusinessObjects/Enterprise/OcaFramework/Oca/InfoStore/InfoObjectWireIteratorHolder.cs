/*
 * Wraps one InfoObjectWireIterator reference in value_Renamed as a Streamable. Each of _read,
 * _write and _type delegates to InfoObjectWireIteratorHelper.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore
{
	
	internal class InfoObjectWireIteratorHolder:Streamable
	{
		
		public InfoObjectWireIterator value_Renamed;
		
		public InfoObjectWireIteratorHolder()
		{
		}
		
		public InfoObjectWireIteratorHolder(InfoObjectWireIterator initial)
		{
			value_Renamed = initial;
		}
		
		public virtual void  _read(InputStream in_Renamed)
		{
			// Whatever read returns, null included, replaces the held value.
			value_Renamed = InfoObjectWireIteratorHelper.read(in_Renamed);
		}
		
		public virtual void  _write(OutputStream out_Renamed)
		{
			InfoObjectWireIteratorHelper.write(out_Renamed, value_Renamed);
		}
		
		public virtual TypeCode _type()
		{
			return InfoObjectWireIteratorHelper.type();
		}
	}
}
