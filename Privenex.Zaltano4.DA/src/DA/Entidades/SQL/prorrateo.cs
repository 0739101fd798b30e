/*
 * Holds one named amount under an interno: a codigo string, its descripcion and a decimal valor,
 * each behind a property with no checks.
 */
namespace Privenex.Zaltano4.DA.Entidades.SQL
{
    public class prorrateo
    {
        private string _interno;
        private string _codigo;
        private string _descripcion;
        /// <summary>
        /// valor is a non-nullable decimal, so 0 cannot be told apart from unset, and nothing here
        /// sums values across codigo rows of the same interno.
        /// </summary>
        private decimal _valor;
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
        public string codigo
        {
            get
            {
                return _codigo;
            }
            set
            {
                _codigo = value;
            }
        }
        public string descripcion
        {
            get
            {
                return _descripcion;
            }
            set
            {
                _descripcion = value;
            }
        }
        public decimal valor
        {
            get
            {
                return _valor;
            }
            set
            {
                _valor = value;
            }
        }
    }
}
