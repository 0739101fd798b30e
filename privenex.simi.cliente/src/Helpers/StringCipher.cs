using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace privenex.simi.cliente.Helpers
{
    /// <summary>
    /// Cifra un texto con una clave (AES-256, clave derivada con PBKDF2); el resultado en Base64 lleva
    /// adelante la sal y el vector de inicializacion usados.
    /// </summary>
    public static class StringCipher
    {
        private const int Iteraciones = 1000;

        public static string Encrypt(string texto, string clave)
        {
            byte[] sal = new byte[32];
            byte[] iv = new byte[16];
            using (var rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(sal);
                rng.GetBytes(iv);
            }
            using (var derivador = new Rfc2898DeriveBytes(clave, sal, Iteraciones))
            using (var aes = Aes.Create())
            {
                aes.Key = derivador.GetBytes(32);
                aes.IV = iv;
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;
                using (var salida = new MemoryStream())
                {
                    salida.Write(sal, 0, sal.Length);
                    salida.Write(iv, 0, iv.Length);
                    using (var cifrador = new CryptoStream(salida, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        byte[] datos = Encoding.UTF8.GetBytes(texto ?? "");
                        cifrador.Write(datos, 0, datos.Length);
                    }
                    return Convert.ToBase64String(salida.ToArray());
                }
            }
        }
    }
}
