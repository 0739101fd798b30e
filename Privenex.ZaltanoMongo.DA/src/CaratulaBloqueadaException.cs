/*
 * Defines a serializable exception with the standard four constructors, each forwarding its
 * message, inner exception or serialized data unchanged to Exception.
 */
using System;
using System.Runtime.Serialization;

namespace Privenex.ZaltanoMongo.DA
{
    [Serializable]
    public class CaratulaBloqueadaException : Exception
    {
        public CaratulaBloqueadaException()
        {

        }

        public CaratulaBloqueadaException(string message) : base(message)
        {

        }

        public CaratulaBloqueadaException(string message, Exception inner) : base(message, inner)
        {

        }

        /// <summary>
        /// Serialization constructor that rebuilds the exception from stored data.
        /// </summary>
        protected CaratulaBloqueadaException(SerializationInfo info, StreamingContext context) : base(info, context)
        {

        }
    }
}
