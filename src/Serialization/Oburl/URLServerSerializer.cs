using System;
using System.IO;
using System.Text;
using System.Web;

namespace BusinessObjects.Enterprise.Ras21.Serialization.Oburl 
{
	/// <summary>
	/// This is a URL-encoding serializer that serializes properties into
	/// a URL-encoded string.  We use this serializer only until we
	/// have switched entirely to the Wire objecct model.
	/// </summary> 
	public class URLServerSerializer : ObjectSerializer 
	{
		/// <summary>
		/// String Buffer acts as the container where serialized values
		/// are appended onto.
		/// </summary>
		private StringBuilder buffer;
		
		/// <summary>
		/// Name of the class containing the URL serialized values
		/// </summary>
		private String m_classname;
		
		/// <summary>
		/// flag for appropriate punctuation
		/// </summary>
		private bool m_bInitialPair;

		/// <summary>
		/// Sets the class name for this serialized object. 
		/// </summary>
		public override String ObjectName
		{
			set
			{
				m_classname = value;
			}
		}

        /// <summary>
        /// </summary>
        /// <returns> a string consisting of a class name, ?,
        ///  and the serialized property pairs 
        /// </returns>
        public override String SerializedString
        {
            get
            {
                return m_classname + "?" + buffer;
            }
        }

		public URLServerSerializer(IServerSerializerFactory i_factory) 
			: base(i_factory)
		{
			buffer = new StringBuilder();
			m_bInitialPair = true;
		}


		/// <summary>
		/// Appends a URL-encoded string property.
		/// </summary>
		public override void setString(String sName, String sValue) 
		{
			
			try 
			{
				if (sValue == null) 
				{
					sValue = new StringBuilder().ToString();
				}
			
				if (m_bInitialPair)
					m_bInitialPair = false;
				else
					buffer.Append("&");
				buffer.Append(sName);
				buffer.Append("=");
				buffer.Append(HttpUtility.UrlEncode(new UTF8Encoding().GetBytes(sValue)));
			} 
			catch (IOException ioe) 
			{
			}
	    }

		/// <summary> 
		/// Appends an integer property.
		/// </summary>
		public override void setInteger(String sName, int nValue) 
		{
			try 
			{
				if (m_bInitialPair) 
				{
					m_bInitialPair = false;
				}
				else 
				{
					buffer.Append("&");
				}
				buffer.Append(sName);
				buffer.Append("=");
				buffer.Append(nValue);
			}
			catch (IOException ioe) 
			{
			}
		}

		/// <summary> 
		/// Appends a boolean property as 1 or 0.
		/// </summary>
		public override void setBoolean(String sName, bool bValue) 
		{
			try 
			{
				if (m_bInitialPair) 
				{
					m_bInitialPair = false;
				}
				else 
				{
					buffer.Append("&");
				}
				buffer.Append(sName);
				buffer.Append("=");
				buffer.Append(bValue ? "1" : "0");
			}
			catch (IOException ioe) 
			{
			}
		}
	}

}
