/*
 * Holds one InfoObjectWireIteratorEx3 reference in value_Renamed so it can be marshalled as a
 * Streamable. _read, _write and _type each pass straight to InfoObjectWireIteratorEx3Helper.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore
{
	
	internal class InfoObjectWireIteratorEx3Holder:Streamable
	{
		
		public InfoObjectWireIteratorEx3 value_Renamed;
		
		public InfoObjectWireIteratorEx3Holder()
		{
		}
		
		public InfoObjectWireIteratorEx3Holder(InfoObjectWireIteratorEx3 initial)
		{
			value_Renamed = initial;
		}
		
		public virtual void  _read(InputStream in_Renamed)
		{
			// Overwrites value_Renamed with whatever read returns, which is null when the stream
			// carried a null reference.
			value_Renamed = InfoObjectWireIteratorEx3Helper.read(in_Renamed);
		}
		
		public virtual void  _write(OutputStream out_Renamed)
		{
			InfoObjectWireIteratorEx3Helper.write(out_Renamed, value_Renamed);
		}
		
		public virtual TypeCode _type()
		{
			return InfoObjectWireIteratorEx3Helper.type();
		}
	}
}
