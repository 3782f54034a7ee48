/*
 * Holds one fixed string constant, read through value_Renamed.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Ftp
{
	internal struct IOR_REQUEST_Fields
	{
		public readonly static string value_Renamed = "SI File Server v3.0";
	}
}
