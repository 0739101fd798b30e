/*
 * Pairs a posicion with an anexo, both held as plain strings with no checks, so any text,
 * including null, passes through unchanged.
 */
namespace privenex.simi.DAL.Entities
{
    public class SYDELIAPosicionesRes5
    {
        #region :: PROPIEDADES ::
        private string _posicion;

        public string posicion
        {
            get { return _posicion; }
            set { _posicion = value; }
        }

        private string _anexo;

        public string anexo
        {
            get { return _anexo; }
            set { _anexo = value; }
        }
        #endregion
    }
}
