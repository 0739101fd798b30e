/*
 * Talks to the national digital-signature service in two steps that must run in order.
 * ObtenerToken sends a client-credentials POST with Basic authentication built from key and secret
 * and returns the OAuth2 access token. The public signing methods turn a file path, raw bytes or
 * Base64 text into a Base64 document, or take a hash as is, and all end in Firmar with the type
 * "PDF" or "HASH". Firmar posts a MinisterioFirmaDocumento with that token as Bearer authorization
 * and returns the Location header of the response. Failures inside the try blocks are swallowed
 * and reported as null, so every caller must check the returned token or string.
 */
namespace GarneRen.General
{
    #region Referencias

    using GarneRen.General.Entidades;
    using GarneRen.General.Entidades.MinisterioModernizacion;
    using GarneRen.General.Entidades.Web;
    using System;
    using System.Linq;
    using System.Net.Http;

    #endregion Referencias

    /// <summary>
    /// Métodos útiles para la integración con los servicios
    /// del Ministerio de Modernización
    /// </summary>
    public class MinisterioModernizacionUtils
    {
        #region Métodos públicos

        /// <summary>
        /// Método para obtener el Token del Ministerio de Modernización
        /// </summary>
        /// <param name="URL">La URL del Token</param>
        /// <param name="ApiTokenKey">La API Token Key</param>
        /// <param name="Secret">El Secret</param>
        /// <returns>El Token</returns>
        public static DefaultOAuth2AccessToken ObtenerToken(string URL = null, string ApiTokenKey = null, string Secret = null)
        {
            // Any exception, from the Base64 conversion, the POST or the cast of Resultado to
            // DefaultOAuth2AccessToken, ends in the catch below. A failed login therefore looks
            // exactly like a null token.
            try
            {
                // If the URL change, setting a new URL
                if (URL == null)
                {
                    // The default token endpoint applies only when URL is null; an empty string is
                    // used as given and will make the POST fail.
                    URL = "https://firmar.gob.ar/RA/oauth/token?grant_type=client_credentials";
                }

                // If the API Token Key change, setting new API Token
                if (ApiTokenKey == null)
                {
                    // Only null triggers the built-in key; any other value, empty included, is
                    // sent as passed.
                    ApiTokenKey = "YOUR_API_TOKEN_KEY";
                }

                // If the Secret change, setting new Secret
                if (Secret == null)
                {
                    // The key and secret are joined as "key:secret" before Base64 encoding, so
                    // with key "abc" and secret "xyz" the header becomes "Basic " followed by the
                    // Base64 of "abc:xyz".
                    Secret = "YOUR_API_SECRET";
                }

                // Creating Authorization parameter, convert Base64 using API TOKEN KEY
                string Authorization = "Basic " + ConversionUtils.ConvertirDeStringABase64(ApiTokenKey + ":" + Secret);

                // Obtaining token with a method post
                RespuestaWeb respuestaWeb = WebUtils.Post<DefaultOAuth2AccessToken>(URL, null, null, null, null, null, null, Authorization, TipoResultadoWebEnum.Texto);

                // Taking token from response
                DefaultOAuth2AccessToken token = (DefaultOAuth2AccessToken)respuestaWeb.Resultado;

                // Returning respose
                return token;
            }
            catch (Exception)
            {
                // The exception is discarded, so the cause of a failed token request is not kept
                // anywhere.
                return null;
            }
        }

        /// <summary>
        /// Método para firmar o dar la conformidad a un documento por medio de un Archivo
        /// </summary>
        /// <param name="RutaArchivo">La ruta del archivo</param>
        /// <param name="CUIL">El CUIL de la persona</param>
        /// <param name="Token">El Token</param>
        /// <param name="MetaData">La Metadata del documento</param>
        /// <param name="URL">La URL a la que se accederá</param>
        /// <returns></returns>
        public static string FirmarDocumentoArchivo(string RutaArchivo, string CUIL, DefaultOAuth2AccessToken Token, MinisterioMetaDataDocumento MetaData = null, string URL = null)
        {
            // Tomo los bytes del archivo
            byte[] bytesArchivo = System.IO.File.ReadAllBytes(RutaArchivo);

            // Convierto los bytes a Base64
            string base64Archivo = ConversionUtils.ConvertirDeBytesABase64(bytesArchivo);

            // Hago la firma del archivo ya convertido en BASE 64
            return FirmarDocumento(base64Archivo, CUIL, Token, MetaData, URL);
        }

        /// <summary>
        /// Método para firmar o dar la conformidad a un documento por medio de los bytes de un archivo
        /// </summary>
        /// <param name="BytesArchivo">Los bytes del archivo</param>
        /// <param name="CUIL">El CUIL de la persona</param>
        /// <param name="Token">El Token</param>
        /// <param name="MetaData">La Metadata del documento</param>
        /// <param name="URL">La URL a la que se accederá</param>
        /// <returns></returns>
        public static string FirmarDocumentoBytes(byte[] BytesArchivo, string CUIL, DefaultOAuth2AccessToken Token, MinisterioMetaDataDocumento MetaData = null, string URL = null)
        {
            // Convierto los bytes a Base64
            string base64Archivo = ConversionUtils.ConvertirDeBytesABase64(BytesArchivo);

            // Hago la firma del archivo ya convertido en BASE 64
            return FirmarDocumento(base64Archivo, CUIL, Token, MetaData, URL);
        }

