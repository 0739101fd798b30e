/*
 * Budget line that raises PropertyChanged for its name, amount, percentage and currency, so a
 * bound view refreshes as they are edited. Total is not stored and is recomputed from amount and
 * percentage on every read.
 */
using System.ComponentModel;

namespace Privenex.Zaltano4.Entidades
{
    public class ConceptoPresupuesto : INotifyPropertyChanged
    {
        private string _nombre;
        public string Nombre
        {
            get { return _nombre; }
            set
            {
                // Each setter compares before assigning, so writing the same value raises no
                // event.
                if(_nombre != value)
                {
                    _nombre = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Nombre)));
                }
            }
        }

        private decimal _monto;
        public decimal Monto
        {
            get { return _monto; }
            set
            {
                if(_monto != value)
                {
                    _monto = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Monto)));
                }
            }
        }

        private decimal _porcentaje;
        public decimal Porcentaje
        {
            get { return _porcentaje; }
            set
            {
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
                if(_moneda != value)
                {
                    _moneda = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Moneda)));
                }
            }
        }
        /// <summary>
        /// Total is Monto plus Porcentaje percent of it. For example, 200 with 21 gives 200 + 42 =
        /// 242. It raises no PropertyChanged of its own, so a view bound to Total is not told when
        /// Monto or Porcentaje change.
        /// </summary>
        public decimal Total
        {
            get { return _monto + (_monto * _porcentaje / 100.0m); }
        }
        /// <summary>
        /// Calculado is a plain auto-property with no change notice, and its default is null.
        /// </summary>
        public bool? Calculado { get; set; }
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
