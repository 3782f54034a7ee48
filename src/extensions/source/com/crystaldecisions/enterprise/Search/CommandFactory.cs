using System;
using System.Xml;


namespace BusinessObjects.Enterprise.Search
{
	/// <summary>Command factory creates command objects of different types. 
	/// 
	/// 
	/// </summary>
	/// <seealso cref="Command">
	/// </seealso>
	public abstract class CommandFactory
	{
		/// <summary>command object ID for makeIndex </summary>
		public const int makeIndex = 0;
		/// <summary>command object ID for executeSearch </summary>
		public const int executeSearch = 1;
		/// <summary>command object ID for createDocument </summary>
		public const int createDocument = 2;
		
		
		/// <summary>Create a new command object of requested type </summary>
		/// <param name="i"> ID of the requested command object.
		/// </param>
		/// <returns> command object of the requested type.
		/// </returns>
		public abstract Command createCommand(int i);
		
		/// <summary>Given the XML serialized representation of a command's execution result, parse the result string from it. </summary>
		/// <param name="XMLResult">command result in XML format
		/// </param>
		/// <returns> result string of the command.
		/// </returns>
		/// <throws> SearchServiceException  If result string is an error message. </throws>
		public static System.String parserResult(System.String XMLResult)
		{
			System.String resultString = "";
			
			System.String errorString = null;
			int errorId = 0;
			XmlTextReader reader;

            try
            {

                reader = new XmlTextReader(XMLResult, XmlNodeType.Document, null);
                reader.XmlResolver = null;

                // check if there is an error element
                reader.MoveToContent();
                do
                {
                    if (reader.IsStartElement(Command.ELEMENT_CONTENT))
                    {
                        resultString = reader.ReadString();
                    }
                    else if (reader.IsStartElement(Command.ELEMENT_ERROR))
                    {
                        errorId =   System.Convert.ToInt32(reader.GetAttribute(Command.ATTRIBUTE_ERRORID));
                        errorString = reader.ReadString();
                    }
                } while (reader.Read());
            }
            catch (SystemException io)
            {
                errorString = io.Message;
            }

            if (errorString != null)
            {
                throw new SearchServiceException(errorId, errorString);
            }
            return resultString;
		}
	}
}
