/*
 * Plain data for a GIOP 1.0 request header; RequestHeader_1_0Helper marshals these six fields in
 * declaration order, starting with service_context.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.ThirdParty.OMG.GIOP;
using BusinessObjects.ThirdParty.OMG.IOP;

namespace BusinessObjects.ThirdParty.OMG.GIOP
{
  internal class RequestHeader_1_0:IDLEntity
  {
    public ServiceContext[] service_context;
    public int request_id;
    public bool response_expected;
    public byte[] object_key;
    public string operation;
    public Principal requesting_principal;

    public RequestHeader_1_0()
    {
    } // ctor

    /// <summary>
    /// Keeps all arguments by reference, so the service_context and object_key arrays stay shared
    /// with the caller; RequestHeader_1_0Helper.write reads object_key.Length, so object_key must
    /// be non-null before writing.
    /// </summary>
    public RequestHeader_1_0(ServiceContext[] service_context, int request_id, bool response_expected, byte[] object_key, string operation, Principal requesting_principal)
    {
      this.service_context = service_context;
      this.request_id = request_id;
      this.response_expected = response_expected;
      this.object_key = object_key;
      this.operation = operation;
      this.requesting_principal = requesting_principal;
    } // ctor
  }
}
