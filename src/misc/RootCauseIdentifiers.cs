/*
 * Lists string constants that name RAS API exception messages. Each constant's value is the same
 * text as its name, so a caller can compare a message identifier against these constants as plain
 * strings.
 */
namespace BusinessObjects.Enterprise.Ras21
{
	/// <summary>
	/// Provides a list of identifiers for RAS API exception messages.
	/// </summary>
	public class RootCauseIdentifiers
	{
		/// <summary>
		/// These are const fields, so C# copies their values into calling code at compile time. If
		/// a value changes, the calling code must be rebuilt to see the new value.
		/// </summary>
		public const string RASLIB5000 = "RASLIB5000";
		public const string RASLIB5001 = "RASLIB5001";
		public const string RASLIB5002 = "RASLIB5002";
		public const string RASLIB5003 = "RASLIB5003";
		public const string RASLIB5004 = "RASLIB5004";
		public const string RASLIB5005 = "RASLIB5005";
		public const string RASLIB5006 = "RASLIB5006";
		public const string RASLIB5007 = "RASLIB5007";
		public const string RASLIB5008 = "RASLIB5008";
		public const string RASLIB5009 = "RASLIB5009";
		public const string RASLIB5010 = "RASLIB5010";
		public const string RASLIB5011 = "RASLIB5011";
		public const string RASLIB5012 = "RASLIB5012";
		public const string RASLIB5013 = "RASLIB5013";
		public const string RASLIB5014 = "RASLIB5014";
		public const string RASLIB5015 = "RASLIB5015";
		public const string RASLIB5016 = "RASLIB5016";
		public const string RASLIB5017 = "RASLIB5017";
		public const string RASLIB5018 = "RASLIB5018";
		public const string RASLIB5019 = "RASLIB5019";
		public const string RASLIB5020 = "RASLIB5020";
		public const string RASLIB5021 = "RASLIB5021";
		public const string RASLIB5022 = "RASLIB5022";
		public const string RASLIB5023 = "RASLIB5023";
		public const string RASLIB5024 = "RASLIB5024";
		public const string RASLIB5025 = "RASLIB5025";
		public const string RASLIB5026 = "RASLIB5026";
		public const string RASLIB5027 = "RASLIB5027";
		public const string RASLIB5028 = "RASLIB5028";
		public const string RASLIB5029 = "RASLIB5029";
		public const string RASLIB5030 = "RASLIB5030";
		public const string RASLIB5031 = "RASLIB5031";
		public const string RASLIB5033 = "RASLIB5033";
	}
} // end of BusinessObjects.Enterprise.Ras21
