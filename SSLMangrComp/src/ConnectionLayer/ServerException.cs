/*
 * Exception carrying a caller-supplied message through an overridden Message property.
 */
using System;

namespace SSLMangrComp.ConnectionLayer
{
    class ServerException : Exception
    {
        #region Private Variables
        private string m_message;
        #endregion

        public ServerException()
        {
        }

        public ServerException(string message)
        {
            m_message = message;
        }
        /// <summary>
        /// Returns only the stored text, which is null after the parameterless constructor.
        /// </summary>
        public override string Message
        {
            get
            {
                return m_message;
            }
        }
    }
}
