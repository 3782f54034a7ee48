using System;
using System.Collections;
using BusinessObjects.Enterprise.Lib.Properties;
using BusinessObjects.Enterprise.Lib.Tracing;
using Oca = BusinessObjects.Enterprise.OcaFramework.Oca;

namespace BusinessObjects.Enterprise.OcaFramework
{
	/// <summary>
	/// Summary description for WirePacker
	/// </summary>
    public class WirePacker : IBagPacker
	{
		public virtual IBagPacker NestedPacker
		{
			get
			{
                // Each read creates a new packer. Nested bags are packed in the Ob3 form, not as
                // another property array.
                return new WireOb3Packer();
			}
			
		}
		
		/// <summary> 
        /// Packs a Property bag into an object (Any) which can be sent to the
        /// backend successfully.
        /// </summary>
        /// <param name="includeMask"> the flag to include</param>
        /// <param name="excludeMask"> the flag to exclude</param>
        /// <param name="recursive"> whether or not to recurse down through nested property bags</param>
        /// <param name="clearMask"> flags that are to be cleared as we pack. All properties
        ///             that are packed will have these flags cleared. </param>
        /// <param name="setMask"> flags that are to be set as we pack. All properties
        ///             that are packed will have these flags set. This includes nested properties </param>
        #region IBagPacker Members
        public virtual object pack(PropertyBag properties, int includeMask, int excludeMask, bool recursive, int clearMask, int setMask)
		{
			// The capacity is only an upper bound, because excluded properties are skipped.
			ArrayList list = new ArrayList(properties.Count);
            foreach (Property prop in properties)
			{
                int rawFlags = prop.getFlags();
                
                if (FlagHelper.isPropertyExcluded(includeMask, excludeMask, rawFlags))
                    continue;
                
                // Get the value of the looped item.
				Object value_Renamed = null;
                if (prop.IsContainer)
				{
					IBagPacker packer = NestedPacker;
					PropertyBag bag = (PropertyBag) prop.Value;
					// When recursive is false, nested bags are packed with DEFAULT_MASK instead of
					// the caller's masks. clearMask and setMask are passed down either way.
					int nestedIncludeMask = (recursive)?includeMask:IBagPacker_Fields.DEFAULT_MASK;
					int nestedExcludeMask = (recursive)?excludeMask:IBagPacker_Fields.DEFAULT_MASK;

					value_Renamed = packer.pack(bag, nestedIncludeMask, nestedExcludeMask, recursive, clearMask, setMask);
				}
				else
				{
					value_Renamed = prop.Value;
				}
                
                // Build an 'Any' and insert the value of the bag. 
                BusinessObjects.ThirdParty.OMG.CORBA.Any any = s_orb.create_any();

                // Note: The NestedPacker will PRE-PROCESS the type into a string
                //       It will not allow a container to propogate down
                if (value_Renamed == null)
                {
                    // Not setting anything
                }
                else if (value_Renamed is System.Int16)
				{
					Int16 int16Value = (Int16) value_Renamed;
					any.insert_short(int16Value);
				}
                else if (value_Renamed is System.Int32)
				{
					Int32 int32Value = (Int32) value_Renamed;
					any.insert_long(int32Value);
				}
                else if (value_Renamed is System.Int64)
				{
					Int64 int64Value = (Int64) value_Renamed;
					any.insert_longlong(int64Value);
				}
                else if (value_Renamed is System.Enum)
                {
                    // Enums are sent as 32-bit longs. Convert.ToInt32 throws OverflowException for
                    // an enum value outside the Int32 range.
                    any.insert_long(Convert.ToInt32(value_Renamed));
                }
                else if (value_Renamed is System.Boolean)
				{
					bool boolValue = (bool) value_Renamed;
					any.insert_boolean(boolValue);
				}
                else if (value_Renamed is System.Double)
				{
					double dblValue = (double) value_Renamed;
					any.insert_double(dblValue);
				}
                else if (value_Renamed is System.String)
                {
                    string strValue = (string) value_Renamed;
                    any.insert_wstring(strValue);
                }
                else if (value_Renamed is System.DateTime)
				{
				    // A DateTime goes on the wire as the plain double from ToOADate. WireUnpacker
				    // only turns it back into a DateTime when the DATE_TIME flag bit is set, so
				    // the property's flags must carry that bit.
				    double dblValue = ((DateTime) value_Renamed).ToOADate();
					any.insert_double(dblValue);
				}
				else
				{
					// setting to null
					LOG.assertLog(false, "unexpected datatype");
				}

                // Step 0: Clear any flag bits, then set the new set of bits
                rawFlags &= ~(clearMask);
                // The clear runs before the set, so a bit in both masks ends up set. Example:
                // flags 0110, clear 0100, set 0100 gives 0110.
                rawFlags |= setMask;
                
                // Step 1: Build an OCA-Lib property using the ID from the property bag and
                Oca.property corbaProp = new Oca.property(IDHelper.idToName(prop.ID), any, rawFlags);
				
				// Step 2: add the built OCA-lib property
				list.Add(corbaProp);
			}
			// This always returns an Oca.property[], which is the type WireUnpacker.initialize
			// expects. The array is empty when the bag is empty or every property is excluded.
			return list.ToArray(typeof(Oca.property));
		}
		
		// Simple overloaded version for Recursive/NonRecursive - calling the default signature above
        public virtual object pack(BusinessObjects.Enterprise.Lib.Properties.PropertyBag properties, int includeMask, int excludeMask, bool recursive)
		{
			// Passes DEFAULT_MASK as both the clear mask and the set mask.
			return pack(properties, includeMask, excludeMask, recursive, IBagPacker_Fields.DEFAULT_MASK, IBagPacker_Fields.DEFAULT_MASK);
		}
        #endregion
	    
        private static readonly ILogger LOG = BusinessObjects.Enterprise.Lib.Tracing.TraceManager.getLogger(typeof(WirePacker).FullName);
        private static readonly BusinessObjects.ThirdParty.OMG.CORBA.ORB s_orb = ServiceMgrFactory.ServiceMgr.ORB;
	}
}
