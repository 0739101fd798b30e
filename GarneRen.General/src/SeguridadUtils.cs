using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace GarneRen.General
{
    /// <summary>
    /// Métodos de hash disponibles en SeguridadUtils.ObtenerHashString.
    /// </summary>
    public enum MetodoHashEnum
    {
        MD5 = 1,
        SHA1 = 2,
        SHA256 = 3,
        SHA512 = 4,
    }

    /// <summary>
    /// Cifrado de textos (AES-256: la clave es el SHA-256 del texto de la clave; el vector va al inicio del
    /// resultado, en Base64), hashes, validación de contraseñas de UsuarioUtils.HashPassword y detección de
    /// inyección SQL en textos de búsqueda.
    /// </summary>
    public static class SeguridadUtils
    {
        /// <summary>
        /// Clave que se usa cuando no se indica otra.
        /// </summary>
        public static string ClavePredeterminada { get; set; } = WebUtilsClaves.Privenex2000;

        public static string Encriptar(string Texto)
        {
            return Encriptar(Texto, ClavePredeterminada);
        }

        public static string Encriptar(string Texto, string Clave)
        {
            return Encriptar(Texto, Clave, "", "");
        }

        /// <summary>
        /// Cifra con la clave (más el Salt, si se da). Con Vector dado, se usa ese vector y no se agrega al resultado.
        /// </summary>
        public static string Encriptar(string Texto, string Clave, string Salt, string Vector)
        {
            if (Texto == null)
            {
                return null;
            }

            using (Aes Aes = CrearAes(Clave, Salt, Vector))
            using (MemoryStream M = new MemoryStream())
            {
                if (Vector == null || Vector == "")
                {
                    M.Write(Aes.IV, 0, Aes.IV.Length);
                }

                using (CryptoStream C = new CryptoStream(M, Aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    byte[] Bytes = Encoding.UTF8.GetBytes(Texto);
                    C.Write(Bytes, 0, Bytes.Length);
                }

                return Convert.ToBase64String(M.ToArray());
            }
        }

        public static string Desencriptar(string Texto)
        {
            return Desencriptar(Texto, ClavePredeterminada);
        }

        public static string Desencriptar(string Texto, string Clave)
        {
            return Desencriptar(Texto, Clave, "", "");
        }

        /// <summary>
        /// Descifra lo cifrado por Encriptar con la misma clave, Salt y Vector. Devuelve null si el texto no se
        /// puede descifrar (no es Base64 o la clave no corresponde).
        /// </summary>
        public static string Desencriptar(string Texto, string Clave, string Salt, string Vector)
        {
            if (Texto == null)
            {
                return null;
            }

            try
            {
                return Descifrar(Convert.FromBase64String(Texto), Clave, Salt, Vector);
            }
            catch (FormatException)
            {
                return null;
            }
            catch (CryptographicException)
            {
                return null;
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        private static string Descifrar(byte[] Datos, string Clave, string Salt, string Vector)
        {
            using (Aes Aes = CrearAes(Clave, Salt, Vector))
            {
                int Inicio = 0;

                if (Vector == null || Vector == "")
                {
                    byte[] IV = new byte[16];
                    Buffer.BlockCopy(Datos, 0, IV, 0, 16);
                    Aes.IV = IV;
                    Inicio = 16;
                }

                using (ICryptoTransform Descifrador = Aes.CreateDecryptor())
                {
                    byte[] Bytes = Descifrador.TransformFinalBlock(Datos, Inicio, Datos.Length - Inicio);
                    return Encoding.UTF8.GetString(Bytes);
                }
            }
        }

        public static string ObtenerHashString(string Texto, MetodoHashEnum Metodo)
        {
            HashAlgorithm Algoritmo;

            if (Metodo == MetodoHashEnum.MD5)
            {
                Algoritmo = MD5.Create();
            }
            else if (Metodo == MetodoHashEnum.SHA1)
            {
                Algoritmo = SHA1.Create();
            }
            else if (Metodo == MetodoHashEnum.SHA512)
            {
                Algoritmo = SHA512.Create();
            }
            else
            {
                Algoritmo = SHA256.Create();
            }

            using (Algoritmo)
            {
                StringBuilder Salida = new StringBuilder();

                foreach (byte B in Algoritmo.ComputeHash(Encoding.UTF8.GetBytes(Texto ?? "")))
                {
                    Salida.Append(B.ToString("x2"));
                }

                return Salida.ToString();
            }
        }

        /// <summary>
        /// Valida una contraseña contra su hash de UsuarioUtils.HashPassword. Sin salt guardado aparte, se toma
        /// el salt que el hash lleva dentro.
        /// </summary>
        public static bool ValidarContraseñaSegura(string Contraseña, string Hash, string Salt)
        {
            if (Contraseña == null || Hash == null || Hash.Trim() == "")
            {
                return false;
            }

            if (Salt == null || Salt.Trim() == "")
            {
                byte[] Bytes = Convert.FromBase64String(Hash);
                byte[] SaltHash = new byte[16];
                Buffer.BlockCopy(Bytes, 1, SaltHash, 0, 16);
                Salt = Convert.ToBase64String(SaltHash);
            }

            return UsuarioUtils.HashPassword(Contraseña, Salt) == Hash;
        }

        /// <summary>
        /// true si el texto trae construcciones de SQL (comentarios, fin de sentencia, UNION/SELECT/DROP…).
        /// </summary>
        public static bool EsSQLInjection(string Texto)
        {
            if (Texto == null)
            {
                return false;
            }

            return Regex.IsMatch(Texto, @"(--|;|/\*|\*/|@@|\bxp_\w+|\b(union|select|insert|update|delete|drop|alter|create|exec|execute|truncate|declare|cast|convert)\b\s|'\s*(or|and)\s+[\w']+\s*(=|like))", RegexOptions.IgnoreCase);
        }

        private static Aes CrearAes(string Clave, string Salt, string Vector)
        {
            Aes Aes = Aes.Create();
            Aes.Mode = CipherMode.CBC;
            Aes.Padding = PaddingMode.PKCS7;

            using (SHA256 Sha = SHA256.Create())
            {
                Aes.Key = Sha.ComputeHash(Encoding.UTF8.GetBytes((Clave ?? "") + (Salt ?? "")));
            }

            if (Vector != null && Vector != "")
            {
                byte[] IV = new byte[16];
                byte[] BytesVector = Encoding.UTF8.GetBytes(Vector);
                Buffer.BlockCopy(BytesVector, 0, IV, 0, Math.Min(16, BytesVector.Length));
                Aes.IV = IV;
            }
            else
            {
                Aes.GenerateIV();
            }

            return Aes;
        }
    }
}
