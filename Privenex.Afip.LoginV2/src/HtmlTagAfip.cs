namespace Privenex.ParseHtmlV2
{
    /// <summary>
    /// Datos de un form de las paginas de AFIP; Action es la direccion a la que postea.
    /// </summary>
    public class HtmlFormAfip
    {
        public string Name;
        public string Action;
        public string Target;
    }

    /// <summary>
    /// Un input (hidden o de texto) de las paginas de AFIP.
    /// </summary>
    public class InputHiddenAfip
    {
        public string Name;
        public string Value;
    }
}
