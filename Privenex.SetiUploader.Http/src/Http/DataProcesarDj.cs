/*
 * Plain data shapes for the result of processing a declaration, with no logic or validation:
 * ResultadoProcesarDJ holds a success flag beside a DataProcesarDJ payload and an ErrorDJ, and
 * each property keeps its default (null, false or 0) until something sets it.
 */
namespace Privenex.SetiUploader.Http
{
    public class DataProcesarDJ
    {
        public string pathPadre { get; set; }
        public string pathHijo { get; set; }
        public string informacionEstadoMessage { get; set; }
        public bool presentacionPagoPendiente { get; set; }
        public bool djPagable { get; set; }
        public string validatorRemoteServiceName { get; set; }
        public string contribuyenteCuit { get; set; }
        public string nroFormulario { get; set; }
        public string versionFormulario { get; set; }
        public string periodoFiscal { get; set; }
        public string nroTransaccion { get; set; }
        /// <summary>
        /// Typed as object, unlike the string properties around it, so it holds whatever value is
        /// assigned, with no conversion.
        /// </summary>
        public object usuarioCodigoLegajo { get; set; }
        public string fechaPresentacion { get; set; }
        public string fechaCreacion { get; set; }
        public bool metodoAlternativo { get; set; }
    };

    /// <summary>
    /// Has the same ten properties as ErrorUpload but no ToString override, so a change to one of
    /// these error shapes does not carry over to the other.
    /// </summary>
    public class ErrorDJ
    {
        public string nombreArchivo { get; set; }
        public string detalle { get; set; }
        public string causa { get; set; }
        public string soluciones { get; set; }
        public string undefinedError { get; set; }
        public string codigoError { get; set; }
        public string versionSistema { get; set; }
        public int status { get; set; }
        public string tipoError { get; set; }
        public string mensaje { get; set; }
    }

    public class ResultadoProcesarDJ
    {
        public bool success { get; set; }
        public DataProcesarDJ data { get; set; }
        public ErrorDJ error { get; set; }
    }
}
