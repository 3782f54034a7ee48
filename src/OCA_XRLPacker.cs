using System;
using System.IO;
using BusinessObjects.Enterprise.Lib.IO;
using BusinessObjects.Enterprise.Lib.Properties;
using BusinessObjects.Enterprise.Lib.Tracing;


namespace BusinessObjects.Enterprise.OcaFramework
{
	/// <summary> This one packs the target PropertyBag into an XRL.  </summary>
	public class XRLPacker : IStreamBagPacker, IBagPacker
	{
		public virtual IBagPacker NestedPacker
		{
			get
			{
            // Nested bags are written by this same packer into the URL-encoding writer. A nested
            // XRL therefore appears encoded inside the parent's value, typed as E_STRING.
            return this;
			}
			
		}

		/// <summary>
		/// Each property is written as Name=Value,Flags,DataType and
		/// properties are separated by '&amp;'.
		/// </summary>
		private const string XRL_PREFIX = "wireob01://";
		
		private static readonly ILogger LOG = BusinessObjects.Enterprise.Lib.Tracing.TraceManager.getLogger(typeof(XRLPacker).FullName);
		
        #region IBagPacker Members
        public virtual object pack(PropertyBag properties, int includeMask, int excludeMask, bool recursive, int clearMask, int setMask)
		{
			StringWriter w = new System.IO.StringWriter();
			packToStream(properties, includeMask, excludeMask, recursive, w, clearMask, setMask);
			return w.ToString();
		}

		public virtual void packToStream(PropertyBag properties, int includeMask, int excludeMask, bool recursive, TextWriter w, int clearMask, int setMask)
		{
			try
			{
				w.Write(XRL_PREFIX);
				
				// Build a XRL String for the Data
				URLEncodingWriter xrl = new URLEncodingWriter(w);
				
				bool first = true;
				
                foreach (Property prop in properties)
				{
                    if (FlagHelper.isPropertyExcluded(includeMask, excludeMask, prop.Flags))
                        continue;
                    
                    // Properties need to be separated their leading '&', except the first
					if (first == true)
					{
						first = false;
					}
					else
					{
						w.Write("&");
					}
					
					// Write out the property name
					w.Write(IDHelper.idToName(prop.ID));
					w.Write("=");
					
					// Write out the property value and work out its data-type
					int dataType = 0;
					if (prop.IsContainer)
					{
						// move down an extra level (for nested xrl's)
						// Peek with the IBagPacker so we can determine the type to write out.
						// For a 'non-recursive' pack we don't want to include 'excluded'
						// items IN the 'includes', when we recurse in - however in a
						// recursive pack, we'll keep everything - so include DEFAULT_MASK
						PropertyBag bag = (PropertyBag) prop.Value;
						IBagPacker packer = NestedPacker;
						int nestedIncludeMask = (recursive) ? includeMask : BusinessObjects.Enterprise.Lib.Properties.IBagPacker_Fields.DEFAULT_MASK;
						int nestedExcludeMask = (recursive) ? excludeMask : BusinessObjects.Enterprise.Lib.Properties.IBagPacker_Fields.DEFAULT_MASK;

						if (packer is IStreamBagPacker)
						{
							((IStreamBagPacker) packer).packToStream(bag, nestedIncludeMask, nestedExcludeMask, recursive, xrl, clearMask, setMask);
						}
						else
						{
							xrl.Write(packer.pack(bag, nestedIncludeMask, nestedExcludeMask, recursive, clearMask, setMask).ToString());
						}
						dataType = (int) DataType.E_STRING;
					}
					else
					{
						object value_Renamed = prop.Value;
						if (value_Renamed == null)
						{
							// A null value writes an empty value with type 0. XRLUnpacker's
							// default case reads that back as a null value.
							dataType = 0;
						}
						else if (value_Renamed is System.Int32)
						{
							dataType = (int) DataType.E_INTEGER;
							w.Write(value_Renamed.ToString());
						}
						else if (value_Renamed is System.Int64)
						{
							dataType = (int) DataType.E_LONG;
							w.Write(value_Renamed.ToString());
						}
						else if (value_Renamed is System.Boolean)
						{
							dataType = (int) DataType.E_BOOLEAN;
							// Booleans are written as '1' or '0'. XRLUnpacker reads any nonzero
							// number as true.
							w.Write(((bool) value_Renamed)?'1':'0');
						}
						else if (value_Renamed is System.Double)
						{
							dataType = (int) DataType.E_DOUBLE;
							// The invariant culture keeps the decimal separator as '.', never ','.
							// A ',' would shift the flags and type fields when the XRL is read
							// back.
							w.Write(((double) value_Renamed).ToString(System.Globalization.CultureInfo.InvariantCulture));
						}
						else if (value_Renamed is System.String)
						{
							dataType = (int) DataType.E_STRING;
							// Only strings and nested bags go through the URL encoder. The numeric
							// forms written raw here contain none of the separators '=', ',' or
							// '&'.
							xrl.Write((string) value_Renamed);
						}
						else if (value_Renamed is System.DateTime)
						{
							// store as double, store its special type as ((1 << 28) & flags) != 0
							dataType = (int) DataType.E_DOUBLE;
							double db = ((DateTime) value_Renamed).ToOADate();
							// A DateTime is written as its ToOADate double under E_DOUBLE. Only
							// the DATE_TIME bit in the property's flags lets XRLUnpacker restore
							// it.
							w.Write(db.ToString(System.Globalization.CultureInfo.InvariantCulture));
						}
					}
					
					// Done with the Value, write out the flags and datatype
					w.Write(',');
					w.Write(Convert.ToString(prop.Flags));
					w.Write(',');
					w.Write(Convert.ToString(dataType));
				}
			}
			catch (System.IO.IOException ex)
			{
				// The IOException is logged and swallowed, so the caller gets whatever was written
				// before the failure.
				LOG.error("packToStream(): this shouldn't happen", ex);
			}
		}

		public virtual void packToStream(PropertyBag properties, int includeMask, int excludeMask, bool recursive, TextWriter w)
		{
			packToStream(properties, includeMask, excludeMask, recursive, w, IBagPacker_Fields.DEFAULT_MASK, IBagPacker_Fields.DEFAULT_MASK);
		}
		
		// Simple overloaded version for Recursive/NonRecursive - calling the default signature above
		public virtual object pack(PropertyBag properties, int includeMask, int excludeMask, bool recursive)
		{
			return pack(properties, includeMask, excludeMask, recursive, IBagPacker_Fields.DEFAULT_MASK, IBagPacker_Fields.DEFAULT_MASK);
		}
        #endregion
	}
}
