using System;
using System.Reflection;

namespace BusinessObjects.Enterprise.Lib.Misc
{
	/// <summary>
	/// Rough memory estimates from fixed sizes: 4 bytes per reference, 2 per char, with no object
	/// header or alignment, so results suit comparison rather than exact runtime size.
	/// </summary>
	public class SizeOf
	{
		private const int SZ_REF = 4;
		public const int SZ_BOOL = 1;
		public const int SZ_BYTE = 1;
		public const int SZ_CHAR = 2;
		public const int SZ_SHORT = 2;
		public const int SZ_INT = 4;
		public const int SZ_LONG = 8;
		public const int SZ_FLOAT = 4;
		public const int SZ_DOUBLE = 8;
		
		/// <summary> Return the size of given primitive parameter. </summary>
		public static int sizeof_Renamed(bool b)
		{
			return SZ_BOOL;
		}
		
		/// <summary> Return the size of given primitive parameter. </summary>
		public static int sizeof_Renamed(byte b)
		{
			return SZ_BYTE;
		}
		
		/// <summary> Return the size of given primitive parameter. </summary>
		public static int sizeof_Renamed(char c)
		{
			return SZ_CHAR;
		}
		
		/// <summary> Return the size of given primitive parameter. </summary>
		public static int sizeof_Renamed(short s)
		{
			return SZ_SHORT;
		}
		
		/// <summary> Return the size of given primitive parameter. </summary>
		public static int sizeof_Renamed(int i)
		{
			return SZ_INT;
		}
		
		/// <summary> Return the size of given primitive parameter. </summary>
		public static int sizeof_Renamed(long l)
		{
			return SZ_LONG;
		}
		
		/// <summary> Return the size of given primitive parameter. </summary>
		public static int sizeof_Renamed(float f)
		{
			return SZ_FLOAT;
		}
		
		/// <summary> Return the size of given primitive parameter. </summary>
		public static int sizeof_Renamed(double d)
		{
			return SZ_DOUBLE;
		}
		
		/// <summary> Return the size of given String parameter. </summary>
		public static int sizeof_Renamed(System.String s)
		{
			// Counts characters only, e.g. "abc" gives 6.
			return 2 * (s.Length);
		}
		
		/// <summary> Return the size of given arbitrary object. </summary>
		public static int sizeof_Renamed(System.Object obj)
		{
			// Null counts as 0; arrays are measured per element, other objects by instance fields
			// along the base-type chain.
			if (obj == null)
				return 0;
			
			System.Type c = obj.GetType();
			if (c.IsArray)
				return size_arr(obj, c);
			else
				return size_inst(c);
		}
		
		/// <summary> Return the size of given class's instance or array. </summary>
		public static int sizeof_Renamed(System.Type c)
		{
			// Uses GetFields with no flags, so only public fields are seen here, unlike size_inst.
			System.Reflection.FieldInfo[] flds = c.GetFields();
			int size = 0;
			
			for (int i = 0; i < flds.Length; i++)
			{
				
				System.Reflection.FieldInfo fld = flds[i];
				// Static fields are skipped for classes but still counted for interfaces.
				if (!c.IsInterface && fld.IsStatic)
					continue ;
				size += size_prim(fld.FieldType);
			}
			
			if (c.BaseType != null)
			{
				size += sizeof_Renamed(c.BaseType);
			}
			
			System.Type[] interfaces = c.GetInterfaces();
			
			for (int i = 0; i < interfaces.Length; i++)
			{
				size += sizeof_Renamed(interfaces[i]);
			}
			return size;
		}
		
		/// <summary> Return the inst size of given class (DEBUG: use it only on class type, NOT interface type). </summary>
		private static int size_inst(System.Type c)
		{
			// DeclaredOnly stops each level's fields from being counted again when the recursion
			// reaches the base type.
			System.Reflection.FieldInfo[] flds = c.GetFields(BindingFlags.DeclaredOnly /*declared in current class only*/ | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance /*NOT Static members*/);
			int size = 0;
			
			for (int i = 0; i < flds.Length; i++)
			{
				
				System.Reflection.FieldInfo fld = flds[i];
				if (!c.IsInterface && fld.IsStatic)
					continue ;
				size += size_prim(fld.FieldType);
			}
			
			if (c.BaseType != null)
			{
				size += size_inst(c.BaseType);
			}
			
			System.Type[] interfaces = c.GetInterfaces();
			
			for (int i = 0; i < interfaces.Length; i++)
			{
				size += size_inst(interfaces[i]);
			}
			return size;
		}
		
		/// <summary> Return the size of given primitive type. </summary>
		private static int size_prim(System.Type t)
		{
			int size;
			
			// Exact type match only: enums, decimal, unsigned types, IntPtr and structs all fall
			// through to the 4-byte reference size.
			if (t == System.Type.GetType("System.Boolean"))
				size = SZ_BOOL;
			else if (t == System.Type.GetType("System.Byte"))
				size = SZ_BYTE;
			else if (t == System.Type.GetType("System.Char"))
				size = SZ_CHAR;
			else if (t == System.Type.GetType("System.Int16"))
				size = SZ_SHORT;
			else if (t == System.Type.GetType("System.Int32"))
				size = SZ_INT;
			else if (t == System.Type.GetType("System.Int64"))
				size = SZ_LONG;
			else if (t == System.Type.GetType("System.Single"))
				size = SZ_FLOAT;
			else if (t == System.Type.GetType("System.Double"))
				size = SZ_DOUBLE;
			else if (t == System.Type.GetType("System.Void"))
				size = 0;
			else
				size = SZ_REF;
			
			return size;
		}
		
		/// <summary> Return the size of given array (DEBUG: use it only on array type, NOT otherwise). </summary>
		private static int size_arr(System.Object obj, System.Type c)
		{
			// testing was done using profiler and with this algorithm and memory allocation,  
			// memory difference on startup is 600 K vs 2 Meg. if we use sizeof_Renamed method
			// the former seems to be a truer indication of the actual memory size.
			
			System.Type t = c.GetElementType();
			int length = ((System.Array) obj).Length;
			int size;
			
			// Primitive arrays cost length times element size, e.g. int[10] gives 40.
			if (t.IsPrimitive)
			{
				size = length * size_prim(t);
			}
			else
			{
				size = 0;
				
				// Other arrays cost 4 bytes per slot; only nested arrays are measured further, so
				// any other element adds just its reference.
				for (int i = 0; i < length; i++)
				{
					size += SZ_REF;
					
					System.Object elem = ((System.Array) obj).GetValue(i);
					if (elem == null)
						continue ;
					
					System.Type tmpType = elem.GetType();
					if (!tmpType.IsArray)
					{
						continue ;
					}
					
					size += size_arr(elem, tmpType);
				}
			}
			return size;
		}
	}
}
