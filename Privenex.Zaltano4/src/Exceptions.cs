/*
 * Declares two serializable exception types for Google Drive failures, one for authentication and
 * one for a file that cannot be found, each with the usual four constructors passing everything to
 * Exception.
 */
using System;
using System.Runtime.Serialization;

namespace Privenex.Zaltano4
{
    [Serializable]
    public class GoogleDriveAuthException : Exception
    {
        public GoogleDriveAuthException()
        {
        }

        public GoogleDriveAuthException(string message)
            : base(message)
        {
        }

        public GoogleDriveAuthException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Rebuilds the exception from serialized data so it can cross a serialization boundary.
        /// </summary>
        protected GoogleDriveAuthException(
            SerializationInfo info,
            StreamingContext context)
            : base(info, context)
        {
        }
    }

    [Serializable]
    public class GoogleDriveFileNotFoundException : Exception
    {
        public GoogleDriveFileNotFoundException()
        {
        }

        public GoogleDriveFileNotFoundException(string message)
            : base(message)
        {
        }

        public GoogleDriveFileNotFoundException(string message, Exception inner)
            : base(message, inner)
        {
        }

        protected GoogleDriveFileNotFoundException(
            SerializationInfo info,
            StreamingContext context)
            : base(info, context)
        {
        }
    }
}
