using System;
using System.IO;
using System.Xml;

namespace BusinessObjects.Enterprise.Search
{
	/// <summary> Abstract root class for all the search service requests.
	/// Every search query entering the search server will be encapsulated in an instance of a concrete subclass of this
	/// abstract root class. Each command can be serialized into XML format ({@link Command#toXML}) and be streamed across 
	/// the client/server socket.
	/// The server will then execute ({@link Command#execute}) the command and 
	/// return a result string. The result string is again serialized and streamed back to the client, which deserializes it.
	/// 
	/// <p>
	/// Several helper methods are provided, which are used by concrete command subclasses.
	/// </p>
	/// </summary>
	/// <seealso cref="CommandFactory">
	/// </seealso>
	public abstract class Command
	{
		/// <summary>The command's XML namespace. everything inside an command element belongs to this namespace. </summary>
		public const System.String CmdNamespace = "";
		/// <summary>Command element name </summary>
        public const string Cmd = "cmd";
		/// <summary>Command Id attribute name </summary>
        public const string Id = "id";
		/// <summary>Command Name attribute name </summary>
		public const System.String Name = "name";
		/// <summary>Command parameter element name </summary>
        public const string Param = "param";
		/// <summary>Logon token attribute name </summary>
        public const string LogonToken = "ltoken";
		/// <summary>Error element name </summary>
        public const string ELEMENT_ERROR = "error";
		/// <summary>Content element name </summary>
        public const string ELEMENT_CONTENT = "content";
		/// <summary>the errorId attribute of command's error element. </summary>
        public const string ATTRIBUTE_ERRORID = "errorid";

		/// <summary>Logon token sent along with the command </summary>
		public System.String ltoken;
		
		/// <summary>Returns a command's ID </summary>
		/// <returns> Returns a command's ID 
		/// </returns>
		protected internal abstract int getId();
		
		/// <summary>Serializes a command object into XML. Subclasses should implement this method to perform 
		/// command object specific serialization.
		/// </summary>
		/// <param name="serializer">
		/// </param>
		/// <exception >   
		/// </exception>
		protected internal abstract void  argsToXml(XmlTextWriter serializer);
		
		/// <summary>a command object readss through the parser until it encounters the next end tag. Subclasses should implement
		/// this method to perform command object specifict deserialization. 
		/// </summary>
		/// <param name="parser">
		/// </param>
		/// <exception >        
		/// </exception>
		protected internal abstract void  parseXmlArgs(XmlTextReader parser);
		
		/// <summary>Returns a command's name, which equals command's full qualified class name. </summary>
		/// <returns>  a command's name, which equals command's full qualified class name. </returns>
		private System.String getName()
		{
			// The name attribute carries the runtime type's full name, so renaming a subclass or
			// moving it to another namespace changes what is written here.
			return this.GetType().FullName;
		}
		
		/// <summary>Executes a command. Command objects are assumed to be executed in the server's memory space. This method
		/// hides commands from their actual implementation. A client or server controller merely creates an instance of a
		/// proper concrete subclass of this abstract class and invokes its execute method.
		/// 
		/// </summary>
		/// <returns> result string of the command.
		/// </returns>
		public virtual System.String execute()
		{
			// Subclasses that do not override this return an empty string as their result.
			return "";
		}
		
		/// <summary>Serializes a command object into XML. </summary>
		/// <param name="serializer">command object is written to serializer's underlying output stram. </param>
		public virtual void  toXML(XmlTextWriter serializer)
		{
			// Written as <cmd id name ltoken><param>args</param></cmd>. argsToXml must close every
			// element it opens, or the two WriteEndElement calls below close the wrong elements.
			// Any ArgumentException or SystemException is only traced to standard error, so the
			// caller gets no exception and may hold a partial document.
			try
			{
				// write command element
                serializer.WriteStartElement(Cmd, CmdNamespace);
				
				// write id
				serializer.WriteAttributeString(Id, CmdNamespace, System.Convert.ToString(getId()));
				// write name
				serializer.WriteAttributeString(Name, CmdNamespace, System.Convert.ToString(getName()));
				// writelogonToken
				serializer.WriteAttributeString(LogonToken, CmdNamespace, System.Convert.ToString(ltoken));
				
				
				// write param
                serializer.WriteStartElement(Param, CmdNamespace);
				
				// write command content
				argsToXml(serializer);
				
				// close param element
				serializer.WriteEndElement();
				// close command element
				serializer.WriteEndElement();
			}
            catch (ArgumentException exc) { SupportClassSDK.WriteStackTrace(exc, System.Console.Error); }
            catch (SystemException exc) { SupportClassSDK.WriteStackTrace(exc, System.Console.Error); }
		}
		
		/// <summary>Returns a command object's serialized XML representation </summary>
		/// <returns> a string representing the command object
		/// </returns>
		public override System.String ToString()
		{
			// This stays null if serialization throws, so ToString can return null.
			System.String docString = null;
			
			System.IO.StringWriter writer = new System.IO.StringWriter();
			XmlTextWriter serializer = null;
			try
			{
				serializer = new XmlTextWriter(writer);
                // Indentation adds whitespace nodes between elements. The parseXmlArgs loops read
                // forward to named start elements, so this whitespace does not disturb parsing.
                serializer.Formatting = Formatting.Indented;
				serializer.WriteStartDocument();
				
				toXML(serializer);
				serializer.WriteEndDocument();
				
				// WriteEndDocument has already closed any elements still open, so this text is a
				// complete document.
				docString = writer.ToString();
				serializer.Close();
			}
            catch (ArgumentException exc) { SupportClassSDK.WriteStackTrace(exc, System.Console.Error); }
            catch (SystemException exc) { SupportClassSDK.WriteStackTrace(exc, System.Console.Error); }
			
			return docString;
		}
		
		/// <summary>Generates an error element on a given output with id and msg. Error element is usually discovered by a client
		/// when parsing an incoming command object.
		/// 
		/// </summary>
		/// <param name="output"> an XmlSerializer that writes to the output
		/// </param>
		/// <param name="id"> unique error code
		/// </param>
		/// <param name="msg">  error message
		/// </param>
		protected void  error(XmlTextWriter output, int id, System.String msg)
		{
            // Writes <error errorid="id">msg</error> in the command namespace. For example, id 3
            // and msg "x" give <error errorid="3">x</error>. WriteString escapes markup characters
            // in msg.
            output.WriteStartElement(ELEMENT_ERROR, CmdNamespace);
            output.WriteAttributeString(ATTRIBUTE_ERRORID, CmdNamespace, System.Convert.ToString(id));
            output.WriteString(msg);
            output.WriteEndElement();
		}
	}
}
