/*
 * Carries one FACTURA string for an interno with an int ORDEN position; the properties store
 * values unchanged.
 */
namespace Privenex.Zaltano4.DA.Entidades.SQL
{
    public class FACTURAS
    {
        private string _interno;
        /// <summary>
        /// Reads 0 when never set, and nothing here keeps ORDEN unique within an interno.
        /// </summary>
        private int _ORDEN;
        private string _FACTURA;
        public string interno
        {
            get
            {
                return _interno;
            }
            set
            {
                _interno = value;
            }
        }
        public int ORDEN
        {
            get
            {
                return _ORDEN;
            }
            set
            {
                _ORDEN = value;
            }
        }
        public string FACTURA
        {
            get
            {
                return _FACTURA;
            }
            set
            {
                _FACTURA = value;
            }
        }
    }
}
