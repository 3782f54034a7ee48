namespace BusinessObjects.Enterprise.OcaFramework.Helper
{
    internal class ORBHelper
    {

	/// <summary>
	/// Initialise the ORB, keep it as the shared instance and return it
	/// </summary>
        public static BusinessObjects.ThirdParty.OMG.CORBA.ORB init(string[] args,
                                                               System.Collections.Specialized.NameValueCollection props)
	{

	    ORBHelper.s_singleton = BusinessObjects.ThirdParty.BELRALIN.OBCORBA.ORB_impl.init(args,props,null);

	    return ORBHelper.s_singleton;
	}
        public static BusinessObjects.ThirdParty.OMG.CORBA.ORB init()
        {
            return ORBHelper.s_singleton;
        }

       private static BusinessObjects.ThirdParty.OMG.CORBA.ORB s_singleton=null;
    }
}
