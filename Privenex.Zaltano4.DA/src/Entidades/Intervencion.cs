/*
 * Record of an id and a description per customer number, usable as a binding source through its
 * single event.
 */
using System.ComponentModel;

namespace Privenex.Zaltano4.Entidades
{
    /// <summary>
    /// Intervention type whose description raises PropertyChanged; Id and NroClientePrivenex send no
    /// change notice.
    /// </summary>
    public class Intervencion : INotifyPropertyChanged
    {
        public string Id { get; set; }
        public int NroClientePrivenex { get; set; }

        private string _descripcion;
        public string Descripcion
        {
            get { return _descripcion; }
            set
            {
                // String != compares contents, so setting a new string equal to the old one raises
                // nothing. Going from null to an empty string does raise the event.
                if(_descripcion != value)
                {
                    _descripcion = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Descripcion)));
                }
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
