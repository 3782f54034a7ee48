/*
 * Carries a search request: the query text, the output format, the paging range, a list of
 * category names and a list of property/value qualifiers. argsToXml writes queryString, format,
 * range, categories and qualifiers in that order, and the two list elements carry a size
 * attribute. parseXmlArgs reads the same elements back in the same order. It moves the reader only
 * forward, so it needs the elements in the sequence they were written. The size attributes, not
 * the number of children, decide how many entries are read.
 */
using System;
using System.Xml;
using Property = BusinessObjects.Enterprise.Lib.Properties.Property;
using PropertyBag = BusinessObjects.Enterprise.Lib.Properties.PropertyBag;
using PropertyIds = BusinessObjects.Enterprise.Properties.Internal.PropertyIds;
using IInfoObjects = BusinessObjects.Enterprise.Infostore.IInfoObjects;
using AbstractInfoObjects = BusinessObjects.Enterprise.Infostore.Internal.AbstractInfoObjects;
using IPersistInfoObject = BusinessObjects.Enterprise.Infostore.Internal.IPersistInfoObject;
using IPluginMgr = BusinessObjects.Enterprise.Plugin.IPluginMgr;
using ISecuritySession = BusinessObjects.Enterprise.Security.Internal.ISecuritySession;
using InfoObject = BusinessObjects.Enterprise.Infostore.Internal.InfoObject;
using IInfoObject = BusinessObjects.Enterprise.Infostore.IInfoObject;
using IPluginInfo = BusinessObjects.Enterprise.Plugin.IPluginInfo;
using info_wire_ob3 = BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.info_wire_ob3;

namespace BusinessObjects.Enterprise.Search
{
    public class ExecuteSearchCommand : Command
    {
        public static System.Int32 id = CommandFactory.executeSearch;
		
        public System.String queryString;
        public System.String format;
        public System.String[] categories;

        public System.Collections.ICollection qualifiers;

        /// <summary>
        /// begin and page default to 0; pageSize and pageFactor default to -1 unless the caller
        /// sets them, and all four are written as given.
        /// </summary>
        public System.Int32 begin = 0;
		
        public System.Int32 page = 0;
		
        public System.Int32 pageSize = - 1;
		
        public System.Single pageFactor = - 1f;
		
        /// <summary>
        /// Defaults to 5, the same as the MaxInstances default in SearchOptions.
        /// </summary>
        public System.Int32 maxInstances = 5;

        /// <summary> By obtaining the search command from the factory and not directly the query will not run on the server. </summary>
		/// <seealso cref="CommandFactory">
		/// </seealso>
		protected internal ExecuteSearchCommand()
		{
            // Starting with an empty array and an empty list means argsToXml can read Length and
            // Count with no null checks. parseXmlArgs also relies on qualifiers being an ArrayList
            // when it casts it.
            categories = new System.String[0];
            qualifiers = new System.Collections.ArrayList();
        }

		protected internal override void  argsToXml(XmlTextWriter serializer)
		{
			// write queryString
            serializer.WriteStartElement("queryString", "");
			
			// write value
			serializer.WriteAttributeString("value", "", queryString);

			// close element
			serializer.WriteEndElement();
			
			
			// write format
            serializer.WriteStartElement("format", "");
			
			// write value
			serializer.WriteAttributeString("value", "", format);

			// close
			serializer.WriteEndElement();
			
			
			// write range
            serializer.WriteStartElement("range", "");
			
			// write begin
			serializer.WriteAttributeString("begin", "", System.Convert.ToString(begin));

            // write page
            serializer.WriteAttributeString("page", "", System.Convert.ToString(page));

            // write pagesize
            serializer.WriteAttributeString("pagesize", "", System.Convert.ToString(pageSize));

            // write pagefactor
            serializer.WriteAttributeString("pagefactor", "", System.Convert.ToString(pageFactor));

            // write maxinstances
            serializer.WriteAttributeString("maxinstances", "", System.Convert.ToString(maxInstances));
			
			// close
			serializer.WriteEndElement();

			
			// write categoryNames
            serializer.WriteStartElement("categories", "");
			
			// write size
			serializer.WriteAttributeString("size", "", System.Convert.ToString(categories.Length));
			
			int i;
			
			// Writes one category element per array entry, after the size attribute that gives the
			// count the reader will use.
			for (i = 0; i < categories.Length; i++)
			{
				// write category
                serializer.WriteStartElement("category", "");

                // write value
                serializer.WriteAttributeString("value", "", categories[i]);

                // close
                serializer.WriteEndElement();
			}
			
			// close categoryNames
			serializer.WriteEndElement();
			
			
			// write qualifiers
            serializer.WriteStartElement("qualifiers", "");
			
			// write size
			serializer.WriteAttributeString("size", "", System.Convert.ToString(qualifiers.Count));

            System.Collections.IEnumerator it;


            it = qualifiers.GetEnumerator();
            while (it.MoveNext())
			{

                // Every item in qualifiers must be a SearchOptions.Qualifier, or this cast throws.
                SearchOptions.Qualifier q = (SearchOptions.Qualifier)(it.Current);

                // write qualifier
                serializer.WriteStartElement("qualifier", "");

                // write property
                serializer.WriteAttributeString("property", "", q.Property);

                // write value
                serializer.WriteAttributeString("value", "", q.Value);

                // close
                serializer.WriteEndElement();
            }
			
			// close qualifier
			serializer.WriteEndElement();
		}
		
