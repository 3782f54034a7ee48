using System;
using System.Collections;
using System.Globalization;

namespace BusinessObjects.Enterprise.Ras21.Serialization 
{
	/// <summary>An object that writes itself to a serializer and reads itself back from a deserializer.</summary>
	public interface IServerSerializable 
	{
		void serialize(IServerSerializer i_serializer);
		void deserialize(IServerDeserializer i_deserializer, CultureInfo i_locale);
	}

	/// <summary>Writes named values of one object into a string.</summary>
	public interface IServerSerializer 
	{
		String ObjectName { set; }
		String SerializedString { get; }
		void setString(String sName, String sValue);
		void setInteger(String sName, int nValue);
		void setBoolean(String sName, bool bValue);
		void setObject(String sName, IServerSerializable oObject);
	}

	/// <summary>Reads named values of one object from a string.</summary>
	public interface IServerDeserializer 
	{
		String ObjectName { get; }
		ICollection getNames();
		int getInteger(String name, CultureInfo locale);
		bool getBoolean(String name, CultureInfo locale);
		String getString(String name, CultureInfo locale);
		String[] getStringArray(String name, CultureInfo locale);
		void initFromSerializedString(String serialized, CultureInfo locale);
		IServerSerializable getObject(String sName, IServerSerializable oObject, CultureInfo locale);
	}

	public interface IServerSerializerFactory 
	{
		IServerSerializer createSerializer();
	}

	public interface IServerDeserializerFactory 
	{
		IServerDeserializer createDeserializer();
	}
}
