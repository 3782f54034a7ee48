using System;
namespace BusinessObjects.ThirdParty.OMG.CORBA
{
	/// <summary> Abstract base class for all user-defined exceptions.</summary>
	
	public abstract class UserException:System.Exception, BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
		public UserException() : base()
		{
		}
		public UserException(System.String value_Renamed) : base(value_Renamed)
		{
		}
	}
}
