namespace GarneRen.General.BaseDatos.Utilidades
{
    /// <summary>
    /// Reemplazo de texto en el cuerpo de una notificación: cada aparición de Texto pasa a ser TextoReemplazar.
    /// </summary>
    public class UtilidadesTextoReemplazo
    {
        public string Texto { get; set; }
        public string TextoReemplazar { get; set; }
    }
}
