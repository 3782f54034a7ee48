/*
 * Looks up localized strings through ResMgr by id, and returns null instead of throwing when the
 * resource manifest is missing.
 */
namespace BusinessObjects.Enterprise.Infostore.Internal
{
	using ResMgr = BusinessObjects.Enterprise.Lib.ResMgr;
	using CultureInfo = System.Globalization.CultureInfo;
	using MissingManifestResourceException = System.Resources.MissingManifestResourceException;

	internal class InfoStoreResourceBundle
	{
		/// <summary>
		/// The locale argument is ignored, and the lookup goes straight to the single-argument
		/// overload.
		/// </summary>
		internal static string GetString(string id, CultureInfo locale)
		{
			return GetString(id);
		}
		internal static string GetString(string id)
		{
			try
			{
				return ResMgr.GetString(id);
			}
			catch (MissingManifestResourceException)
			{
				// Callers must handle null, which is returned here for a missing manifest.
				return null;
			}
		}
	}
}
