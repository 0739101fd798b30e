/*
 * Exception type that the persistence layer throws for connection, transaction and configuration
 * failures. It usually wraps the underlying error as its inner exception.
 */
using System;
using System.Runtime.Serialization;

namespace Privenex.Persistence.Connection
{
    public class DAOException : Exception
    {
        public DAOException()
            : base()
        { }

        public DAOException(string str) : base(str) 
        {}

        public DAOException(string str, Exception e) : base(str, e) 
        {}

        /// <summary>
        /// This is the serialization constructor, so the exception can be rebuilt from serialized
        /// data.
        /// </summary>
        public DAOException(SerializationInfo info, StreamingContext context) : base(info, context)
        { }

        public override string Message
        {
            get
            {
                return base.Message;
            }
        } 
    }
}
