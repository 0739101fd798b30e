/*
 * Ties one ventaja string to an article identified by idcatalogo and idarticulo, through plain
 * get/set properties.
 */
namespace Privenex.Zaltano4.DA.Entidades.SQL
{
    public class articulo_ventaja
    {
        private string _idcatalogo;
        private string _idarticulo;
        /// <summary>
        /// A single string, so an article with several ventajas needs one instance per ventaja; no
        /// list or separator handling exists here.
        /// </summary>
        private string _ventaja;

        public string idcatalogo
        {
            get
            {
                return _idcatalogo;
            }
            set
            {
                _idcatalogo = value;
            }
        }

        public string idarticulo
        {
            get
            {
                return _idarticulo;
            }
            set
            {
                _idarticulo = value;
            }
        }

        public string ventaja
        {
            get
            {
                return _ventaja;
            }
            set
            {
                _ventaja = value;
            }
        }

    }
}
