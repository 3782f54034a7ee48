using System;
using System.Xml;

namespace BusinessObjects.Enterprise.Search
{
	/// <summary>The makeIndex search command inherits from SearchCommand and overrides the virtual methods. </summary>
	public class MakeIndexCommand : Command
	{
		/// <summary> By obtaining the search command from the factory and not directly the query will not run on the server. </summary>

		/// <seealso cref="CommandFactory">
		/// </seealso>
		protected internal MakeIndexCommand()
		{
		}

        public static System.Int32 id =  CommandFactory.makeIndex;
		private static System.String asynchronousElement = "asynchronous";

		private static System.String asynchronousAttribute = "value";
		public bool asynchronous = false;

		protected internal override void  argsToXml(XmlTextWriter serializer)
		{
			// write asynchronous element
			serializer.WriteStartElement(asynchronousElement, "");
			// write asynchronous attribute
            serializer.WriteAttributeString(asynchronousAttribute, "", (asynchronous ? "true" : "false"));
			// close asynchronous element
			serializer.WriteEndElement();
		}
		
		protected internal override void  parseXmlArgs(XmlTextReader parser)
		{
			// read asynchronous element using parser
			while (!parser.EOF && !parser.IsStartElement(asynchronousElement, ""))
			{
				parser.Read();
			}
			// Only the exact text "true" sets the flag. "True" or "1" read as false.
			asynchronous =   "true".Equals(parser.GetAttribute(asynchronousAttribute, ""));
		}
		
		protected internal override int getId()
		{
            return id;
		}
	}
}
