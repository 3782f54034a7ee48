using System;

namespace BusinessObjects.Enterprise.OcaFramework
{
    /// <summary>  This class is an adapter pattern of IStubHelper. It has a default implementation 
    /// for all methods in IStubHelper.  The default implementation for method isStateful() 
    /// returns false and method isRecoverable() returns true only if Throwable is not 
    /// an instance of UNKNOWN and it is an instance of SystemException.
    /// 
    /// </summary>
    public abstract class AbstractStubHelper : IStubHelper
    {
        /// <param name="object_Renamed">an instance of CORBA type.
        /// </param>
        /// <returns> narrowed object of CORBA type <code>object</code>.
        /// </returns>
        public abstract Object narrow(BusinessObjects.ThirdParty.OMG.CORBA.Object object_Renamed);
        /// <param name="object_Renamed">an instance of CORBA object type
        /// </param>
        public abstract void release(Object object_Renamed);
        /// <returns> <code>true</code> if the helper is used for a stateful interface.
        /// A stateful interface is an interface on which one needs to open 
        /// and close it, for e.g. report factory.  As
        /// a rule of thumb: if such an instance is passed to another thread
        /// then the implementation should return <code>true</code> for this method
        /// because then each service interface with its associated closing methods
        /// has its own helper instance; with a stateless interface different
        /// services which implement the same interface can share the same helper class.
        /// </returns>
        public virtual bool isStateful()
        {
            // Stateless by default, so different services that implement the same interface may
            // share one helper. Override this to return true when the instance must be opened and
            // closed, or is passed to another thread.
            return false;
        }

        /// <summary>  Gets a CORBA object from the <code>ServiceMgr</code> by its type name, 
        /// ServerSpec, and service URI. The token argument is unused.
        /// 
        /// </summary>
        /// <param name="svc">a String representing the type name of the service.
        /// </param>
        /// <param name="spec">a structure describing the server.
        /// </param>
        /// <param name="uri">a String representing the service URI.
        /// </param>
        /// <param name="token">the logon token; unused.
        /// </param>
        /// <returns> the desired CORBA object, <code>null</code> if the
        /// services cannot be obtained.
        /// </returns>
        public virtual BusinessObjects.ThirdParty.OMG.CORBA.Object getService(String svc, ServerSpec spec, String uri, String token)
        {
            // The token is ignored. The lookup goes through the manager from ServiceMgrFactory
            // with only the type name, spec and URI.
            return ServiceMgrFactory.ServiceMgr.getUnmanagedService(svc, spec, uri);
        }

        /// <summary> Determine whether the given exception is recoverable.  If the
        /// exception indicates a recoverable condition, another attempt will
        /// be made.
        /// 
        /// </summary>
        /// <param name="t">the thrown Throwable
        /// </param>
        /// <returns> <code>true</code> if the call should be retried.
        /// </returns>
        public virtual bool isRecoverable(System.Exception t)
        {
            // UNKNOWN is itself a CORBA system exception, so it has to be excluded by name before
            // the SystemException test. Any other exception type, and null, gives false, so no
            // retry happens.
            return (!(t is BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN) && t is BusinessObjects.ThirdParty.OMG.CORBA.SystemException);
        }
    }
}
