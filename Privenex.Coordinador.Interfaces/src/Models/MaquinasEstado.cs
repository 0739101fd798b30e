namespace Privenex.Coordinador.Interfaces.Models
{
    public enum MaquinasEstado
    {
        /// <summary>
        /// Zero is the default, so an unset state reads as None rather than Off.
        /// </summary>
        None = 0,

        Running,

        Off,

        // Nombres con que el servicio de máquinas (Privenex.VMService) guarda los mismos estados
        Encendido = Running,

        Apagado = Off
    }
}
