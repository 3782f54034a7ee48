/*
 * Serializes a request to build a new document from a universe. The request goes out as a newDoc
 * element that carries the CUID, the title and the two flags as attributes, with one resultObject
 * child per result name and one filterObject child per filter, each filter holding a filterValue
 * child per value. Command.toXML places this element inside the cmd/param wrapper. Callers fill
 * the public fields before serializing. The command is only ever written: reading it back is not
 * supported.
 */
using System;
using System.Collections;
using System.Xml;

namespace BusinessObjects.Enterprise.Search
{
	/// <summary>
	/// CreateDocumentCommand.
	/// </summary>
	public class CreateDocumentCommand : Command
	{
		// method id
        public static System.Int32 id = CommandFactory.createDocument;
		
		/// <summary>
		/// Written unchanged as the cuid attribute of newDoc.
		/// </summary>
		public System.String m_cuid;
		
		public System.String m_title;
		
		/// <summary>
		/// Written as the literal text "true" or "false" in the autorun attribute; autodrill below
		/// is written the same way.
		/// </summary>
		public bool m_autorun;
		
		public bool m_autodrill;
        /// <summary>
        /// Each entry must be a string, because argsToXml casts every element to String when it
        /// writes the resultObject value.
        /// </summary>
        public System.Collections.ArrayList m_resultObjects = System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList(10));
		
        /// <summary>List of filters </summary>
        public System.Collections.ArrayList m_filterObjects = System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList(10));

        /// <summary>List of filter values </summary>
        public System.Collections.ArrayList m_filterValuesObjects = System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList(10));

		/// <summary> return command id
		/// 
		/// </summary>
		protected internal override int getId()
		{
            // Returns CommandFactory.createDocument (2), which Command.toXML writes as the id
            // attribute of the cmd element.
            return id;
		}
		
		protected internal override void  argsToXml(XmlTextWriter serializer)
		{
			// write newDoc
            serializer.WriteStartElement("newDoc", "");
			
			// write universe CUID
			serializer.WriteAttributeString("cuid", "", System.Convert.ToString(m_cuid));
			
			// write document title
			serializer.WriteAttributeString("title", "", System.Convert.ToString(m_title));
			
			// write autorun flag
            serializer.WriteAttributeString("autorun", "", (m_autorun ? "true" : "false"));
			
			// write autodrill flag
            serializer.WriteAttributeString("autodrill", "", (m_autodrill ? "true" : "false"));

            System.Collections.IEnumerator it;

            it = m_resultObjects.GetEnumerator();
            while (it.MoveNext())
            {
                System.String resultObjectName = (System.String)(it.Current);

                // write newDoc resultObjets
				serializer.WriteStartElement("resultObject", "");
				
				// write value
				serializer.WriteAttributeString("value", "", resultObjectName);

				// close resultObject element
				serializer.WriteEndElement();
			}
			
			
            // Filter names and value arrays are kept in two parallel lists and are paired by
            // position.
            System.Collections.IEnumerator itFilterObject = m_filterObjects.GetEnumerator();
            System.Collections.IEnumerator itFilterValues = m_filterValuesObjects.GetEnumerator();
			
			// The loop stops as soon as either list runs out. For example, three filter names with
			// two value arrays write only the first two filterObject elements.
			while (itFilterObject.MoveNext() && itFilterValues.MoveNext())
            {
                System.String filterObjectName = (System.String)(itFilterObject.Current);

                // write newDoc filterObjects
				serializer.WriteStartElement("filterObject", "");
				
				// write value
				serializer.WriteAttributeString("value", "", filterObjectName);

                // Each entry must be a String[]. An empty array still writes its filterObject, but
                // with no filterValue children.
                System.String[] filterValues = (System.String[])(itFilterValues.Current);

                // write filter values
                for (int fv = 0; fv < filterValues.Length; fv++)
                {
                    // write newDoc filterValue element
                    serializer.WriteStartElement("filterValue", "");

                    // write filter value
                    serializer.WriteAttributeString("value", "", filterValues[fv]);

                    // close filterValue element
                    serializer.WriteEndElement();
                }


				// close filterObject element
				serializer.WriteEndElement();
			}

			// close newDoc element
			serializer.WriteEndElement();
		}
		
		protected internal override void  parseXmlArgs(XmlTextReader parser)
		{
			// Deserializing this command is not supported, so any attempt to parse it throws.
			throw new System.NotSupportedException();
		}
	}
}
