using System;
using System.Collections;
using System.Globalization;

namespace BusinessObjects.Enterprise.Ras21.Serialization 
{
	/// <summary> 
	/// The abstract class for all RAS serialization
	/// deserializer.
	/// <p>
	/// This class allows the direct retrieval of data by name.
	/// <p>
	/// The initFromSerializedString function breaks a serialized string
	/// down into a bag of properties, allowing the user access to it based
	/// on property names.
	/// </summary>
	public abstract class ObjectDeserializer : IServerDeserializer 
	{
		/// <summary>
		/// my factory in case deserializing a subobject works like serializing it - uses the factory
		/// </summary>
		internal IServerDeserializerFactory m_factory;

		/// <summary>
		/// Retrieves the class name of this object. if the string was
		/// ConnectionInfo then this would return the string ConnectionInfo
		/// </summary>
		/// <returns> A string containing the class for this Deserializer
		/// </returns>
		public abstract String ObjectName { get; }
		
		/// <summary>
		/// </summary>
		/// <returns> a <code>Collection</code> containing all property names
		/// </returns>
		public abstract System.Collections.ICollection getNames();

		/// <summary>
		/// Parses the number from the name given and returns it
		/// </summary>
		/// <param name="name"> The name of the integer to retrieve from the bag
		/// </param>
		/// <param name="locale"> The locale from which are required to be looking
		/// for the locale specific name.
		/// </param>
		/// <returns> the integer value that corresponds to that name.
		/// </returns>
		public abstract int getInteger(String name, CultureInfo locale);

		/// <summary>
		/// Parses the string from the name given and returns it.
		/// </summary>
		/// <param name="name"> The name of the boolean to retrieve from the bag
		/// </param>
		/// <param name="locale"> The locale from which are required to be looking
		/// for the locale specific name.
		/// </param>
		/// <returns> the boolean value that corresponds to the name.
		/// </returns>
		public abstract bool getBoolean(String name, CultureInfo locale);

		/// <summary>
		/// Parses the string from the name given and returns it.
		/// </summary>
		/// <param name="name"> The name of the string to retrieve from the bag
		/// </param>
		/// <param name="locale"> The locale from which are required to be looking
		/// for the locale specific name.
		/// </param>
		/// <returns> the string value that corresponds to the name.
		/// </returns>
		public abstract String getString(String name, CultureInfo locale);

		/// <summary>
		/// Parses the string array from the name given and returns it
		/// </summary>
		/// <param name="name"> The name of the string to retrieve from the bag
		/// </param>
		/// <param name="locale"> The locale from which are required to be looking
		/// for the locale specific name.
		/// </param>
		/// <returns> the string array value that corresponds to the name.
		/// </returns>
		public abstract String[] getStringArray(String name, CultureInfo locale);

		/// <summary>
		/// sets up the property bag from a serialized string
		/// </summary>
		/// <param name="name"> specifies the URL encoded parameter string</param>
		/// <param name="locale"> the language system in use
		/// </param>
		public abstract void initFromSerializedString(String name, CultureInfo locale);

	   	/// <summary> 
		/// retrieve a subobject from the object
		/// </summary>
		/// <param name="sName">	the name of the property
		/// </param>
		/// <param name="oObject">the object into which to pour it
		/// </param>
		/// <param name="locale"> the locale appropriate to use
		/// </param>
		/// <returns> the object that was passed in, or null if the property is missing
		/// </returns>
		public virtual IServerSerializable getObject(String sName, IServerSerializable oObject, CultureInfo locale)
		{
			IServerDeserializer oDeserializer = m_factory.createDeserializer();
			String subObString = getString(sName, locale);
			if (subObString == null)
			{
				return null;
			}
			oDeserializer.initFromSerializedString(subObString, locale);
			oObject.deserialize(oDeserializer, locale);
			return oObject;
		}

		public ObjectDeserializer(IServerDeserializerFactory i_factory)
		{
			m_factory = i_factory;
		}
	}

}
