/*
 * Exception that stores a caller-supplied message and returns it through ErrorMessage.
 */
using System;

namespace DRAVAVEX.DorriNia
{
    public class CExceptionOfNoData : Exception
{
        string m_Message = "";           // 메시지 

        /// <summary>
        /// The base constructor gets no text, so read this message via ErrorMessage.
        /// </summary>
        public CExceptionOfNoData(string strMessage)
        {
            m_Message = strMessage; 
        }

        public string ErrorMessage
        {
            get
            {
                return m_Message;
            }
        }
}
}
