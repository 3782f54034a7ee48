using System;

using BusinessObjects.Enterprise.Lib.Properties;
using BusinessObjects.Enterprise.OcaFramework;

namespace BusinessObjects.Enterprise.Ras21.Serialization.WireOb 
{
    /// <summary> Design note: Wire object model serializes itself as a polymorphic array
    /// property.
    /// </summary>
    class WireObServerSerializer : ObjectSerializer
    {
        // name of the class id property in the wire protocol
        public const String CLASS_ID_NAME = "CLSID";

        private readonly PropertyBag m_propertyBag = new PropertyBag();

        public WireObServerSerializer(IServerSerializerFactory i_factory) 
            : base(i_factory) 
        {
        }

        /// <summary>
        /// retrieve serialized string for this object
        /// </summary>
        public override String SerializedString
        {
            get
            {       
                IBagPacker packer = new WireOb3Packer();

                // Packs the bag on every read, so the result includes every property set up to
                // that point.
                return (String) packer.pack( m_propertyBag, 0, 0, false );
            }
        }

        /// <summary>
        /// pokes the class name
        /// </summary>
        public override String ObjectName
        {
            set
            {
                // The class name shares the bag with ordinary properties, so a property named
                // "CLSID" would replace it.
                m_propertyBag.SetProperty(CLASS_ID_NAME, value );
            }
        }
        
        /// <summary>
        /// </summary>
        public override void setBoolean(String i_sName, bool i_bValue) 
        {
            m_propertyBag.SetProperty(i_sName, i_bValue);
        }

        /// <summary>
        /// </summary>
        public override void setInteger(String i_sName, int i_nValue) 
        {
            m_propertyBag.SetProperty(i_sName, i_nValue);
        }

        /// <summary>
        /// </summary>
        public override void setString(String i_sName, String i_sValue) 
        {
            // Null is stored as "", so a deserializer reads back an empty string, never null.
            m_propertyBag.SetProperty(i_sName,
                (i_sValue == null ? "" : i_sValue));
        }
    }

}
