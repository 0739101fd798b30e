/*
 * Uploads a text file to a remote API and builds an auto-login URL for a user, both authenticated
 * by an encrypted token. The token is a pipe-separated message holding the local date and the user
 * name, encrypted by Rijndael in CBC mode with a PBKDF2-derived key, then Base64-encoded. The
 * upload appends claveMaestra as the message's last field and sends the token in the Authorization
 * header. The login URL omits that field and re-encodes the token in a URL-safe form. The
 * constructor sets the shared HttpClient's base address once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;

namespace Privenex.ZaltanoMongo.DA
{
    public class ZaltanoAdvancedService
    {
        private readonly HttpClient httpClient;
        private readonly ILogger logger;

        /// <summary>
        /// Recomputed from the local clock on every read, so the value changes when the month or
        /// year changes; the month is not zero-padded.
        /// </summary>
        private string claveMaestra => DateTime.Now.Year.ToString() + "MASTER_KEY_PLACEHOLDER" + DateTime.Now.Month.ToString();

        public ZaltanoAdvancedService(ILogger<ZaltanoAdvancedService> logger, HttpClient httpClient)
        {
            this.logger = logger;
            this.httpClient = httpClient ?? throw new ArgumentNullException(nameof(httpClient));
            // This changes the injected client itself, and the relative request path below
            // resolves against it; HttpClient rejects a BaseAddress change after it has sent its
            // first request.
            this.httpClient.BaseAddress = new Uri("https://api.advanced.portal.example");
        }

        public async Task<IEnumerable<string>> EnviarTxtAZaltanoAdvanced(
            int UsuarioId, string UserName, byte[] txt, CancellationToken cancellationToken)
        {
            using var message = new HttpRequestMessage(HttpMethod.Post, "/api/ArchivoDespacho/PostCargarArchivo");
            // TryAddWithoutValidation lets the raw Base64 token, which has no scheme prefix, go in
            // without header parsing.
            message.Headers.TryAddWithoutValidation("Authorization", ObtenerCadenaAutenticacion(UserName, claveMaestra));
            message.Content = new StringContent(JsonConvert.SerializeObject(new
            {
                UsuarioId,
                Base64 = Convert.ToBase64String(txt)
            }), encoding: Encoding.UTF8, mediaType: "application/json");
            var respuesta = await this.httpClient.SendAsync(message, cancellationToken);
            logger?.LogInformation("Txt enviado a zaltano advanced");
            logger?.LogInformation("Status code respuesta: {0}", (int)respuesta.StatusCode);
            // The body is read and logged before EnsureSuccessStatusCode, so the content of a
            // failed response is still logged before the exception is thrown.
            var contenidoRespuesta = await respuesta.Content.ReadAsStringAsync();
            logger?.LogInformation("Contenido respuesta: {0}", contenidoRespuesta);
            respuesta.EnsureSuccessStatusCode();
            // Only each error's Descripcion is returned; a missing or null Errores list gives an
            // empty sequence.
            return JsonConvert.DeserializeObject<ResultadoEnviarTxt>(contenidoRespuesta).Errores?.Select(e => e.Descripcion) ?? Enumerable.Empty<string>();
        }

        public string ObtenerUrlAutoLogin(string UserName)
        {
            // No password is passed, so the encrypted message has only the LOGIN, date and
            // user-name fields.
            string clave = ObtenerCadenaAutenticacion(UserName);
            // The Base64 token is ASCII, so these bytes match its characters one to one before the
            // URL-safe encoding.
            clave = UrlTokenEncode(Encoding.ASCII.GetBytes(clave));
            return $"https://advanced.portal.example?Login={clave}";
        }

        /// <summary>
        /// Shape of the upload response's JSON, used only to read the error list.
        /// </summary>
        private class ResultadoEnviarTxt
        {
            public string NombreArchivo { get; set; }
            public IEnumerable<Error> Errores { get; set; }

            public class Error
            {
                public string Codigo { get; set; }
                public string Descripcion { get; set; }
            }
        }

        private static readonly string SalteoGenerico = "SALT_PLACEHOLDER";
        private static readonly string KeyGenerico = "IV_PLACEHOLDER16";

        #region Utilidades

        /// <summary>
        /// Esta funcion genera la canena de autorización que se utiliza para llenar el campo auth.auth
        /// en el formulario que envía el login.
        /// </summary>
        /// <param name="NombreUsuario">Nombre de usuario</param>
        /// <param name="Contraseña">Contraseña, opcional</param>
        private static string ObtenerCadenaAutenticacion(string NombreUsuario, string Contraseña = null)
        {
            // Day and month are not zero-padded and come from local time, so the token differs
            // from one day to the next.
            string mensaje = $"LOGIN|{DateTime.Now.Day}/{DateTime.Now.Month}/{DateTime.Now.Year}|{NombreUsuario}";

            // A null, empty or whitespace-only password adds no field.
            if (!string.IsNullOrWhiteSpace(Contraseña))
            {
                mensaje += $"|{Contraseña}";
            }

            return Encriptar(mensaje, "PASSWORD_PLACEHOLDER");
        }

        private static string Encriptar(string Texto, string Contraseña, string Salteo = null, string Key = null)
        {
            if (Salteo == null || Salteo.Trim() == "") Salteo = SalteoGenerico;
            if (Key == null || Key.Trim() == "") Key = KeyGenerico;

            byte[] TextoBytes = Encoding.UTF8.GetBytes(Texto);
            byte[] KeyBytes = new byte[32];
            byte[] Resultado;

            // This constructor derives 32 bytes, an AES-256 key, using PBKDF2 with SHA-1 and 1000
            // iterations; a salt shorter than 8 bytes makes it throw.
            using (Rfc2898DeriveBytes key = new Rfc2898DeriveBytes(Contraseña, Encoding.ASCII.GetBytes(Salteo)))
            {
                KeyBytes = key.GetBytes(32);
            }

            // Zero padding fills the message with zero bytes up to a multiple of 16, so 20 bytes
            // encrypt to 32; whoever decrypts must strip the trailing zeros. The Key argument
            // serves as the IV and must be 16 ASCII bytes.
            using (RijndaelManaged RMCrypto = new RijndaelManaged
            {
                Mode = CipherMode.CBC,
                Padding = PaddingMode.Zeros
            })
            using (ICryptoTransform encryptor = RMCrypto.CreateEncryptor(KeyBytes, Encoding.ASCII.GetBytes(Key)))
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    using (CryptoStream cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write))
                    {
                        cs.Write(TextoBytes, 0, TextoBytes.Length);
                        cs.FlushFinalBlock();
                        // Read after FlushFinalBlock so the last padded block is included.
                        Resultado = ms.ToArray();
                        cs.Close();
                    }
                    ms.Close();
                }
            }
            return Convert.ToBase64String(Resultado);
        }

        /// <summary>
        /// Converts to Base64, strips the trailing '=' signs, maps '+' to '-' and '/' to '_', and
        /// appends one digit giving how many '=' were removed. For example, bytes "AB" give "QUI=",
        /// which becomes "QUI1".
        /// </summary>
        private static string UrlTokenEncode(byte[] input)
        {
            if (input == null) {
                throw new ArgumentNullException("input");
            }
            if (input.Length < 1) {
                return string.Empty;
            }
            char[] chArray = null;
            string str = Convert.ToBase64String(input);
            if (str == null) {
                return null;
            }
            int length = str.Length;
            while (length > 0) {
                if (str[length - 1] != '=') {
                    break;
                }
                length--;
            }
            chArray = new char[length + 1];
            // 48 is the character '0', so 0, 1 or 2 removed '=' signs become '0', '1' or '2'.
            chArray[length] = (char)(48 + str.Length - length);
            for (int i = 0; i < length; i++) {
                char ch = str[i];
                switch (ch) {
                    case '+':
                        chArray[i] = '-';
                        continue;
                    case '/':
                        chArray[i] = '_';
                        continue;
                    case '=':
                        chArray[i] = ch;
                        continue;
                }
                chArray[i] = ch;
            }
            return new string(chArray);
        }

        #endregion
    }
}
