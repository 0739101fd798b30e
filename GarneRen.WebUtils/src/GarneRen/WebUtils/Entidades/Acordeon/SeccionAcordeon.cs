/*
 * Plain data for one accordion section: a name, its text and a Div string.
 */
namespace GarneRen.WebUtils.Entidades.Acordeon
{
    public class SeccionAcordeon
    {
        public string Nombre { get; set; }
        public string Texto { get; set; }
        public string Div { get; set; }
    }
}
