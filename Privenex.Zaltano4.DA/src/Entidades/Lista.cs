/*
 * Code and description pair exposed through ICodDesc, both settable strings.
 */
namespace Privenex.Zaltano4.Entidades
{
    public class Lista : ICodDesc
    {
        public string Codigo { get; set; }
        public string Descripcion { get; set; }
    }
}
