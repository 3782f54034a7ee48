namespace BusinessObjects.ThirdParty.OMG.CORBA

{
	using System;
	/// <summary> Exception: CORBA.OBJECT_NOT_EXIST</summary>
	/// <version>     1.0 
	/// </version>
	
	internal class OBJECT_NOT_EXIST : SystemException
	{
		
		/// <summary> Default constructor for the exception.</summary>
		public OBJECT_NOT_EXIST():base("", 0, CompletionStatus.COMPLETED_NO)
		{
		}
		
		/// <summary> Constructor for the exception with extended information about the
		/// error using an integer parameter.</summary>
		public OBJECT_NOT_EXIST(int minor, CompletionStatus completed) : base("", minor, completed)
		{
		}
		/// <summary> Constructor for the exception with extended information about the
		/// error using a string parameter.</summary>
		public OBJECT_NOT_EXIST(System.String reason):base(reason, 0, CompletionStatus.COMPLETED_NO)
		{
		}
		/// <summary> Constructor for the exception with extended information about the
		/// error using a string parameter.</summary>
		public OBJECT_NOT_EXIST(System.String reason, int minor, CompletionStatus completed) : base(reason, minor, completed)
		{
		}
	}
}
