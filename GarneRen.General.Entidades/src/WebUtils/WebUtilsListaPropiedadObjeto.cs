/*
 * Display settings for one property of a list row: visibility, editability, icon and text colors,
 * column span, click handlers and CSS.
 */
using GarneRen.General.Entidades.Login;


namespace GarneRen.General.Entidades.WebUtils
{
    public class WebUtilsListaPropiedadObjeto
    {
        public string Nombre { get; set; }
        public bool Visible { get; set; }
        public bool Modificable { get; set; }
        public string ColorHexadecimalIcono { get; set; }
        public string ColorHexadecimalTexto { get; set; }
        public int ColSpan { get; set; }
        public bool Display { get; set; }
        public string OnClick { get; set; }
        public string FuncionClick { get; set; }
        public string Css { get; set; }

        /// <summary>
        /// The defaults give a visible, editable, displayed property spanning one column; the
        /// colors, click handlers and Css stay null.
        /// </summary>
        public WebUtilsListaPropiedadObjeto()
        {
            Visible = true;
            Modificable = true;
            ColSpan = 1;
            Display = true;
        }
    }
}
