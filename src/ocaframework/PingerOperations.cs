/*
 * Declares CORBA ping interfaces: Ping takes an int, and PingerEx adds PingEx, which takes a
 * string array.
 */
namespace BusinessObjects.Enterprise.OcaFramework
{
	internal interface Pinger : PingerOperations, BusinessObjects.ThirdParty.OMG.CORBA.Object, BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
	}

	internal interface PingerOperations
	{
		void Ping(int _ob_a0);
	}

	internal interface PingerEx : PingerExOperations, Pinger
	{
	}

	internal interface PingerExOperations : PingerOperations
	{
		void PingEx(System.String[] _ob_a0);
	}
}
