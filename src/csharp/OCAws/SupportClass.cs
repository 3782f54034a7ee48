namespace BusinessObjects.Enterprise.OcaFramework.Oca.OCAras21
{
	/// <summary>
	/// Contains conversion support elements such as classes, interfaces and static methods.
	/// </summary>

	using BusinessObjects.ThirdParty.OMG.CORBA;
    using BusinessObjects.Enterprise.OcaFramework.Oca;
	using BusinessObjects.ThirdParty.OMG.CORBA.portable;
	
	
	class SupportClass
	{
		/// <summary>
		/// For the long to int conversion, use this function
		/// </summary>
		public static long Identity(long literal)
		{
			return literal;
		}
		/// <summary>
		/// For the unsigned long to int conversion, use this function
		/// </summary>
		public static ulong Identity(ulong literal)
		{
			return literal;
		}
		/// <summary>
		/// For the float to int conversion, use this function
		/// </summary>
		public static float Identity(float literal)
		{
			return literal;
		}
		/// <summary>
		/// For the double to int conversion, use this function
		/// </summary>
		public static double Identity(double literal)
		{
			return literal;
		}
	} //End Class SupportClass
}
