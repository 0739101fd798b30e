/*
 * Holds four values of one DIB record: the strings CLICUI and JRDNRO, the decimal DIBVALOR and the
 * int DIBEXENTO. Each sits in a private field behind a get/set property that stores and returns it
 * unchanged.
 */
namespace Privenex.Zaltano4.DA.Entidades.SQL
{
    public class DIB
    {
        private string _CLICUI;
        private string _JRDNRO;
        /// <summary>
        /// Non-nullable decimal, so a value that was never set reads as 0 and cannot be told apart
        /// from a real 0.
        /// </summary>
        private decimal _DIBVALOR;
        /// <summary>
        /// An int rather than a bool, so any integer is accepted as given.
        /// </summary>
        private int _DIBEXENTO;
        public string CLICUI
        {
            get
            {
                return _CLICUI;
            }
            set
            {
                _CLICUI = value;
            }
        }
        public string JRDNRO
        {
            get
            {
                return _JRDNRO;
            }
            set
            {
                _JRDNRO = value;
            }
        }
        public decimal DIBVALOR
        {
            get
            {
                return _DIBVALOR;
            }
            set
            {
                _DIBVALOR = value;
            }
        }
        public int DIBEXENTO
        {
            get
            {
                return _DIBEXENTO;
            }
            set
            {
                _DIBEXENTO = value;
            }
        }
    }
}
