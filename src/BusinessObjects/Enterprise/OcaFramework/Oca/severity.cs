namespace BusinessObjects.Enterprise.OcaFramework.Oca
{
	/// <summary>
	/// This class is an implementation of the IDL enum type BusinessObjects.Enterprise.OcaFramework.Oca.severity
	/// </summary>
	internal class severity : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
        /// <summary>Specifies that the enumeration is a None.</summary>
        public const int _sev_none = 0;

        /// <summary>Specifies that the enumeration is a Info.</summary>
        public const int _sev_info = 1;
        
        /// <summary>Specifies that the enumeration is a Warning.</summary>
        public const int _sev_warning = 2;
        
        /// <summary>Specifies that the enumeration is an Error.</summary>
        public const int _sev_error = 3;
        
         /// <summary>Specifies that the enumeration is a Fatal Error.</summary>
        public const int _sev_fatal = 4;
		
		#region value accessors
		/// <summary>
		/// Returns the int value that represents this enumerated value.
		/// </summary>
		/// <returns>An int that represents the enumerated value.</returns>
		public int value_Renamed()
		{
			return value_;
		}
		
		/// <summary>
		/// Returns the enumerated value that is represented by the specified int.
		/// </summary>
		/// <param name="value_Renamed">The representative int for the enumerated type.</param>
		/// <returns>The enumerated value represented by the int.</returns>
		public static severity from_int(int value_Renamed)
		{
			// Only 0 through 4 map to a member. Any other int falls outside the five-slot array
			// and throws instead of returning null.
			return values_[value_Renamed];
		}
		#endregion
		
		#region constructors
		/// <summary>
        /// Internal constructor.  Registers the instance under its int value.
		/// </summary>
		/// <param name="value_Renamed">The int value of the enumerated type.</param>
		internal severity(int value_Renamed)
		{
			// This works only because values_ is declared above the instance fields. Static
			// initializers run in textual order, so moving the instances above it would leave the
			// array null here. Each value must be unique; a repeat would overwrite the earlier
			// slot.
			values_[value_Renamed] = this;
			value_ = value_Renamed;
		}
		#endregion
		
		#region value store
        /// <summary>
        /// The enum_values to be stored.  If there are null, the enumeration is not
        /// defined properly, and you should regenerate
        /// it from the IDL compiler.
        /// </summary>
		private static severity[] values_ = new severity[5];
		
		/// <summary>
		/// The wire integer. Because each instance is stored at its own value,
		/// from_int(3).value_Renamed() gives 3 and returns sev_error itself.
		/// </summary>
		private int value_;
		#endregion
		
		#region instances
        /// <summary>
        /// Used to represent the enumerated member called _sev_none.
        /// </summary>
		public static readonly severity sev_none = new severity(0);
		/// <summary>
        /// Used to represent the enumerated member called _sev_info.
        /// </summary>
		public static readonly severity sev_info = new severity(1);
		/// <summary>
        /// Used to represent the enumerated member called _sev_warning.
        /// </summary>
		public static readonly severity sev_warning = new severity(2);
		/// <summary>
        /// Used to represent the enumerated member called _sev_error.
        /// </summary>
		public static readonly severity sev_error = new severity(3);
		/// <summary>
        /// Used to represent the enumerated member called _sev_fatal.
        /// </summary>
		public static readonly severity sev_fatal = new severity(4);
		#endregion
	}
}
