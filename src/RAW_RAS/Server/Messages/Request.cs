/*
 * Outgoing request header carrying a cookie and a request trace ID. serialize writes both under
 * short keys after setting the class ID, and deserialize always throws a SerializationException,
 * so this type is only written, never read back. A Request that never had setCookie called
 * serializes a null cookie, and one without setReqTraceId sends trace ID 0.
 */
using System.Globalization;

using BusinessObjects.Enterprise.Ras21.Serialization;

namespace BusinessObjects.Enterprise.Ras21.Messages
{
    /// <summary>
    /// Request
    /// </summary>
    public class Request: IServerSerializable
    {
        public void setCookie(string i_cookie)
        {
            m_cookie = i_cookie;
        }
		
        public void setReqTraceId(int i_nReqTraceId)
        {
            m_nReqTraceId = i_nReqTraceId;
        }
   		
        public void serialize(IServerSerializer iSerializer)
        {
            iSerializer.ObjectName = CLASSID;
            iSerializer.setString(COOKIE, m_cookie);
            iSerializer.setInteger(REQTRACE, m_nReqTraceId);
        }
		
        /// <summary>
        /// Deserialize
        /// </summary>
        /// <param name="iDeserializer">The deserializer</param>
        /// <param name="locale">the locale</param>
        public virtual void deserialize(IServerDeserializer iDeserializer, CultureInfo locale)
        {
            // Every call throws, whatever the input, with an internal-error code and the
            // ERR_INTERNAL text localized to the given culture.
            throw new SerializationException(RASException.ErrorInternal, RAS21ResourceBundle.getString(RAS21ResourceBundle.ERR_INTERNAL, locale), "RASLIB5014", "Shouldn't call deserialize on Request");
        }
        private const string CLASSID = "RQ";
        private const string COOKIE = "C";
        private const string REQTRACE = "RT";
        private string m_cookie;
        private int m_nReqTraceId;

    }

}
