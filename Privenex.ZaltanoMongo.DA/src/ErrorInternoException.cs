/*
 * Declares a serializable exception with no fields of its own; every constructor forwards to the
 * matching Exception constructor.
 */
using System;

namespace Privenex.ZaltanoMongo.DA
{
    [Serializable]
    public class ErrorInternoException : Exception
    {
        public ErrorInternoException()
        { }

        public ErrorInternoException(string message)
            : base(message)
        { }

        public ErrorInternoException(string message, Exception inner)
            : base(message, inner)
        { }

        /// <summary>
        /// Serialization constructor: the base Exception restores the message and inner exception
        /// from the stored data.
        /// </summary>
        protected ErrorInternoException(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        { }
    }
}
