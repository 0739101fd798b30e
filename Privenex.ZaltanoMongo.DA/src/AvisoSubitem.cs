namespace Privenex.ZaltanoMongo.DA
{
    public class AvisoSubitem
    {
        public int NroItem { get; set; }
        public string TextoAviso { get; set; }
        public string Ncm { get; set; }
        public string PaisOrigen { get; set; }
        public string Catalogo { get; set; }
        public string Articulo { get; set; }
    }
}
