/*
 * Defines an exception type for this program that carries a message and, optionally, the exception
 * that caused it.
 */
using System;

namespace LorsaZo.Entwicklung.Core 
{
    /// <summary>
    /// Custom Exception class.
    /// </summary>
    class ObvorioException : Exception
    {
        public ObvorioException(string _message) : base(_message)
        {}

        public ObvorioException(string _message, Exception _innerException) : base(_message, _innerException)
        {}
    }
}
