namespace GarneRen.WebUtils.Entidades.Lista
{
    /// <summary>
    /// Icono que se muestra al lado del identificador de cada fila de una lista.
    /// </summary>
    public class WebUtilsListaIconoIdentificador
    {
        public string ClaseFontAwesome { get; set; }
        public string ColorHexadecimal { get; set; }
    }
}
