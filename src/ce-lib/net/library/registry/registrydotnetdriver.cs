using System;

using BusinessObjects.Enterprise.Lib.Holder;

namespace BusinessObjects.Enterprise.Lib.registry
{
	internal class RegistryDotNetDriver : RegistryDriver
	{
		// pointer to the native Registry object.
		private int m_handle;
		
		internal RegistryDotNetDriver():base(){}
		
		// bridge functions matching the registry's Java API.
		public int doCreateRegistryObject(System.String keyName, System.String subkey, int key)
		{
			m_handle = createRegistryObject(keyName, subkey, key);
			return m_handle;
		}
		public void  doDestroy(int type)
		{
			if (m_handle != 0)
			{			
                destroy(m_handle, type);
				m_handle = 0;
			}
		}
		public System.String doGetKeyName()
		{
			System.String keyname = getKeyName(m_handle);
			return keyname;
		}		
		public void  doSetSubSubKey(System.String subSubKey)
		{
			setSubSubKey(m_handle, subSubKey);
		}		
		public void  doAppendKey(System.String subKey)
		{
            appendKey(m_handle, subKey);
		}		
		public bool doKeyExists()
		{
            bool exists = (m_handle != 0) && keyExists(m_handle);
			return exists;
		}		
		public bool doDeleteValue(System.String name)
		{
			bool deleted = deleteValue(m_handle, name);
			return deleted;
		}
		public int doEnumValues()
		{
			int valIt = enumValues(m_handle);
			return valIt;
		}
		public void  doDestroyValueIterator(int pValue, int type)
		{
			if (pValue != 0)
				destroy(pValue, type);
		}
		public bool doGetType(System.String name, IntHolder type)
		{
			bool got_type = getType(m_handle, name, type);
			return got_type;
		}		
		public System.String doReadValue(System.String name)
		{
			System.String value_Renamed = readValue(m_handle, name);
			return value_Renamed;
		}		
		public System.String doReadValue(System.String name, System.String defaultValue)
		{
			System.String value_Renamed = readValue(m_handle, name, defaultValue);
			return value_Renamed;
		}		
		public System.String doReadValue(System.String name, int defaultValue)
		{
			System.String value_Renamed = readValue(m_handle, name, defaultValue);
			return value_Renamed;
		}		
		public bool doWriteValue(System.String name, System.String value_Renamed)
		{
			bool written = writeValue(m_handle, name, value_Renamed);
			return written;
		}		
		public bool doWriteValue(System.String name, int value_Renamed)
		{
			bool written = writeValue(m_handle, name, value_Renamed);
			return written;
		}		
		public bool doNextValue(Registry.ValueIterator valueIter)
		{
			bool hasNext = nextValue(valueIter.Handle);
			return hasNext;
		}
		public System.String doValueGetName(Registry.ValueIterator valueIter)
		{
			System.String valueName = valueGetName(valueIter.Handle);
			return valueName;
		}
		public System.String doValueGetValue(Registry.ValueIterator valueIter)
		{
			System.String valueValue = valueGetValue(valueIter.Handle);
			return valueValue;
		}
		public bool doValueEmpty(Registry.ValueIterator valueIter)
		{
			bool empty = valueEmpty(valueIter.Handle);
			return empty;
		}

		private static int createRegistryObject(System.String keyName, System.String subkey, int key)
        {
            int handle = -1;
      
            return handle;
        }
		private static void  destroy(int pObject, int type)
		{
		}		
		private static void  setSubSubKey(int pObject, System.String subSubKey)
		{
		}		
		private static void appendKey(int pObject, System.String subKey)
		{
		}		
		private static bool keyExists(int pRegObj)
		{
		    bool exists = false;
		        
		    return exists;
		}		
		private static System.String getKeyName(int pObject)
		{
			System.String name = null;
			return name;
		}		
		private static bool deleteValue(int pObject, System.String name)
		{
			bool deleted = false;
			return deleted;
		}		
		private static int enumValues(int pObject)
		{
			int valIt;
			valIt = -1;
			return valIt;
		}		
		private static bool getType(int pObject, System.String name, IntHolder type)
		{
			bool got_type = false;
			return got_type;
		}		
		private static System.String readValue(int pObject, System.String name)
		{
			System.String value_Renamed = null;
			return value_Renamed;
		}		
		private static System.String readValue(int pObject, System.String name, System.String defaultValue)
		{
			System.String value_Renamed = null;
			return value_Renamed;
		}		
		private static System.String readValue(int pObject, System.String name, int defaultValue)
		{
			System.String value_Renamed = null;
			return value_Renamed;
		}		
		private static bool writeValue(int pObject, System.String name, System.String value_Renamed)
		{
			bool written = false;
			return written;
		}		
		private static bool writeValue(int pObject, System.String name, int value_Renamed)
		{
			bool written = false;
			return written;
		}		
		private static bool nextValue(int pValue)
		{
			bool hasNext = false;
			return hasNext;
		}		
		private static System.String valueGetName(int pValue)
		{
			System.String valueName = null;
			return valueName;
		}		
		private static System.String valueGetValue(int pValue)
		{
			System.String valueValue = null;
			return valueValue;
		}		
		private static bool valueEmpty(int pValue)
		{
			bool empty = false;
			return empty;
		}
	}
}
