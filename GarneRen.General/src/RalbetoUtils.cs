using GarneRen.General.Entidades;
using GarneRen.General.Entidades.Web;
using GarneRen.General.Entidades.WebService;
using System;

namespace GarneRen.General
{
    public static class RalbetoUtils
    {
        /// <summary>
        /// Sends nothing when the recipient number is null, empty or only whitespace. A null RALBETO
        /// object throws before the check.
        /// </summary>
        public static void EnviarRalbeto(RalbetoWS RALBETO)
        {
            if (RALBETO.TelefonoDestinatario != null && RALBETO.TelefonoDestinatario.Trim() != "")
            {
                WebUtils.Post<bool>("http://utilidades.example/api/RALBETO/PostRALBETO", RALBETO);
            }
        }
    }
}
