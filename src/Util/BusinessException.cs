using System;

namespace DraraVik.Util
{
    /// <summary>
    /// BusinessException class represent the custom exception used to catch
    /// exceptions caused by business logic violation.
    /// </summary>
    [Serializable()]
    public class BusinessException : Exception
    {
        #region Constructors

        /// <summary>
        /// Constructor for BusinessException
        /// </summary>
        public BusinessException() : base() { }

        /// <summary>
        /// Constructor for BusinessException
        /// </summary>
        /// <param name="message">Message</param>
        public BusinessException(string message) : base(message) { }

        #endregion
    }
}
