using System;

namespace BusinessObjects.Enterprise.OcaFramework
{
	/// <summary>
	/// Represents constants for policy id's.  Ids are important because they
	/// determine how policies interact with each other. This interaction is
	/// illustrated below.
    /// 
    /// Fixed Policies - These are policies inherent to the framework, they
    /// only get created once and should be kept in a singleton collection
    /// in the PolicyManager. They get used as component policies and
    /// input into resulting policies.
    /// 
    /// Component Policies - These are policies that either get specified
    /// on client side or server side and have no dependancies.  An example
    /// of a component policy would be a set timeout of 60 seconds for a particular
    /// task.  Component policies and fixed policies are input to create resulting
    /// policies.
    /// 
    /// Resulting Policies - These policies are created as a result of 
    /// intersecting policies.  For instance, specifying after 30 seconds
    /// to throw an exception and specifying after 60 seconds to retry
    /// would result in a 30 second policy of retrying.  The results of
    /// policy intersection get passed on to a handler for handling the
    /// desired behavior.  Resulting policies are not place holders for storing
    /// data, but instead are implementers of behavior.
    /// 
    /// In summary, here's how the three types of policies interact.
    /// [FixedPolicy] [FixedPolicy] .. ,[ClientPolicy], [ServerPolicy], .. [ClientPolicy, ServerPolicy]
    /// --------------------    [  Intersection  ]       -----------------------------------------
    ///                                   |
    ///                                   V
    ///                         [    Resulting Policy ]
    ///
	/// </summary>
	public class PolicyIDs
	{
		/// <summary>
		/// Lookups compare the string value, not the field name, so this id is matched as
		/// "SERVICE_NO_RETRIES". Because these are const, their values are copied into every
		/// assembly that references them, so changing one requires recompiling those callers.
		/// </summary>
		public const String NO_RETRIES =  "SERVICE_NO_RETRIES";
		/// <summary>
		/// The ids must stay distinct from one another, or two different policies would be treated
		/// as the same one.
		/// </summary>
		public const String NUM_OF_RETRIES = "NUM_OF_RETRIES";
		public const String WAIT_SECONDS_BETWEEN_RETRIES = "WAIT_SECONDS_BETWEEN_RETRIES";
	}
}
