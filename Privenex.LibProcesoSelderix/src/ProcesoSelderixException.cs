/*
 * Defines a library-specific exception with an optional message and inner exception, each passed
 * unchanged to Exception.
 */
using System;


namespace Privenex.LibProcesoSelderix
{
    [Serializable]
    public class ProcesoSelderixException : Exception
    {
        
        public ProcesoSelderixException()
        {
            
        }

        public ProcesoSelderixException(string message)
            : base(message)
        {

        }

        public ProcesoSelderixException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// The serialization runtime calls this to rebuild an instance, and the base constructor
        /// restores the message and inner exception from info.
        /// </summary>
        protected ProcesoSelderixException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {}
    }
}
