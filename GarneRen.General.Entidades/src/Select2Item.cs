namespace GarneRen.General.Entidades
{
    /// <summary>
    /// Opción de un combo Select2: id, texto y el HTML con que se muestra.
    /// </summary>
    public class Select2Item
    {
        public string id { get; set; }
        public string text { get; set; }
        public string html { get; set; }
    }
}
