namespace GarneRen.General.BaseDatos.SQL
{
    /// <summary>
    /// Parámetro (nombre sin @ y valor) con que SqlUtils llama a un stored procedure.
    /// </summary>
    public class ParametroStoredProcedure
    {
        public string Nombre { get; set; }
        public object Valor { get; set; }
    }
}
