namespace Privenex.ProcesoSelderix
{
    /// <summary>
    /// Pantalla que FormPrincipal muestra sobre el listado de internos y que sabe volver por si
    /// misma (Escape llama a LlamarEventoVolver).
    /// </summary>
    public interface IPantallaSecundaria
    {
        void LlamarEventoVolver();
    }
}
