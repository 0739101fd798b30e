/*
 * Maps each ResultadoUpload code to a retry decision and to a Spanish message for the user.
 */
namespace Privenex.SetiUploader.Http
{
    public static class Error
    {
        /// <summary>
        /// Returns true only for OK, AccesoDenegado and Exception. Every other code returns false,
        /// including codes reached through the default branch.
        /// </summary>
        public static bool esReprocesable(ResultadoUpload err)
        {
            switch (err)
            {
                // OK also counts as reprocessable, so true does not mean the upload failed.
                case ResultadoUpload.OK:
                    return true;

                case ResultadoUpload.AccesoDenegado: // No se loggeo correctamente
                    return true;

                case ResultadoUpload.Exception:
                    return true;

                case ResultadoUpload.ErrorParser:
                    return false;

                case ResultadoUpload.LegajoYaPresentado:
                    return false;

                case ResultadoUpload.ExtesionNoPermitida:
                    return false;

                case ResultadoUpload.LegajoNoEntregado:
                    return false;

                case ResultadoUpload.ErrorNoControlado:
                    return false;

                // Covers codes that have no case here, such as SesionVencida and ErrorLogin.
                default:
                    return false;
            }
        }

        /// <summary>
        /// Codes without a case return an empty string. Among them are Exception,
        /// ExtesionNoPermitida, LegajoNoEntregado and ErrorNoControlado, so an empty message does
        /// not mean success.
        /// </summary>
        public static string getDescripcionError(ResultadoUpload err)
        {
            switch (err)
            {
                case ResultadoUpload.OK:
                    return "Presentacion ok upload pdf.";

                case ResultadoUpload.Legajo_OK_SeSubioCorrectamente:
                    return "El legajo se subió correctamente, resta confirmacion por captcha.";

                case ResultadoUpload.SesionVencida:
                    return "El sistema no se encuentra logeado o por algun motivo se perdio la sesion al Seti Aduana Nivel 4.";

                case ResultadoUpload.ErrorParserEncabezadoRatificacion:
                    return "Error parseando el html de  de la ratificacion. No se pueden recuperar en encabezado del legajo a ratificar.";

                case ResultadoUpload.ErrorParserDetalleRatificacion:
                    return "Error parseando el html de detalles de la ratificacion. No se pueden recuperar los detalles del legajo a ratificar.";

                case ResultadoUpload.ErrorParser:
                    return "Error parseando el hmtl de respuespuesta upload F3101, verficar si cambio el formato de las pagina del sitio www.afip.gov.ar.";

                case ResultadoUpload.ErrorTransferenciaHttpSeti:
                    return "Error de tranferencia, no se pudo cargar la pagina del Seti Aduana Nivel 4.";

                case ResultadoUpload.AccesoDenegado:
                    return "Acceso denegado por no tener sesion activa.";

                case ResultadoUpload.LoginNoSepuedeCargarLaPagina:
                    // The embedded \n splits the message across two lines when it is displayed.
                    return "Se produjo un error en el aplicativo Seti Aduana Nivel 4, el Privenex Seti sube los formularios 3101 por seti aduana. \nEspere unos 30 minutos y vuelva a intentar.";

                case ResultadoUpload.LegajoYaPresentado:
                    return "Legajo ya fue digitalizado.";

                case ResultadoUpload.ErrorLogin:
                    return "Error en el Login.";

                case ResultadoUpload.ErrorLogin2:
                    return "Se pudo logear pero no pude capturar los hidden, probablemente cambio el html.";

                case ResultadoUpload.ErrorAlSeleccionarSetiAduanaNivel4:
                    return "Error al seleccionar el sistema Seti Aduana Nivel 4.";

                case ResultadoUpload.OK_GetTicket2:
                    return "Acuse de recibo de pdf, getTicket2 OK.";
                
                case ResultadoUpload.Legajo_No_Encontrado_Ratificacion:
                    return "Ratificacion de legajos, No se encontraron datos para ese legajo.";

                case ResultadoUpload.Captcha_Incorretor:
                    return "El captcha ingresado es incorrecto, por favor ingreselo nuevamente.";
                case ResultadoUpload.Captcha_Correcto:
                    return "El captcha esta correcto.";
                case ResultadoUpload.Error_Parseando_Respuesta_Validacion_Captcha:
                    return "No se puede parsear la pagina djPresentacion.";
                case ResultadoUpload.Captcha_OK:
                    return "El Captcha se descargo ok";
                case ResultadoUpload.ErrorParsenandoRespuestaLogin:
                    return "Error parseando la respuesta del login.";

                default:
                    // The empty string is the fallback for any code not listed above.
                    return "";
            }
        }
    }
}
