namespace BusinessObjects.ThirdParty.OMG.CORBA

{
	using System;
	/// <summary> Exception: CORBA.OBJ_ADAPTER</summary>
	/// <version>     1.0 
	/// </version>
	
	internal class OBJ_ADAPTER : SystemException
	{
		
		/// <summary> Default constructor for the exception.</summary>
		public OBJ_ADAPTER():base("", 0, CompletionStatus.COMPLETED_NO)
		{
		}
		
		/// <summary> Constructor for the exception with extended information about the
		/// error using an integer parameter.</summary>
		public OBJ_ADAPTER(int minor, CompletionStatus completed) : base("", minor, completed)
		{
		}
		/// <summary> Constructor for the exception with extended information about the
		/// error using a string parameter.</summary>
		public OBJ_ADAPTER(System.String reason):base(reason, 0, CompletionStatus.COMPLETED_NO)
		{
		}
		/// <summary> Constructor for the exception with extended information about the
		/// error using a string parameter.</summary>
		public OBJ_ADAPTER(System.String reason, int minor, CompletionStatus completed) : base(reason, minor, completed)
		{
		}
	}
}
