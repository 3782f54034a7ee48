using System;
using BusinessObjects.Enterprise.Properties;

namespace BusinessObjects.Enterprise.Infostore
{
	/// <summary>
	/// Plugins should implement this interface if they want to customize the way job server
	/// errors are handled. Plugins are rarely expected to implement this interface.
	/// </summary>
	public interface ISupportJobServer{
		/// <summary>
		/// Called by SCHE plugin when a non-success error is returned from the job
		/// server. This method allows the plugin to override the default error message
		/// sent to the InfoStore.
		/// 
		/// If an non-empty error(String.IsNullOrEmpty(returnMe)==false) is returned by this 
		/// method it will be set as the error message on the InfoObject's latest history 
		/// instance.
		/// </summary>
		/// <param name="locale">Current locale that should be used to find the error message</param>
		/// <param name="errorBag">The error bag that was returned from the job server</param>
		/// <returns>message styled as "this document failed because {ERROR}".
		/// null, empty or an invalid constant will have no effect on the current instance.</returns>
		string formatJobServerError(System.Globalization.CultureInfo locale, IProperties errorBag);
	}
}
