/*
 * Holds one submitted declaration, made of CUIT, form, period, transaction and submission date.
 * All of them are strings that start empty.
 */
namespace Privenex.SetiUploader.Http
{
    public class DatoDJPresenada
    {
        private string _cuit="";
        private string _formulario="";
        private string _periodo="";
        private string _transaccion="";
        private string _fechaPresentado="";

        public string Cuit
        {
            get { return _cuit; }
            set { _cuit = value; }
        }
        
        public string Formulario
        {
            get { return _formulario; }
            set { _formulario = value; }
        }
        
        public string Periodo
        {
            get { return _periodo; }
            set { _periodo = value; }
        }
        
        public string Transaccion
        {
            get { return _transaccion; }
            set { _transaccion = value; }
        }
        
        public string FechaPresentado
        {
            get { return _fechaPresentado; }
            set { _fechaPresentado = value; }
        }
        public override string ToString()
        {
            string res="";
            // Labels and values are joined in a fixed order. For example, Cuit "1" with the other
            // fields empty gives "CUIT: 1 FORMULARIO:   PERIODO: ..." with the empty values left
            // blank.
            res = "CUIT: " + _cuit + " FORMULARIO:  " + _formulario + " PERIODO: " + _periodo + " TRANSACCION: " + _transaccion + " FECHAPRESENADO: " + _fechaPresentado;

            return res;
        }
    }
}
