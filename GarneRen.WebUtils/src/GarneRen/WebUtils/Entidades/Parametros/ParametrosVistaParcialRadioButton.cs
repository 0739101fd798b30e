/*
 * Options for one radio button: element ID, group name, label, change script, initial state and
 * font size.
 */
namespace GarneRen.WebUtils.Entidades.Parametros
{
    public class ParametrosVistaParcialRadioButton
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public string Texto { get; set; }
        public string OnChange { get; set; }
        public bool Activado { get; set; }
        public string FontSize { get; set; }
    }
}
