/*
 * Registry is a thin wrapper over its own RegistryDotNetDriver. Each public method forwards to a
 * do* call on that driver, and the driver holds an integer handle for the key's hive and path.
 * Subclasses build the path through the constructors and appendKey before values are read or
 * written. values() wraps the driver's enumeration handle in a ValueIterator that yields Pair
 * objects. destroy() and the finalizer both release the handle, and the driver clears it after the
 * first release, so calling both is harmless.
 */
using System;
using System.Collections;

using BusinessObjects.Enterprise.Lib.Holder;

namespace BusinessObjects.Enterprise.Lib.registry
{
	public class Registry
	{
		virtual public System.String KeyName
		{
			get
			{
				return m_driver.doGetKeyName();
			}
		}

		/// <summary>
		/// Write-only. The text is added after the current path for every later read, write and
		/// KeyName, but the path itself is not changed. Setting null drops it again.
		/// </summary>
		virtual public System.String SubSubKey
		{
			set
			{
				m_driver.doSetSubSubKey(value);
			}
		}
			
		public Registry(System.String keyName, System.String subkey, int key)
		{
			m_driver = new RegistryDotNetDriver();
			m_driver.doCreateRegistryObject(keyName, subkey, key);
		}

		public Registry(System.String keyName, System.String subkey, int key, int registryType)
		{
			m_driver = new RegistryDotNetDriver();
			m_driver.doCreateRegistryObject(keyName, subkey, key);
		}
		
		virtual public void  appendKey(System.String subKey)
		{
			m_driver.doAppendKey(subKey);
		}
		
		virtual public bool deleteValue(System.String name)
		{
			return m_driver.doDeleteValue(name);
		}
		
		virtual public void  destroy()
		{
			m_driver.doDestroy(REG_OBJ);
		}
		
		~Registry()
		{
			m_driver.doDestroy(REG_OBJ);
		}
		
		virtual public bool getType(System.String name, IntHolder type)
		{
			return m_driver.doGetType(name, type);
		}
		
		virtual public bool keyExists()
		{
			return m_driver.doKeyExists();
		}
		
		virtual public System.String readValue(System.String name)
		{
			return m_driver.doReadValue(name);
		}
		
		virtual public System.String readValue(System.String name, int defaultValue)
		{
			return m_driver.doReadValue(name, defaultValue);
		}
		
		virtual public System.String readValue(System.String name, System.String defaultValue)
		{
			return m_driver.doReadValue(name, defaultValue);
		}
		
		/// <summary>
		/// An enumerator is returned even for a missing or empty key; its handle is then REG_OBJ
		/// and MoveNext is false from the start.
		/// </summary>
		virtual public System.Collections.IEnumerator values()
		{
			return new ValueIterator(this, m_driver.doEnumValues());
		}
		
		virtual public bool writeValue(System.String name, int value_Renamed)
		{
			return m_driver.doWriteValue(name, value_Renamed);
		}
		
		virtual public bool writeValue(System.String name, System.String value_Renamed)
		{
			return m_driver.doWriteValue(name, value_Renamed);
		}

		internal class ValueIterator : System.Collections.IEnumerator
		{
			private void  InitBlock(Registry enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}

			public void Reset() {
			}

			virtual public int Handle
			{
				get
				{
					return m_handle;
				}
				
			}
			virtual public int Index
			{
				get
				{
					return m_index;
				}
				
				set
				{
					m_index = value;
				}
				
			}
			/// <summary>
			/// Each read of Current returns the value at the iterator's position and then advances.
			/// Read it exactly once per MoveNext, because MoveNext only reports whether a value
			/// remains and never moves.
			/// </summary>
			virtual public System.Object Current
			{
				get
				{
					if (m_hasNext)
					{
						Pair p = new Pair(Enclosing_Instance.m_driver.doValueGetName(this), Enclosing_Instance.m_driver.doValueGetValue(this));
						m_hasNext = m_handle != REG_OBJ && Enclosing_Instance.m_driver.doNextValue(this);
						return p;
					}
					else
					{
						return (null);
					}
				}
				
			}

			public Registry Enclosing_Instance
			{
				get	
				{
					return enclosingInstance;
				}
			}

			private Registry enclosingInstance;
			private int m_index = 0;
			private int m_handle;
			private bool m_hasNext;
			
			public ValueIterator(Registry enclosingInstance, int h)
			{
				InitBlock(enclosingInstance);
				m_handle = h;
				m_hasNext = !(m_handle == REG_OBJ);
			}
			
			/// <summary>
			/// Frees the driver's table entry for this enumeration; the driver skips a zero handle.
			/// </summary>
			~ValueIterator()
			{
				Enclosing_Instance.m_driver.doDestroyValueIterator(m_handle, VALUE);
			}
			
			virtual public bool MoveNext()
			{
				return m_hasNext;
			}
			
			public void  remove()
			{
			}
		}
		
		/// <summary>
		/// Holds the name and the value text of one registry value, as built by
		/// ValueIterator.Current.
		/// </summary>
		public class Pair
		{
			virtual public System.String Key
			{
				get
				{
					return m_key;
				}
				
			}
			virtual public System.String Value
			{
				get
				{
					return m_value;
				}
				
			}
			private System.String m_key;
			private System.String m_value;
			
			internal Pair(System.String key, System.String value_Renamed)
			{
				m_key = key;
				m_value = value_Renamed;
			}
		}
		/// <summary>
		/// REG_SZ and REG_DWORD are the codes getType reports. HKCC to HKU choose the hive, and the
		/// driver maps any other number to HKEY_LOCAL_MACHINE.
		/// </summary>
		public const int REG_SZ = 1;
		public const int REG_DWORD = 4;
		public const int HKCC = 0;
		public const int HKCU = 1;
		public const int HKLM = 2;
		public const int HKU = 3;
		/// <summary>
		/// REG_OBJ doubles as the empty handle: the driver never issues 0, so 0 means no object or
		/// an empty enumeration.
		/// </summary>
		public const int REG_OBJ = 0;
		public const int VALUE = 1;
		public const int KEY = 2;
		
		/// <summary> Identifies a Windows Registry driver.</summary>
		public const int WINDOWS_REGISTRY = 1;
		
		/// <summary> Identifies a File Registry driver.</summary>
		public const int FILE_REGISTRY = 2;
		
		public static System.String REGISTRYFILESROOT; 
		static Registry()
		{
			REGISTRYFILESROOT = "/Need to specify this/";
		}
		
		private RegistryDriver m_driver; // Registry Driver Object
	}
}
