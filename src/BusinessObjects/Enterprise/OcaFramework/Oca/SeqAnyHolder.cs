using System;

namespace BusinessObjects.Enterprise.OcaFramework.Oca
{
	/// <summary>
	/// This class provides an implementation of the IDL type BusinessObjects.Enterprise.OcaFramework.Oca.SeqAny
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	internal class SeqAnyHolder:BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
		#region value store
        /// <summary>
        /// The attribute that holds the value.
        /// </summary>
		public BusinessObjects.ThirdParty.OMG.CORBA.Any[] value_Renamed;
		#endregion
		
		#region constructors
		/// <summary>
        /// This constructor can be called by a subclass to instantiate a 
        /// value of type BusinessObjects.Enterprise.OcaFramework.Oca.SeqAny.
		/// </summary>
		public SeqAnyHolder()
		{
		}
		
		/// <summary>
		/// This constructor can be called to instantiate a value of type 
        /// BusinessObjects.Enterprise.OcaFramework.Oca.SeqAny with a specified initial value.
		/// </summary>
		/// <param name="initial">The value used to initialize the value attribute.</param>
		public SeqAnyHolder(BusinessObjects.ThirdParty.OMG.CORBA.Any[] initial)
		{
			// Keeps the caller's array reference, not a copy, so later changes to that array show
			// through. The parameterless constructor leaves the value null.
			value_Renamed = initial;
		}
		#endregion
		
		#region reading / writing
		/// <summary>
		/// This method is needed so that value can be read in.
		/// </summary>
		/// <param name="in_Renamed">The stream to be read from.</param>
		public void  _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			// Replaces the held array with a new one; the stream must start with the element
			// count, as SeqAnyHelper.write emits it.
			value_Renamed = BusinessObjects.Enterprise.OcaFramework.Oca.SeqAnyHelper.read(in_Renamed);
		}
		
		/// <summary>
		/// This method is needed so that value can be written for this type.
		/// </summary>
		/// <param name="out_Renamed">The stream to be written to.</param>
		public void  _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
		{
			// A value must be set first, because the helper reads Length on the array and a null
			// array fails there.
			SeqAnyHelper.write(out_Renamed, value_Renamed);
		}

		/// <summary>
		/// Returns the typecode for the IDL type so that it can be inserted into an any.
		/// </summary>
		/// <returns>The typecode for the IDL type.</returns>
		public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
		{
			// Every holder reports the same cached SeqAny alias typecode from the helper.
			return BusinessObjects.Enterprise.OcaFramework.Oca.SeqAnyHelper.type();
		}
		#endregion
	}
}
