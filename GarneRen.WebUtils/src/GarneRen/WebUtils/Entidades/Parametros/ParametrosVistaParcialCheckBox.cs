using GarneRen.WebUtils.Entidades.Enums;

namespace GarneRen.WebUtils.Entidades.Parametros
{
    /// <summary>
    /// Parámetros de un checkbox.
    /// </summary>
    public class ParametrosVistaParcialCheckBox
    {
        public string ID { get; set; }
        public string Texto { get; set; }
        public bool Activado { get; set; }
        public bool Modificable { get; set; }
        public string OnChange { get; set; }
        public TipoCheckBoxEnum Tipo { get; set; }

        public ParametrosVistaParcialCheckBox()
        {
            Modificable = true;
        }
    }
}