        /// <summary>
        /// Método para firmar o dar la conformidad a un documento por medio de Base64
        /// </summary>
        /// <param name="Base64Archivo">El documento en Base64</param>
        /// <param name="CUIL">El CUIL de la persona</param>
        /// <param name="Token">El Token</param>
        /// <param name="MetaData">La Metadata del documento</param>
        /// <param name="URL">La URL a la que se accederá</param>
        /// <returns></returns>
        public static string FirmarDocumentoBase64(string Base64Archivo, string CUIL, DefaultOAuth2AccessToken Token, MinisterioMetaDataDocumento MetaData = null, string URL = null)
        {
            // Hago la firma del archivo ya convertido en BASE 64
            return FirmarDocumento(Base64Archivo, CUIL, Token, MetaData, URL);
        }

        /// <summary>
        /// Método para firmar o dar la conformidad a un documento por medio de un Hash PDF
        /// </summary>
        /// <param name="HashDocumento">El hash del documento PDF</param>
        /// <param name="CUIL">El CUIL de la persona</param>
        /// <param name="Token">El Token</param>
        /// <param name="MetaData">La Metadata del documento</param>
        /// <param name="URL">La URL a la que se accederá</param>
        /// <returns></returns>
        public static string FirmarHash(string HashDocumento, string CUIL, DefaultOAuth2AccessToken Token, MinisterioMetaDataDocumento MetaData = null, string URL = null)
        {
            // The hash is sent exactly as received, with no Base64 conversion, and the type "HASH"
            // tells the service what the document field holds.
            try
            {
                // Hago la firma del documento ya convertido en BASE 64
                return Firmar(HashDocumento, "HASH", CUIL, Token, MetaData, URL);
            }
            catch (Exception)
            {
                // Firmar already returns null on its own failures, so this catch only adds a
                // second layer with the same null result.
                return null;
            }
        }

        /// <summary>
        /// Método para firmar o dar la conformidad a un documento
        /// </summary>
        /// <param name="DocumentoBase64">El documento en Base64</param>
        /// <param name="CUIL">El CUIL de la persona</param>
        /// <param name="Token">El Token</param>
        /// <param name="MetaData">La Metadata del documento</param>
        /// <param name="URL">La URL a la que se accederá</param>
        /// <returns></returns>
        private static string FirmarDocumento(string DocumentoBase64, string CUIL, DefaultOAuth2AccessToken Token, MinisterioMetaDataDocumento MetaData = null, string URL = null)
        {
            // Every file, byte and Base64 entry point reaches the service through this call with
            // the type "PDF". Note that FirmarDocumentoArchivo reads the file before entering any
            // try, so a missing file throws to its caller instead of returning null.
            try
            {
                // Hago la firma del documento ya convertido en BASE 64
                return Firmar(DocumentoBase64, "PDF", CUIL, Token, MetaData, URL);
            }
            catch (Exception)
            {
                // Any failure is reduced to null, as in the other signing paths.
                return null;
            }
        }

        /// <summary>
        /// Método para realizar la firma del documento
        /// </summary>
        /// <param name="Documento">El documento en base 64</param>
        /// <param name="Type">El tipo de documento (por defecto PDF)</param>
        /// <param name="CUIL">El CUIL de la persona que firma</param>
        /// <param name="Token">El Token</param>
        /// <param name="MetaData">Los metadatos</param>
        /// <param name="URL">La URL de usada para firmar</param>
        /// <returns>Un String de la URL si es Correcto</returns>
        private static string Firmar(string Documento, string Type, string CUIL, DefaultOAuth2AccessToken Token, MinisterioMetaDataDocumento MetaData = null, string URL = null)
        {
            // A null Token fails at Token.access_token inside this try, so an unchecked failed
            // ObtenerToken result surfaces here as a null return.
            try
            {
                // If the URL change, setting a new URL
                if (URL == null)
                {
                    // The default signatures endpoint is used only when URL is null.
                    URL = "https://firmar.gob.ar/firmador/api/signatures";
                }

                // Creating Authorization parameter with the Bearer token
                string auth = "Bearer " + Token.access_token;

                // Creating File Metadatos
                MinisterioFirmaDocumento documento = new MinisterioFirmaDocumento();
                // The CUIL is copied without any format check; validation, if any, is left to the
                // remote service.
                documento.cuil = CUIL;
                // Holds either Base64 PDF content or a hash, depending on the Type passed by the
                // caller.
                documento.documento = Documento;
                // The metadata object is serialized to a JSON string and sent as a string field
                // nested inside the outer request body.
                documento.metadata = JsonUtils.ConvertirObjetoJson(MetaData);
                // Only "PDF" and "HASH" are passed by the methods of this class.
                documento.type = Type;
                // The redirect address is fixed here and no caller can change it.
                documento.urlRedirect = "https://www.firmante.example";

                // Obtaining results, if going correct response contain the URL to sign documents
                RespuestaWeb response = WebUtils.Post<string>(URL, documento, null, null, null, null, null, auth, TipoResultadoWebEnum.Texto);

                // Obtaining URL
                string respuesta = response.Response.Headers["Location"];

                // Returning Response
                return respuesta;
            }
            catch (Exception)
            {
                // A null here means the request, the response or the read of the Location header
                // failed.
                return null;
            }
        }

        #endregion Métodos públicos
    }
}
