/*
 * Declares a second serializable exception built the same way, with no added fields and each
 * constructor passing its arguments to Exception.
 */
using System;

namespace Privenex.ZaltanoMongo.DA
{
    [Serializable]
    public class UsuarioNoObtuvoLockException : Exception
    {
        public UsuarioNoObtuvoLockException()
        { }

        public UsuarioNoObtuvoLockException(string message)
            : base(message)
        { }

        /// <summary>
        /// Keeps the causing exception as InnerException, so its stack trace stays available after
        /// this exception is thrown.
        /// </summary>
        public UsuarioNoObtuvoLockException(string message, Exception inner)
            : base(message, inner)
        { }

        protected UsuarioNoObtuvoLockException(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        { }
    }
}
