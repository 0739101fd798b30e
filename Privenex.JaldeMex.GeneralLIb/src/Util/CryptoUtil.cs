using System;
using System.IO;
using System.Security.Cryptography;

namespace Privenex.JaldeMex.GeneralLIb.Util
{
    public static class CryptoUtil
    {
        /// <summary>
        /// MD5 del archivo en hexadecimal en minusculas.
        /// </summary>
        public static string CalculateMD5(string FilePath)
        {
            using (var md5 = MD5.Create())
            using (var stream = File.OpenRead(FilePath))
            {
                return BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", "").ToLowerInvariant();
            }
        }
    }
}
