namespace BusinessObjects.ThirdParty.OMG.CORBA

{
	using System;
	/// <summary> Exception: CORBA.NO_RESOURCES</summary>
	/// <version>     1.0 
	/// </version>
	
	public class NO_RESOURCES : SystemException
	{
		
		/// <summary> Default constructor for the exception.</summary>
		public NO_RESOURCES():base("", 0, CompletionStatus.COMPLETED_NO)
		{
		}
		
		/// <summary> Constructor for the exception with extended information about the
		/// error using an integer parameter.</summary>
		public NO_RESOURCES(int minor, CompletionStatus completed) : base("", minor, completed)
		{
		}
		/// <summary> Constructor for the exception with extended information about the
		/// error using a string parameter.</summary>
		public NO_RESOURCES(System.String reason):base(reason, 0, CompletionStatus.COMPLETED_NO)
		{
		}
		/// <summary> Constructor for the exception with extended information about the
		/// error using a string parameter.</summary>
		public NO_RESOURCES(System.String reason, int minor, CompletionStatus completed) : base(reason, minor, completed)
		{
		}
	}
}
