namespace GarneRen.WebUtils.Entidades
{
    /// <summary>
    /// Pedido de las actividades de un objeto.
    /// </summary>
    public class WebUtilsParametrosObtenerActividades
    {
        public string ID { get; set; }
        public int? ObjetoID { get; set; }
    }
}
