/*
 * Declares the calls a registry object makes on the platform registry: creating and destroying a
 * registry object, moving between keys, reading, writing and deleting named values, and walking
 * values through a Registry.ValueIterator; each call is prefixed do.
 */
using System;

using BusinessObjects.Enterprise.Lib.Holder;

namespace BusinessObjects.Enterprise.Lib.registry
{
	/// <summary>
	/// The bridge under Registry to the platform's registry (RegistryDotNetDriver).
	/// </summary>
	internal interface RegistryDriver
	{
		int doCreateRegistryObject(String keyName, String subkey, int key);
		void doDestroy(int type);
		String doGetKeyName();
		void doSetSubSubKey(String subSubKey);
		void doAppendKey(String subKey);
		bool doKeyExists();
		bool doDeleteValue(String name);
		int doEnumValues();
		void doDestroyValueIterator(int pValue, int type);
		bool doGetType(String name, IntHolder type);
		String doReadValue(String name);
		/// <summary>
		/// Two read overloads take a default, as a string or an int.
		/// </summary>
		String doReadValue(String name, String defaultValue);
		String doReadValue(String name, int defaultValue);
		bool doWriteValue(String name, String value_Renamed);
		bool doWriteValue(String name, int value_Renamed);
		bool doNextValue(Registry.ValueIterator valueIter);
		String doValueGetName(Registry.ValueIterator valueIter);
		String doValueGetValue(Registry.ValueIterator valueIter);
	}
}
