/*
 * Implements the registry driver on Microsoft.Win32 keys by keeping handle-style state. Each
 * registry object or value enumeration is stored in a static Hashtable under an increasing
 * integer, and every do* method looks up its state by that integer. A RegObject keeps only the
 * hive and the path. Keys are opened afresh for each call and disposed right after it, so no key
 * stays open between calls. A value enumeration captures the value names when it starts and reads
 * each value from the key again when asked.
 */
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
		/// <summary>
		/// The handle is set to 0 after it is freed, so a second call, such as destroy followed by
		/// the finalizer, does nothing.
		/// </summary>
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
			return getKeyName(m_handle);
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
            return (m_handle != 0) && keyExists(m_handle);
		}		
		public bool doDeleteValue(System.String name)
		{
			return deleteValue(m_handle, name);
		}
		public int doEnumValues()
		{
			return enumValues(m_handle);
		}
		public void  doDestroyValueIterator(int pValue, int type)
		{
			if (pValue != 0)
				destroy(pValue, type);
		}
		public bool doGetType(System.String name, IntHolder type)
		{
			return getType(m_handle, name, type);
		}		
		public System.String doReadValue(System.String name)
		{
			return readValue(m_handle, name);
		}		
		public System.String doReadValue(System.String name, System.String defaultValue)
		{
			return readValue(m_handle, name, defaultValue);
		}		
		public System.String doReadValue(System.String name, int defaultValue)
		{
			return readValue(m_handle, name, defaultValue);
		}		
		public bool doWriteValue(System.String name, System.String value_Renamed)
		{
			return writeValue(m_handle, name, value_Renamed);
		}		
		public bool doWriteValue(System.String name, int value_Renamed)
		{
			return writeValue(m_handle, name, value_Renamed);
		}		
		public bool doNextValue(Registry.ValueIterator valueIter)
		{
			return nextValue(valueIter.Handle);
		}
		public System.String doValueGetName(Registry.ValueIterator valueIter)
		{
			return valueGetName(valueIter.Handle);
		}
		public System.String doValueGetValue(Registry.ValueIterator valueIter)
		{
			return valueGetValue(valueIter.Handle);
		}
		public bool doValueEmpty(Registry.ValueIterator valueIter)
		{
			return valueEmpty(valueIter.Handle);
		}

		// The native objects behind the handles: a registry object (its hive and key path)
		// or a value iterator (its registry object, value names and position).
		private class RegObject
		{
			internal Microsoft.Win32.RegistryKey m_hive;
			internal System.String m_path;
			internal System.String m_subSubKey;
			/// <summary>
			/// Example: m_path Software\Crystal Decisions\10.0\Enterprise with m_subSubKey X gives
			/// Software\Crystal Decisions\10.0\Enterprise\X. m_path itself stays as it was.
			/// </summary>
			internal System.String Path { get { return m_subSubKey == null ? m_path : m_path + "\\" + m_subSubKey; } }
		}

		private class ValueIter
		{
			internal RegObject m_reg;
			internal System.String[] m_names;
			internal int m_index;
		}

		/// <summary>
		/// Shared by all driver instances and threads; every access locks on the table itself.
		/// </summary>
		private static readonly System.Collections.Hashtable s_objects = new System.Collections.Hashtable();
		private static int s_nextHandle = 0;

		private static int newHandle(System.Object obj)
		{
			lock (s_objects)
			{
				// The pre-increment makes the first handle 1, which leaves 0 free to mean no
				// object (Registry.REG_OBJ).
				int handle = ++s_nextHandle;
				s_objects[handle] = obj;
				return handle;
			}
		}

		private static RegObject regObject(int pObject)
		{
			lock (s_objects)
			{
				return (RegObject) s_objects[pObject];
			}
		}

		private static Microsoft.Win32.RegistryKey openKey(int pObject, bool create)
		{
			RegObject reg = regObject(pObject);
			// CreateSubKey creates any missing keys and opens them writable, and writes use it.
			// OpenSubKey opens read-only and gives null for a missing key, which callers treat as
			// absent.
			return create ? reg.m_hive.CreateSubKey(reg.Path) : reg.m_hive.OpenSubKey(reg.Path, false);
		}

		private static int createRegistryObject(System.String keyName, System.String subkey, int key)
        {
			RegObject reg = new RegObject();
			switch (key)
			{
				case Registry.HKCC: reg.m_hive = Microsoft.Win32.Registry.CurrentConfig; break;
				case Registry.HKCU: reg.m_hive = Microsoft.Win32.Registry.CurrentUser; break;
				case Registry.HKU: reg.m_hive = Microsoft.Win32.Registry.Users; break;
				// HKLM and every number not listed, including FILE_REGISTRY, select
				// HKEY_LOCAL_MACHINE.
				default: reg.m_hive = Microsoft.Win32.Registry.LocalMachine; break;
			}
			// subkey is a plain prefix, not a separate level. CompanyRegistry passes "Software\"
			// and "Crystal Decisions\10.0\Enterprise", which gives Software\Crystal
			// Decisions\10.0\Enterprise. A null subkey counts as empty.
			reg.m_path = (subkey == null ? "" : subkey) + keyName;
            return newHandle(reg);
        }
		private static void  destroy(int pObject, int type)
		{
			// Freeing only removes the table entry, and Hashtable.Remove ignores a handle that is
			// not in the table.
			lock (s_objects)
			{
				s_objects.Remove(pObject);
			}
		}		
		private static void  setSubSubKey(int pObject, System.String subSubKey)
		{
			regObject(pObject).m_subSubKey = subSubKey;
		}		
		private static void appendKey(int pObject, System.String subKey)
		{
			// Unlike setSubSubKey, this changes the stored path for good. For example,
			// ...\Enterprise plus CMSClusterMembers becomes ...\Enterprise\CMSClusterMembers.
			regObject(pObject).m_path += "\\" + subKey;
		}		
		private static bool keyExists(int pRegObj)
		{
			using (Microsoft.Win32.RegistryKey key = openKey(pRegObj, false))
			{
				return key != null;
			}
		}		
		private static System.String getKeyName(int pObject)
		{
			return regObject(pObject).Path;
		}		
		private static bool deleteValue(int pObject, System.String name)
		{
			// The key is opened writable because DeleteValue needs write access. A missing key or
			// value returns false instead of throwing.
			using (Microsoft.Win32.RegistryKey key = regObject(pObject).m_hive.OpenSubKey(regObject(pObject).Path, true))
			{
				bool deleted = key != null && key.GetValue(name) != null;
				if (deleted)
					key.DeleteValue(name);
				return deleted;
			}
		}		
		private static int enumValues(int pObject)
		{
			using (Microsoft.Win32.RegistryKey key = openKey(pObject, false))
			{
				// A missing key, or one with no values, gives REG_OBJ instead of a handle, and
				// Registry's iterator treats that as empty.
				if (key == null || key.ValueCount == 0)
					return Registry.REG_OBJ;
				ValueIter it = new ValueIter();
				it.m_reg = regObject(pObject);
				// The names are captured now, so values added later are not seen; the index starts
				// at the first name.
				it.m_names = key.GetValueNames();
				return newHandle(it);
			}
		}		
		private static bool getType(int pObject, System.String name, IntHolder type)
		{
			using (Microsoft.Win32.RegistryKey key = openKey(pObject, false))
			{
				bool got_type = key != null && key.GetValue(name) != null;
				if (got_type)
					type.set_Renamed(key.GetValueKind(name) == Microsoft.Win32.RegistryValueKind.DWord ? Registry.REG_DWORD : Registry.REG_SZ);
				return got_type;
			}
		}		
		private static System.String readValue(int pObject, System.String name)
		{
			using (Microsoft.Win32.RegistryKey key = openKey(pObject, false))
			{
				System.Object value_Renamed = key == null ? null : key.GetValue(name);
				// Any stored kind is turned into text through ToString. A missing key or value
				// gives null, which the overloads with a default replace.
				return value_Renamed == null ? null : value_Renamed.ToString();
			}
		}		
		private static System.String readValue(int pObject, System.String name, System.String defaultValue)
		{
			System.String value_Renamed = readValue(pObject, name);
			return value_Renamed == null ? defaultValue : value_Renamed;
		}		
		/// <summary>
		/// For example, a default of 5 comes back as "5" when the value is missing.
		/// </summary>
		private static System.String readValue(int pObject, System.String name, int defaultValue)
		{
			return readValue(pObject, name, defaultValue.ToString());
		}		
		private static bool writeValue(int pObject, System.String name, System.String value_Renamed)
		{
			// CreateSubKey builds the path if it is missing, so a write can create the key.
			// Failures surface as exceptions, not as false.
			using (Microsoft.Win32.RegistryKey key = openKey(pObject, true))
			{
				key.SetValue(name, value_Renamed, Microsoft.Win32.RegistryValueKind.String);
				return true;
			}
		}		
		private static bool writeValue(int pObject, System.String name, int value_Renamed)
		{
			using (Microsoft.Win32.RegistryKey key = openKey(pObject, true))
			{
				key.SetValue(name, value_Renamed, Microsoft.Win32.RegistryValueKind.DWord);
				return true;
			}
		}		
		private static ValueIter valueIter(int pValue)
		{
			lock (s_objects)
			{
				return (ValueIter) s_objects[pValue];
			}
		}
		private static bool nextValue(int pValue)
		{
			ValueIter it = valueIter(pValue);
			// Pre-increment: with three names, successive calls return true, true, false, and the
			// index ends at 3, where valueEmpty reports true.
			return ++it.m_index < it.m_names.Length;
		}		
		private static System.String valueGetName(int pValue)
		{
			ValueIter it = valueIter(pValue);
			return it.m_names[it.m_index];
		}		
		private static System.String valueGetValue(int pValue)
		{
			ValueIter it = valueIter(pValue);
			// The key is reopened for each value, so a value deleted after enumeration began reads
			// as null.
			using (Microsoft.Win32.RegistryKey key = it.m_reg.m_hive.OpenSubKey(it.m_reg.Path))
			{
				System.Object valueValue = key == null ? null : key.GetValue(it.m_names[it.m_index]);
				return valueValue == null ? null : valueValue.ToString();
			}
		}		
		private static bool valueEmpty(int pValue)
		{
			ValueIter it = valueIter(pValue);
			return it.m_index >= it.m_names.Length;
		}
	}
}
