/*
 * Budget concept type holding a name, a percentage and a currency, each raising PropertyChanged
 * only when its value really changes. It has the same editable fields as ConceptoPresupuesto,
 * minus Monto, Total and Calculado. No code here copies one into the other.
 */
using System.ComponentModel;

namespace Privenex.Zaltano4.Entidades
{
    public class TipoConceptoPresupuesto : INotifyPropertyChanged
    {
        /// <summary>
        /// NroClientePrivenex raises no change event, unlike the editable fields.
        /// </summary>
        public int NroClientePrivenex { get; set; }
        private string _nombre;
        public string Nombre
        {
            get { return _nombre; }
            set
            {
                if(_nombre != value)
                {
                    _nombre = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Nombre)));
                }
            }
        }

        private decimal _porcentaje;
        public decimal Porcentaje
        {
            get { return _porcentaje; }
            set
            {
                // Decimal != compares numeric value, so 5 and 5.00 count as equal and raise no
                // event.
                if(_porcentaje != value)
                {
                    _porcentaje = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Porcentaje)));
                }
            }
        }

        private MonedaConceptoPresupuesto _moneda;
        public MonedaConceptoPresupuesto Moneda
        {
            get { return _moneda; }
            set
            {
                // For the currency enum, only a different member raises the event.
                if(_moneda != value)
                {
                    _moneda = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Moneda)));
                }
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
