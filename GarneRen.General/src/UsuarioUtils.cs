/*
 * Utility helpers for user accounts: an online check from a last-connection time, random password
 * generation, password hashing (plain MD5 and salted PBKDF2 packed into Base64), compact GUID
 * strings and rule-based password validation. Every method is static and stateless, so they can be
 * called in any order. The two MD5 methods chain, with the string form hex-encoding the byte form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace GarneRen.General
{
    public static class UsuarioUtils
    {
        /// <summary>
        /// Comprueba si la última conexión del usuario fue hace 2 minutos o menos.
        /// </summary>
        /// <param name="FechaConexion"></param>
        /// <returns></returns>
        public static bool Conectado(DateTime? FechaConexion)
        {
            if (!FechaConexion.HasValue)
            {
                return false;
            }
            else
            {
                // The difference is measured against local DateTime.Now, so a stored value 90
                // seconds old gives 1.5 and returns true; a future time gives a negative span and
                // also counts as connected.
                if ((DateTime.Now - FechaConexion.Value).TotalMinutes <= 2)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Método que devuelve un String de una contraseña generada aleatoriamente.
        /// </summary>
        /// <param name="IncluirMayusculas">Comprueba si quiere que se incluyan caracteres MAYUSCULOS en su contraseña.</param>
        /// <param name="IncluirMinusculas">Comprueba si quiere que se incluyan caracteres minúsculas en su contraseña.</param>
        /// <param name="IncluirNumeros">Comprueba si quiere que se incluyan caracteres numéricos en su contraseña.</param>
        /// <returns></returns>
        public static string GenerarContraseña(bool? IncluirMayusculas = null, bool? IncluirMinusculas = null, bool? IncluirNumeros = null, int? Tamaño = null)
        {
            String CaracteresPermitidos = "";
            // A null flag counts as true, so calling with no arguments draws from all 62 letters
            // and digits. If all three are false the set stays empty and the modulo below throws
            // DivideByZeroException for any length above zero.
            if (IncluirMayusculas ?? true)
            {
                CaracteresPermitidos = CaracteresPermitidos + "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            }
            if (IncluirMinusculas ?? true)
            {
                CaracteresPermitidos = CaracteresPermitidos + "abcdefghijklmnopqrstuvwxyz";
            }
            if (IncluirNumeros ?? true)
            {
                CaracteresPermitidos = CaracteresPermitidos + "0123456789";
            }
            if (Tamaño == null)
            {
                Tamaño = 8;
            }
            // A length of 0 returns an empty string; a negative length makes the array allocation
            // throw.
            char[] chars = new char[Tamaño.Value];

            using (RandomNumberGenerator rd = RandomNumberGenerator.Create())
            {
                byte[] buffer = new byte[4];
                for (int i = 0; i < chars.Length; i++)
                {
                    rd.GetBytes(buffer);
                    // Four random bytes form a uint that is reduced modulo the set size; with 62
                    // characters, a value of 125 gives 125 % 62 = 1, picking 'B'.
                    chars[i] = CaracteresPermitidos[(int)(BitConverter.ToUInt32(buffer, 0) % (uint)CaracteresPermitidos.Length)];
                }
            }

            return new string(chars);
        }

        /// <summary>
        /// Método que a partir de una contraseña en texto plano devuelve su hash MD5 en array de bytes.
        /// </summary>
        /// <param name="Password"></param>
        /// <returns></returns>
        public static byte[] ObtenerHashPassword(string Password)
        {
            HashAlgorithm md5Algorithm = MD5.Create();
            // The result is always 16 bytes; a null Password makes the UTF-8 encoding throw.
            return md5Algorithm.ComputeHash(Encoding.UTF8.GetBytes(Password));
        }

        /// <summary>
        /// Método que a partir de una contraseña en texto plano devuelve su hash MD5 en texto.
        /// </summary>
        /// <param name="Password"></param>
        /// <returns></returns>
        public static string ObtenerHashPasswordString(string Password)
        {
            StringBuilder password = new StringBuilder();
            foreach (var item in ObtenerHashPassword(Password))
                password.Append(item.ToString("X2"));

            return password.ToString();
        }

        public static string HashPassword(string password, string passwordSalt)
        {
            var saltSize = 16; // 128 bit.
            var keySize = 32; // 256 bit.

            // Generar key
            Rfc2898DeriveBytes derivador;
            byte[] salt;
            byte[] key;

            // An empty or null salt makes the deriver create a fresh random 16-byte salt, so
            // repeated calls give different output; a supplied Base64 salt reproduces the same key
            // for the same password, which allows comparison against a stored result.
            derivador = passwordSalt != null && passwordSalt != "" ? new Rfc2898DeriveBytes(password, Convert.FromBase64String(passwordSalt), 1000) : new Rfc2898DeriveBytes(password, saltSize, 1000);

            // Generamos salt
            salt = derivador.Salt;

            // Generamos key
            key = derivador.GetBytes(keySize);

            derivador = null;

            // Almacenamos como base64.
            var outputBytes = new byte[1 + saltSize + keySize];
            // Index 0 is left at zero, the salt fills bytes 1 to 16 and the key bytes 17 to 48,
            // giving 49 bytes and a 68-character Base64 string. A supplied salt shorter than 16
            // bytes makes this copy throw, and bytes past the 16th are not stored.
            Buffer.BlockCopy(salt, 0, outputBytes, 1, saltSize);
            Buffer.BlockCopy(key, 0, outputBytes, 1 + saltSize, keySize);
            return Convert.ToBase64String(outputBytes);
        }

        public static string GenerarGUID()
        {
            // "N" prints the 32 hex digits with no hyphens or braces.
            return Guid.NewGuid().ToString("N");
        }

        /// <summary>
        /// Método que valida una contraseña dependiendo de sus parámetros. Devolverá true si todos los parametros se cumplen.
        /// </summary>
        /// <param name="Contraseña"></param>
        /// <param name="ConfirmarContraseña"></param>
        /// <param name="CantidadMinimaCaracteres"></param>
        /// <param name="DebeContenerMinusculas"></param>
        /// <param name="DebeContenerMayusculas"></param>
        /// <param name="DebeContenerNumeros"></param>
        /// <returns></returns>
        public static bool ValidarContraseña(
            string Contraseña,
            string ConfirmarContraseña,
            int? CantidadMinimaCaracteres = null,
            bool? DebeContenerMinusculas = null,
            bool? DebeContenerMayusculas = null,
            bool? DebeContenerNumeros = null
            )
        {
            // The letter lists include Ñ and ñ, but accented vowels match none of them.
            List<string> Mayusculas = new List<string>() {
"A",
"B",
"C",
"D",
"E",
"F",
"G",
"H",
"I",
"J",
"K",
"L",
"M",
"N",
"Ñ",
"O",
"P",
"Q",
"R",
"S",
"T",
"U",
"V",
"W",
"X",
"Y",
"Z",
};

            List<string> Minusculas = new List<string>() {
"a",
"b",
"c",
"d",
"e",
"f",
"g",
"h",
"i",
"j",
"k",
"l",
"m",
"n",
"ñ",
"o",
"p",
"q",
"r",
"s",
"t",
"u",
"v",
"w",
"x",
"y",
"z",
};

            List<string> Numeros = new List<string>() {
"0",
"1",
"2",
"3",
"4",
"5",
"6",
"7",
"8",
"9",
};

            // Every enabled rule runs and may clear the flag; none returns early, so the result is
            // true only if no rule fails, and true when no rule is enabled.
            bool CumpleValidaciones = true;

            // Confirmation is compared only when both strings are non-null, so a null confirmation
            // skips this rule.
            if (Contraseña != null && ConfirmarContraseña != null)
            {
                if (Contraseña != ConfirmarContraseña)
                {
                    CumpleValidaciones = false;
                }
            }

            if (CantidadMinimaCaracteres != null)
            {
                // A null password fails any enabled rule; for example "abc1" with a minimum of 6
                // fails here even if the other rules pass.
                if (Contraseña == null || Contraseña.Length < CantidadMinimaCaracteres)
                {
                    CumpleValidaciones = false;
                }
            }

            if (DebeContenerMinusculas == true)
            {
                if (Contraseña == null || !Minusculas.Any(M => Contraseña.Contains(M)))
                {
                    CumpleValidaciones = false;
                }
            }

            if (DebeContenerMayusculas == true)
            {
                if (Contraseña == null || !Mayusculas.Any(M => Contraseña.Contains(M)))
                {
                    CumpleValidaciones = false;
                }
            }

            if (DebeContenerNumeros == true)
            {
                if (Contraseña == null || !Numeros.Any(N => Contraseña.Contains(N)))
                {
                    CumpleValidaciones = false;
                }
            }

            return CumpleValidaciones;
        }
    }
}
