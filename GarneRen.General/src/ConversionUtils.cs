using System;
using System.IO;
using System.Text;

namespace GarneRen.General
{
    /// <summary>
    /// Conversiones entre bytes, textos, streams y Base64.
    /// </summary>
    public static class ConversionUtils
    {
        public static string ConvertirDeBytesABase64(byte[] Bytes)
        {
            return Bytes == null ? null : Convert.ToBase64String(Bytes);
        }

        public static string ConvertirDeStringABase64(string Texto)
        {
            return Texto == null ? null : Convert.ToBase64String(Encoding.UTF8.GetBytes(Texto));
        }

        public static byte[] ConvertirDeBase64ABytes(string Base64)
        {
            return Base64 == null ? null : Convert.FromBase64String(Base64);
        }

        public static byte[] ConvertirDeStreamABytes(Stream Stream)
        {
            using (MemoryStream M = new MemoryStream())
            {
                Stream.CopyTo(M);
                return M.ToArray();
            }
        }
    }
}
