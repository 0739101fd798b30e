namespace Privenex.Zaltano4
{
    /// <summary>
    /// Resultado de UpdateCheck.DescargarActualizacion.
    /// </summary>
    public enum ResultadoDescargaActualizacion
    {
        OK,
        Error,
        NoHayActualizacion
    }
}
