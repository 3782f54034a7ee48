/*
 * Estimates the in-memory size in bytes of wire objects and their properties. Each estimate starts
 * from a fixed base size per type, computed once in the static constructor through SizeOf, and
 * adds the sizes of the variable-length members. The info_wire_ob overload walks its three arrays
 * and sizes each element with the property overload, while the info_wire_ob3 overload hands whole
 * arrays to SizeOf. The property overload adds a fixed width chosen by the value's type kind, or
 * the string's size for string kinds.
 */
namespace BusinessObjects.Enterprise.Infostore.Internal
{
	
    using SizeOf = BusinessObjects.Enterprise.Lib.Misc.SizeOf;
	
	using info_wire_ob = BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.info_wire_ob;
	using info_wire_ob3 = BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.info_wire_ob3;
    using property = BusinessObjects.Enterprise.OcaFramework.Oca.property;
    using TCKind = BusinessObjects.ThirdParty.OMG.CORBA.TCKind;

	internal class OCASizeOf
	{
		/// <summary>
		/// Base sizes per type, set by the static constructor before any sizing method can run;
		/// each method adds its variable parts on top of one of these.
		/// </summary>
		internal static readonly long INFOWIREOB_SIZE;
		internal static readonly long INFOWIREOB3_SIZE;
		internal static readonly long PROPERTY_SIZE;

		// Here we manually compute the size of the deserialized object.
		// Notice we don't need to consider parent class' non-hidden member functions 
		// because they will be initiated automatically
		
		// info_wire_ob members:
		// id
		// name
		// propBag => we need to traverse all members later
		// scheduleInfo
		// processingInfo
		public static long sizeof_Renamed(info_wire_ob wireob)
		{
			long totalsize = INFOWIREOB_SIZE + SizeOf.sizeof_Renamed(wireob.name);
			
			int i;
			// Every element of the three arrays is a property sized by the overload below, so the
			// total covers each property's name and value; a null array would throw
			// NullReferenceException at its Length check.
			for (i = 0; i < wireob.propBag.Length; i++)
			{
				totalsize += sizeof_Renamed(wireob.propBag[i]);
			}
			
			for (i = 0; i < wireob.scheduleInfo.Length; i++)
			{
				totalsize += sizeof_Renamed(wireob.scheduleInfo[i]);
			}
			
			for (i = 0; i < wireob.processingInfo.Length; i++)
			{
				totalsize += sizeof_Renamed(wireob.processingInfo[i]);
			}
			
			return totalsize;
		}
		
		// id
		// name
		// propBag
		// scheduleInfo
		// processingInfo
		// rootID
		// hierViewID
		// startKey
		// stopKey
		// levelType
		// depth
		// width
		// ancestorID
		public static long sizeof_Renamed(info_wire_ob3 wireob)
		{
			long totalsize = INFOWIREOB3_SIZE + SizeOf.sizeof_Renamed(wireob.name);
			totalsize += SizeOf.sizeof_Renamed(wireob.propBag);
			totalsize += SizeOf.sizeof_Renamed(wireob.scheduleInfo);
			totalsize += SizeOf.sizeof_Renamed(wireob.processingInfo);
			
			return totalsize;
		}
		
		// property members:
		// name 
		// value
        public static long sizeof_Renamed(property prop)
        {
            long totalsize = PROPERTY_SIZE + SizeOf.sizeof_Renamed(prop.name);
            // Fixed-width kinds add the value's byte width, for example 8 for a double and 4 for
            // either float or long. Kinds not listed add nothing beyond the base and name sizes.
            switch (prop.value_Renamed.type().kind().value_Renamed())
            {

                case TCKind._tk_boolean:
                    totalsize++;
                    break;
                case TCKind._tk_char:
                    totalsize += 2;
                    break;
                case TCKind._tk_double:
                    totalsize += 8;
                    break;
                case TCKind._tk_float:
                case TCKind._tk_long:
                    totalsize += 4;
                    break;
                case TCKind._tk_longlong:
                    totalsize += 8;
                    break;
                case TCKind._tk_short:
                    totalsize += 2;
                    break;
                case TCKind._tk_string:
                    // String values are sized by SizeOf the same way as the property name.
                    totalsize += SizeOf.sizeof_Renamed(prop.value_Renamed.extract_string());
                    break;
                case TCKind._tk_wstring:
                    totalsize += SizeOf.sizeof_Renamed(prop.value_Renamed.extract_wstring());
                    break;
            }

            return totalsize;
        }

		/// <summary>
		/// Runs once, before the first use of the class, so all three base sizes are ready before
		/// any sizeof_Renamed call.
		/// </summary>
		static OCASizeOf()
		{
            INFOWIREOB_SIZE = SizeOf.sizeof_Renamed(typeof(info_wire_ob));
			INFOWIREOB3_SIZE = SizeOf.sizeof_Renamed(typeof(info_wire_ob3));
			PROPERTY_SIZE = SizeOf.sizeof_Renamed(typeof(property));
			INFOWIREOB_SIZE = SizeOf.sizeof_Renamed(typeof(info_wire_ob));
			PROPERTY_SIZE = SizeOf.sizeof_Renamed(typeof(property));
		}
	}
}
