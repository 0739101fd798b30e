namespace Privenex.Coordinador.Interfaces.Models
{
    public class VirtualMachine
    {
        public int ID { get; set; }

        public int ID_SistemaOperativo { get; set; }

        public string Nombre { get; set; }

        public string IP { get; set; }

        public string Usuario { get; set; }

        /// <summary>
        /// Stored as plain text alongside the user name for connecting to the machine.
        /// </summary>
        public string Contraseña { get; set; }

        /// <summary>
        /// Para saber si la máquina recién se encendió.
        /// </summary>
        public bool FreshlyStarted { get; set; } //Para saber si la máquina recién se encendió

        public bool Ready { get; set; } //Para saber si la máquina está lista para ser usada
    }
}
