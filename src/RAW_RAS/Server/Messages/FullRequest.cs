using System;

namespace BusinessObjects.Enterprise.Ras21.Messages
{
    /// <summary>
    /// FullRequest
    /// </summary>
    public class FullRequest
    {
        /// <summary>
        /// Set the RAS request
        /// </summary>
        /// <param name="i_rasRequest">RAS request</param>
        public void setRASRequest(Request i_rasRequest) 
        {
            this.m_rasRequest = i_rasRequest;
        }
		
        /// <summary>
        /// Get the RAS request
        /// </summary>
        /// <returns>The RAS request</returns>
        public Request getRASRequest() 
        {
            return m_rasRequest;
        }
		
        /// <summary>
        /// Set the processing request.
        /// </summary>
        /// <param name="i_sProcRequest">The processing request</param>
        public void setProcessingRequest(string i_sProcRequest)
        {
            m_sProcRequest = i_sProcRequest;
        }
		
        /// <summary>
        /// Get the processing request.
        /// </summary>
        /// <returns>The processing request.</returns>
        public string getProcessingRequest()
        {
            return m_sProcRequest;
        }
		
        public void setData(Byte[] i_data)
        {
            m_data = i_data;
        }
		
        public Byte[] getData()
        {
            return m_data;
        }

        private Request m_rasRequest;
        private string m_sProcRequest;
        private Byte[] m_data;
    }
}
