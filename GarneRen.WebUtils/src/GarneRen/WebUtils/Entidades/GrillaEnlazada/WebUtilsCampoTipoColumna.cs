namespace GarneRen.WebUtils.Entidades.GrillaEnlazada
{
    /// <summary>
    /// Campo ya procesado y su tipo de columna.
    /// </summary>
    public class WebUtilsCampoTipoColumna
    {
        public string Campo { get; set; }
        public int? TipoColumnaID { get; set; }
    }
}
