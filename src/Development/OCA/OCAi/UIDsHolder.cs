/*
 * Holds a string array in a CORBA Streamable holder, delegating decoding, encoding and the type
 * code to UIDsHelper.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore
{
	using BusinessObjects.ThirdParty.OMG.CORBA;
	using BusinessObjects.ThirdParty.OMG.CORBA.portable;
	
	internal class UIDsHolder:Streamable
	{
		/// <summary>
		/// Stays null until set by the one-argument constructor or by _read.
		/// </summary>
		public string[] value_Renamed;
		
		public UIDsHolder()
		{
		}
		
		public UIDsHolder(string[] initial)
		{
			value_Renamed = initial;
		}
		
		public  void  _read(InputStream in_Renamed)
		{
			// Replaces the whole array reference rather than filling the existing array.
			value_Renamed = UIDsHelper.read(in_Renamed);
		}
		
		public  void  _write(OutputStream out_Renamed)
		{
			UIDsHelper.write(out_Renamed, value_Renamed);
		}
		
		public  TypeCode _type()
		{
			return UIDsHelper.type();
		}
	}
}
