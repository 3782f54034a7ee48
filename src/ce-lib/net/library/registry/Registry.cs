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
				System.String tempRegistry = m_driver.doGetKeyName();
				return tempRegistry;
			}
		}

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
			bool del = m_driver.doDeleteValue(name);
			return del;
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
			bool gotType = m_driver.doGetType(name, type);
			return gotType;
		}
		
		virtual public bool keyExists()
		{
			bool really_exists = m_driver.doKeyExists();
			return really_exists;
		}
		
		virtual public System.String readValue(System.String name)
		{
			System.String retVal = m_driver.doReadValue(name);
			return retVal;
		}
		
		virtual public System.String readValue(System.String name, int defaultValue)
		{
			System.String retVal = m_driver.doReadValue(name, defaultValue);
			return retVal;
		}
		
		virtual public System.String readValue(System.String name, System.String defaultValue)
		{
			System.String retVal = m_driver.doReadValue(name, defaultValue);
			return retVal;
		}
		
		virtual public System.Collections.IEnumerator values()
		{
			ValueIterator it = new ValueIterator(this, m_driver.doEnumValues());
			return it;
		}
		
		virtual public bool writeValue(System.String name, int value_Renamed)
		{
			bool written = m_driver.doWriteValue(name, value_Renamed);
			return written;
		}
		
		virtual public bool writeValue(System.String name, System.String value_Renamed)
		{
			bool written = m_driver.doWriteValue(name, value_Renamed);
			return written;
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
					int tempHandle = m_handle;
					return tempHandle;
				}
				
			}
			virtual public int Index
			{
				get
				{
					int tempIndex = m_index;
					return tempIndex;
				}
				
				set
				{
					m_index = value;
				}
				
			}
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
					Registry tempEnclosing_Instance = enclosingInstance;
					return tempEnclosing_Instance;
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
			
			~ValueIterator()
			{
				Enclosing_Instance.m_driver.doDestroyValueIterator(m_handle, VALUE);
			}
			
			virtual public bool MoveNext()
			{
				bool tempMoveNext = m_hasNext;
				return tempMoveNext;
			}
			
			public void  remove()
			{
			}
		}
		
		public class Pair
		{
			virtual public System.String Key
			{
				get
				{
					System.String tempKey = m_key;
					return tempKey;
				}
				
			}
			virtual public System.String Value
			{
				get
				{
					System.String tempValue = m_value;
					return tempValue;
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
		public const int REG_SZ = 1;
		public const int REG_DWORD = 4;
		public const int HKCC = 0;
		public const int HKCU = 1;
		public const int HKLM = 2;
		public const int HKU = 3;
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
