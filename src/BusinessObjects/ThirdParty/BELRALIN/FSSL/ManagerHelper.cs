/*
 * Supplies static helper operations for the Manager interface in the CORBA helper pattern. Only id
 * and narrow do work: id returns the repository id string, and narrow casts an object reference to
 * Manager. It returns null for null input and throws BAD_PARAM when the object is not a Manager.
 * Every Any and stream operation throws MARSHAL and type throws BAD_OPERATION, so Manager values
 * are never marshalled through this helper.
 */
namespace BusinessObjects.ThirdParty.BELRALIN.FSSL
{
	using BusinessObjects.ThirdParty.OMG.CORBA;

	public sealed class ManagerHelper
	{
	    	public static void insert (BusinessObjects.ThirdParty.OMG.CORBA.Any any, Manager val)
	    	{
			throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
	    	}

		public static Manager extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
		}

		public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
		{
			throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
		}

		public static string id()
		{
			return "IDL:belralin.com/FSSL/Manager:1.0";
		}

		public static Manager read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
		}

		public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, Manager val)
		{
			throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
		}

		public static Manager narrow(BusinessObjects.ThirdParty.OMG.CORBA.Object val)
		{
			if (val != null)
			{
				try
				{
					// A failed cast is caught and turned into the BAD_PARAM below.
					return (Manager) val;
				}
				catch (System.InvalidCastException)
				{
				}

				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_PARAM();
			}

			return null;
		}
	}
}
