/*
 * Third-party bank whose ICodDesc description is read-only.
 */
namespace Privenex.Zaltano4.Entidades
{
    public class BancoTerceros : ICodDesc
    {
        public string Codigo { get; set; }
        public string Nombre { get; set; }
        /// <summary>
        /// No setter exists: Descripcion always returns Nombre, so a null Nombre gives a null
        /// description.
        /// </summary>
        public string Descripcion
        {
            get { return Nombre; }
        }
    }
}
