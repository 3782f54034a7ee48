using System;

namespace BusinessObjects.Enterprise.Lib.registry
{

	/// <summary> Root of the SOFTWARE hierarchy on the local machine.
	/// 
	/// </summary>
	public class CompanyRegistry:Registry
	{
		/// <summary> The standard root key path relative to HKEY_LOCAL_MACHINE
		/// </summary>
		public static readonly System.String COMPANYREGISTRYKEY = "Crystal Decisions\\10.0";
		
		public static readonly int COMPANYREGISTRYHANDLE = FILE_REGISTRY;
		public const System.String COMPANYREGKEY_VERSION = "10.0";
		public const System.String COMPANYREGKEY_NAME = "Crystal Decisions";
		
		public const System.String COMPANYREGISTRYSUBKEY = "Software\\";
		public const System.String COMPANYREGISTRYHANDLENAME = "HKEY_LOCAL_MACHINE";
		
		/// <summary> Construct a Registry object with the standard root key path
		/// relative to HKEY_LOCAL_MACHINE
		/// 
		/// </summary>
		public CompanyRegistry():base(COMPANYREGISTRYKEY, COMPANYREGISTRYSUBKEY, COMPANYREGISTRYHANDLE)
		{
		}
		
		/// <summary> Construct a Registry object with the standard root key path
		/// and an additional subkey appended to it, creating a key path that looks
		/// like HKEY_LOCAL_MACHINE\SOFTWARE\ followed by the standard key root
		/// and the subkey.
		/// </summary>
		protected internal CompanyRegistry(System.String subkey):base(COMPANYREGISTRYKEY + "\\" + subkey, COMPANYREGISTRYSUBKEY, COMPANYREGISTRYHANDLE)
		{
		}
}
}
