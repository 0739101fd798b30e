/*
 * Options for a spinner: its style, which defaults to Spinner2, plus font size and color strings
 * left null until set.
 */
using GarneRen.WebUtils.Entidades.Enums;

namespace GarneRen.WebUtils.Entidades.Parametros
{
    public class ParametrosVistaParcialSpinner
    {
        public TipoSpinnerEnum TipoSpinner { get; set; }
        public string FontSize { get; set; }
        public string Color { get; set; }

        public ParametrosVistaParcialSpinner()
        {
            TipoSpinner = TipoSpinnerEnum.Spinner2;
        }
    }
}
