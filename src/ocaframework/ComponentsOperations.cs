/*
 * Declares a CORBA interface over name-value pairs. Callers read all pairs, add or delete one, or
 * add or delete several in one call. Deletions are by name string.
 */
using BusinessObjects.Enterprise.OcaFramework.Oca;

namespace BusinessObjects.Enterprise.OcaFramework
{
	internal interface Components : ComponentsOperations, BusinessObjects.ThirdParty.OMG.CORBA.Object, BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
	}

	internal interface ComponentsOperations
	{
		nameValuePair[] GetAll();
		void Add(nameValuePair _ob_a0);
		void Delete(System.String _ob_a0);
		void Adds(nameValuePair[] _ob_a0);
		void Deletes(System.String[] _ob_a0);
	}
}
