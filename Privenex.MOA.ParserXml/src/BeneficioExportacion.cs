/*
 * Holds one export-benefit record as plain strings, filled from a detalle element by
 * doBeneficioExportacion in ParserXml.
 */
namespace Privenex.MOA.ParseXml
{
    public class BeneficioExportacion
    {

        public string cuitDsp = null;
        public string descDsp = null;
        public string cuitImEx = null;
        public string descImEx = null;

        public string agentecuit = null;
        public string agentetage = null;
        public string razon = null;

        public string oficializacionfecha = null;
        public string declaracion = null;

        /// <summary>
        /// These seven status values are read from child tags with the same names, each from the
        /// first match at any depth.
        /// </summary>
        public string postembarque = null;
        public string cruceManifiesto = null;
        public string estReintegro = null;
        public string autorizacion = null;
        public string cumplido = null;
        public string cumplidaCerrada = null;
        public string factAutoriz = null;

    }
}
