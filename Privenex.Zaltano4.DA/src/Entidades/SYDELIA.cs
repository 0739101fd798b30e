namespace Privenex.Zaltano4.Entidades
{
    /// <summary>
    /// An SYDELIA entry: a tariff position and its annex number.
    /// </summary>
    public class SYDELIA
    {
        public string Posicion { get; set; }
        public int Anexo { get; set; }
    }
}
