/*
 * A serializable CORBA user exception that carries an object reference and a permanence flag; the
 * parameterless constructor leaves both at their default values.
 */
namespace BusinessObjects.ThirdParty.OMG.PortableInterceptor
{
	
	using UserException				= BusinessObjects.ThirdParty.OMG.CORBA.UserException;
    using Object = BusinessObjects.ThirdParty.OMG.CORBA.Object;
	
	[System.Serializable]
	internal class ForwardRequest:UserException
	{
		public Object forward;
		public bool permanent;
		
		public ForwardRequest():base(ForwardRequestHelper.id())
		{
		}
		
        public ForwardRequest(Object forward, bool permanent):base(ForwardRequestHelper.id())
		{
			this.forward = forward;
			this.permanent = permanent;
		}
		
        /// <summary>
        /// The base message becomes the helper's id, a single space, then the reason text.
        /// </summary>
        public ForwardRequest(System.String _reason, Object forward, bool permanent):base(ForwardRequestHelper.id() + " " + _reason)
		{
			this.forward = forward;
			this.permanent = permanent;
		}
	}
}
