using System;

namespace BusinessObjects.Enterprise.Ras21.Serialization 
{
	/// <summary>
	/// RAS object serialization
	/// </summary>
	abstract public class ObjectSerializer : IServerSerializer 
	{
		/// <summary>
		/// A Serializer factory in case we need to serialize a subobject.
		/// Could serialize the subobject using it's own factory
		/// </summary>
		private IServerSerializerFactory m_factory;

		/// <summary>
		/// The URL-encoded parameter representing this object in string format.
		/// </summary>
		abstract public String SerializedString { get; }

		/// <summary>
		/// Sets the class name for this serialized object. 
		/// </summary>
		abstract public String ObjectName { set; }

		/// <summary>
		/// Set a property of type boolean.
		/// Adds another boolean Property to the bag.
		/// </summary>
		/// <param name="param1"> Name of boolean property sent in
		/// </param>
		/// <param name="param2"> Value of boolean property sent in
		/// </param>
		abstract public void setBoolean(String param1, bool param2);

		/// <summary>
		/// Set a property of type string.
		/// Adds another String Property to the bag
		/// </summary>
		/// <param name="param1"> Name of string property to send in
		/// </param>
		/// <param name="param2"> Value of string property
		/// </param>
		abstract public void setString(String param1, String param2);

		/// <summary>
		/// Set a property of type integer.
		/// Add another integer Property to the bag
		/// </summary>
		/// <param name="param1"> Name of integer property to send in
		/// </param>
		/// <param name="param2"> Value of integer property to send in
		/// </param>
		abstract public void setInteger(String param1, int param2);
		
		public ObjectSerializer(IServerSerializerFactory i_factory)
		{
			m_factory = i_factory;
		}

		public virtual void setObject(String sName, IServerSerializable oObject)
		{
			// retrieve a serializer for an inner object
			IServerSerializer innerSerializer = m_factory.createSerializer();

			// now serizlize the oObject passed in
			oObject.serialize(innerSerializer);
			String sObjectString = innerSerializer.SerializedString;
			setString(sName, sObjectString);
		}
	}
}
