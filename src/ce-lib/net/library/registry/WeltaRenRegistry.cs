using System;
using BusinessObjects.Enterprise.Lib.registry;
namespace BusinessObjects.Enterprise.Lib.registry
{

	/// <summary> Root of the engine products weltaRen for the root drive (file registry).
	/// 
	/// </summary>
	public class WeltaRenRegistry:CompanyRegistry
	{
		/// <summary> The Registry subkey reference that is appended to the 
		/// CompanyRegistry key.
		/// </summary>
		public const System.String WELTARENREGISTRYKEY = "Enterprise";
		public const System.String REG_KEY_KEYCODE = "Keycode";
		
		/// <summary> Construct a registry to point to to the root key
		/// for weltaren, i.e. the ENTERPRISE key below the
		/// company root key.
		/// </summary>
		public WeltaRenRegistry():this(null)
		{
		}
		
		/// <summary> Allow the user of this root to append an extra registry
		/// key below the ENTERPRISE key.
		/// </summary>
		public WeltaRenRegistry(System.String optionalSubkey):base(WELTARENREGISTRYKEY)
		{
			if ((System.Object) optionalSubkey != null && optionalSubkey.Length > 0)
			{
				this.appendKey(optionalSubkey);
			}
		}
	}
}
