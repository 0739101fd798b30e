using System;
using System.Security.Cryptography;
using System.Text;

namespace GarneRen.General.Entidades.Web
{
    /// <summary>
    /// Encabezados HMAC con que las aplicaciones se identifican ante las Web API de despachos:
    /// "AppID:firma:nonce:timestamp", donde firma = Base64(HMAC-SHA256(clave, AppID + timestamp + nonce)).
    /// </summary>
    public static class HmacUtils
    {
        public static string ObtenerHmacPrivenex2000()
        {
            return ObtenerHmac("Privenex2000", WebUtilsClaves.Privenex2000);
        }

        public static string ObtenerHmacPeltetorEscritorio()
        {
            return ObtenerHmac("PeltetorEscritorio", WebUtilsClaves.Privenex2000);
        }

        public static string ObtenerHmacPeltetorAplicacionAR()
        {
            return ObtenerHmac("PeltetorAplicacionAR", WebUtilsClaves.Privenex2000);
        }

        public static string ObtenerHmac(string AppID, string Clave)
        {
            string Timestamp = ((long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds).ToString();
            string Nonce = Guid.NewGuid().ToString("N");

            using (HMACSHA256 Hmac = new HMACSHA256(Encoding.UTF8.GetBytes(Clave)))
            {
                string Firma = Convert.ToBase64String(Hmac.ComputeHash(Encoding.UTF8.GetBytes(AppID + Timestamp + Nonce)));

                return AppID + ":" + Firma + ":" + Nonce + ":" + Timestamp;
            }
        }
    }
}
