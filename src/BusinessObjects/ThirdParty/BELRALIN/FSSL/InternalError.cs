/*
 * Defines a serializable exception whose fixed message reports an unexpected internal failure in
 * the SSL layer.
 */
namespace BusinessObjects.ThirdParty.BELRALIN.FSSL
{
    using System;
    [Serializable]
    public sealed class InternalError : ApplicationException
    {
	    public InternalError() : base("FreeSSL internal error. (please send bug-report to support@ssl-vendor.example)")
	    {
	    }
    }
}
