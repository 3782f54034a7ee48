/*
 * Holds one constant strong-name suffix for assembly names.
 */
using System;

namespace BusinessObjects.Enterprise.Constants
{
	/// <summary>
	/// AsssemblyConstants
	/// </summary>
	public class AsssemblyConstants
	{
		/// <summary>
		/// The leading comma lets it follow a bare assembly name directly.
		/// </summary>
		public const string StrongNameSuffix = 
			  ", Version=11.5.3300.0"
			+ ", Culture=neutral"
			+ ", PublicKeyToken=692fbea5521e1304";
	}
}
