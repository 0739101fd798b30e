using System;

namespace Privenex.Zaltano4.DA
{
    /// <summary>
    /// Error interno informado por el servicio (estado 599); el mensaje es el texto de la respuesta.
    /// </summary>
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

        protected ErrorInternoException(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        { }
    }
}
