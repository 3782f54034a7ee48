namespace BusinessObjects.ThirdParty.OMG.CORBA

{
	using System;
	/// <summary> Exception: CORBA.NO_PERMISSION</summary>
	/// <version>     1.0 
	/// </version>
	
	public class NO_PERMISSION : SystemException
	{
		
		/// <summary> Default constructor for the exception.</summary>
		public NO_PERMISSION():base("", 0, CompletionStatus.COMPLETED_NO)
		{
		}
		
		/// <summary> Constructor for the exception with extended information about the
		/// error using an integer parameter.</summary>
		public NO_PERMISSION(int minor, CompletionStatus completed) : base("", minor, completed)
		{
		}
		/// <summary> Constructor for the exception with extended information about the
		/// error using a string parameter.</summary>
		public NO_PERMISSION(System.String reason):base(reason, 0, CompletionStatus.COMPLETED_NO)
		{
		}
		/// <summary> Constructor for the exception with extended information about the
		/// error using a string parameter.</summary>
		public NO_PERMISSION(System.String reason, int minor, CompletionStatus completed) : base(reason, minor, completed)
		{
		}
	}
}
