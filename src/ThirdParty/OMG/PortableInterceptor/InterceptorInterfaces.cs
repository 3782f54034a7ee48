// The PortableInterceptor local interfaces; their helpers and holders name them only as types.
namespace BusinessObjects.ThirdParty.OMG.PortableInterceptor
{
	/// <summary>
	/// Base of the client, server and IOR interceptor interfaces. None of these interfaces declares
	/// members, so they serve only to name types.
	/// </summary>
	public interface Interceptor : BusinessObjects.ThirdParty.OMG.CORBA.Object
	{
	}
	public interface ClientRequestInterceptor : Interceptor
	{
	}
	public interface ServerRequestInterceptor : Interceptor
	{
	}
	public interface IORInterceptor : Interceptor
	{
	}
	/// <summary>
	/// ClientRequestInfo and ServerRequestInfo derive from RequestInfo, so code can take either one
	/// through the common base.
	/// </summary>
	public interface RequestInfo : BusinessObjects.ThirdParty.OMG.CORBA.Object
	{
	}
	public interface ClientRequestInfo : RequestInfo
	{
	}
	public interface ServerRequestInfo : RequestInfo
	{
	}
	public interface IORInfo : BusinessObjects.ThirdParty.OMG.CORBA.Object
	{
	}
	public interface ORBInitInfo : BusinessObjects.ThirdParty.OMG.CORBA.Object
	{
	}
	public interface ORBInitializer : BusinessObjects.ThirdParty.OMG.CORBA.Object
	{
	}
	public interface PolicyFactory : BusinessObjects.ThirdParty.OMG.CORBA.Object
	{
	}
	public interface Current : BusinessObjects.ThirdParty.OMG.CORBA.Object
	{
	}
}
