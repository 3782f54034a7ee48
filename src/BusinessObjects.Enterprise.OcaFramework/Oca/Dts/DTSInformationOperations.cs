// The signature and operations interfaces of the IDL interfaces of this module, as their stubs implement them.
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Dts
{
	internal interface DTSInformationOperations
	{
		property[] FetchInfo(string[] _ob_a0);
		void free();
	}
}
