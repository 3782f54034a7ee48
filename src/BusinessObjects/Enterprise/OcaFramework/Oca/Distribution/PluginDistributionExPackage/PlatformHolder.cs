/*
 * Holds one Platform in a Streamable holder for out and inout parameters, and delegates encoding
 * and type lookup to PlatformHelper.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginDistributionExPackage
{

	internal class PlatformHolder : Streamable
	{
		/// <summary>
		/// Starts null and is replaced on every _read.
		/// </summary>
		public Platform value_Renamed;
		
		public PlatformHolder()
		{
		}
		public PlatformHolder(Platform initial)
		{
			value_Renamed = initial;
		}
		
		public  void  _read(InputStream in_Renamed)
		{
			value_Renamed = PlatformHelper.read(in_Renamed);
		}
		
		public  void  _write(OutputStream out_Renamed)
		{
			PlatformHelper.write(out_Renamed, value_Renamed);
		}
		
		public  TypeCode _type()
		{
			return PlatformHelper.type();
		}
	}
}
