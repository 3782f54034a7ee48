/*
 * Exception built on the InvalidPolicy repository id that also records a short index. Only the
 * reason form adds text after the id.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;

namespace BusinessObjects.ThirdParty.OMG.PortableServer.POAPackage
{
	
	internal class InvalidPolicy:UserException
	{
		/// <summary>
		/// Stays 0 when the parameterless constructor is used.
		/// </summary>
		public short index;
		
		
		public InvalidPolicy():base(InvalidPolicyHelper.id())
		{
		}
		
		public InvalidPolicy(short index):base(InvalidPolicyHelper.id())
		{
			this.index = index;
		}
		
		public InvalidPolicy(System.String _reason, short index):base(InvalidPolicyHelper.id() + " " + _reason)
		{
			this.index = index;
		}
	}
}
