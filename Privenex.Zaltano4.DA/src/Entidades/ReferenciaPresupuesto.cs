/*
 * Budget reference made of a name and a value that raises PropertyChanged when either one changes.
 * It is the element type of Presupuesto's Referencias list.
 */
using System.ComponentModel;

namespace Privenex.Zaltano4.Entidades
{
    public class ReferenciaPresupuesto : INotifyPropertyChanged
    {
        private string _nombre;
        public string Nombre
        {
            get { return _nombre; }
            set
            {
                // Each setter assigns and notifies only on a real change. The event carries the
                // property name, so a listener can tell Nombre from Valor.
                if(_nombre != value)
                {
                    _nombre = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Nombre)));
                }
            }
        }

        private string _valor;
        public string Valor
        {
            get { return _valor; }
            set
            {
                if(_valor != value)
                {
                    _valor = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Valor)));
                }
            }
        }

        /// <summary>
        /// With no listeners, PropertyChanged is null, which the ?.Invoke calls tolerate.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
