namespace GarneRen.WebUtils.Entidades
{
    /// <summary>
    /// Parámetro (nombre sin @ y valor) de un stored procedure.
    /// </summary>
    public class WebUtilsParametroStoredProcedure
    {
        public string Nombre { get; set; }
        public object Valor { get; set; }
    }
}
