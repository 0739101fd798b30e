namespace Privenex.Zaltano4.DA.Entidades.SQL
{
    /// <summary>
    /// Catalogue row with its description and a suffix field, all strings.
    /// </summary>
    public class catalogo
    {
        private string _idcatalogo;
        private string _descripcion;
        private string _sufijoAA;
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
        public string sufijoAA
        {
            get
            {
                return _sufijoAA;
            }
            set
            {
                _sufijoAA = value;
            }
        }
    }
}
