/*
 * Holds the error details of an upload result, referenced by ResultadoUploadFile.error, and
 * renders all ten of its properties into one string through ToString.
 */
namespace Privenex.SetiUploader.Http
{
    public class ErrorUpload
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

        public override string ToString()
        {
            // The verbatim string keeps the source line breaks and indentation between fields as
            // part of the output; null properties format as empty text and status as its integer
            // value.
            return string.Format(@"nombreArchivo: {0}/n
                                   detalle: {1}/ncausa: {2}/nsoluciones: {3}/nundefinedError: {4}/n
                                    codigoError: {5}/n
                                    versionSistema: {6}/nstatus: {7}/ntipoError: {8}/nmensaje: {9}  ",
                nombreArchivo, detalle, causa, soluciones, undefinedError, codigoError, versionSistema, status, tipoError, mensaje);
        }
    }

}
