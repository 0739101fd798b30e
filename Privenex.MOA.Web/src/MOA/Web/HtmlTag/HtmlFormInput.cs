namespace Privenex.MOA.Web.HtmlTag
{
    /// <summary>
    /// Formulario leido de la pagina (atributos name, action, method y target).
    /// </summary>
    public class HtmlForm
    {
        public string Name;
        public string Action;
        public string Method;
        public string Target;
    }

    /// <summary>
    /// Input leido de la pagina; Checked guarda el valor del atributo checked ("" si no lo tiene).
    /// </summary>
    public class InputHidden
    {
        public string Name;
        public string Value;
        public string Type;
        public string Checked;
    }
}
