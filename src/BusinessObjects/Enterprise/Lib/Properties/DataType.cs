namespace BusinessObjects.Enterprise.Lib.Properties
{
	/// <summary>
	/// Data types of wire properties: the CORBA TCKind codes of their values, and 63 for a nested bag.
	/// </summary>
	public enum DataType
	{
		E_LEGACYINT = 2,
		E_INTEGER = 3,
		E_DOUBLE = 7,
		E_BOOLEAN = 8,
		E_EXTERNALREFTYPECODE = 18,
		E_SEQUENCE = 19,
		/// <summary>
		/// Shares 19 with E_SEQUENCE, so converting 19 back to a name cannot tell them apart.
		/// </summary>
		E_STRING_LIST = 19,
		E_LONG = 23,
		E_STRING = 27,
		E_NULL = 63
	}
}
