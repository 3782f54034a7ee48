using System;

namespace BusinessObjects.Enterprise.Ras21.Messages
{
    public class FullResult
    {
        /// <summary>
        /// Set the RAS result
        /// </summary>
        /// <param name="i_rasResult">The RAS result</param>
        public void setRASResult(Result i_rasResult)  
        {
            m_rasResult = i_rasResult;
        }
		
        /// <summary>
        /// Get the RAS result
        /// </summary>
        /// <returns>The RAS result</returns>
        public Result getRASResult()  
        {
            return m_rasResult;
        }
		
        /// <summary>
        /// Set the processing result.
        /// </summary>
        /// <param name="i_sProcResult"> The processing result.</param>
        public void setProcessingResult(string i_sProcResult)
        {
            m_sProcResult = i_sProcResult;
        }
		
        /// <summary>
        /// Get the processing result.
        /// </summary>
        /// <returns>The processing result.</returns>
        public string getProcessingResult()
        {
            return m_sProcResult;
        }

        public void setData(Byte[] i_data)
        {
            m_data = i_data;
        }

        public Byte[] getData()
        {
            return m_data;
        }

        private Result m_rasResult;
        private string m_sProcResult;
        private Byte[] m_data;
    }
}
