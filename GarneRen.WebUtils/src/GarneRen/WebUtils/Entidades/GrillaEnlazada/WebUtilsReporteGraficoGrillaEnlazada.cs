namespace GarneRen.WebUtils.Entidades.GrillaEnlazada
{
    /// <summary>
    /// Fila de un gráfico de la grilla enlazada: valor agrupado y cantidad.
    /// </summary>
    public class WebUtilsReporteGraficoGrillaEnlazada
    {
        public string Descripcion { get; set; }
        public int Cantidad { get; set; }
    }
}