		protected internal override void  parseXmlArgs(XmlTextReader parser)
		{
			// read query string
            while (!parser.IsStartElement("queryString"))
            {
				// Skips nodes until the named start element comes up; the other scans in this
				// method work the same way.
				parser.Read();
			}
            queryString = parser.GetAttribute("value", "");
			
			// read format
            while (!parser.IsStartElement("format"))
            {
				parser.Read();
			}
            format = parser.GetAttribute("value", "");
			
			// read range
            while (!parser.IsStartElement("range"))
            {
				parser.Read();
			}
            // Convert.ToInt32 returns 0 for a missing attribute (null), so an absent begin, page,
            // pagesize or maxinstances comes back as 0 and not as its field default.
            begin = System.Convert.ToInt32(parser.GetAttribute("begin", ""));
            page = System.Convert.ToInt32(parser.GetAttribute("page", ""));
            pageSize = System.Convert.ToInt32(parser.GetAttribute("pagesize", ""));
            // Both the write and the read of pagefactor use the current culture, so the two sides
            // must share one, or values such as -1.5 may not parse.
            pageFactor = System.Convert.ToSingle(parser.GetAttribute("pagefactor", ""));
            maxInstances = System.Convert.ToInt32(parser.GetAttribute("maxinstances", ""));
			
			// read categories
            while (!parser.IsStartElement("categories"))
            {
				parser.Read();
			}

            int nCategories = System.Convert.ToInt32(parser.GetAttribute("size", ""));
			
			// The array is sized from the size attribute. For example, size="2" allocates two
			// slots and the loop then takes the next two category elements.
			this.categories = new System.String[nCategories];

            int i;
			
			for (i = 0; i < nCategories; i++)
			{
                while (!parser.IsStartElement("category"))
                {
                    parser.Read();
                }
				// The Read after this line moves past the current element, so that the next scan
				// cannot match the same category again.
				this.categories[i] = parser.GetAttribute("value", "");
				
				// move forward
				parser.Read();
			}
			
			// read qualifiers
            while (!parser.IsStartElement("qualifiers"))
            {
				parser.Read();
			}


            // nCategories is reused here to hold the qualifier count from the size attribute of
            // the qualifiers element.
            nCategories = System.Convert.ToInt32(parser.GetAttribute("size", ""));

            System.Collections.ArrayList aryQualifiers = (System.Collections.ArrayList)this.qualifiers;
            // Clearing the list first makes a parse replace any qualifiers already held instead of
            // adding to them.
            aryQualifiers.Clear();
			
			for (i = 0; i < nCategories; i++)
			{
                while (!parser.IsStartElement("qualifier"))
                {
                    parser.Read();
                }
                System.String property = parser.GetAttribute("property", "");
                System.String propertyValue = parser.GetAttribute("value", "");


                // Builds each qualifier from its property and value attributes, in document order.
                aryQualifiers.Add(new SearchOptions.Qualifier(property, propertyValue));

				// move forward
				parser.Read();
			}
		}
		
		/* ==== methods ==== */
		protected internal override int getId()
		{
            // Returns CommandFactory.executeSearch (1), which is written as the cmd id attribute.
            return ExecuteSearchCommand.id;
		}
	}
}
