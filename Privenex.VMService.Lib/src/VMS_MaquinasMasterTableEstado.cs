using System;

namespace Privenex.VMService.Lib
{
    /// <summary>
    /// Live state of one machine, keyed by ID_MaquinaRensatix and pointing at a
    /// VMS_MaquinasTiposEstado row. Usage figures are kept as strings, so parse them before
    /// comparing. Inicio and Apagado stay null until set.
    /// </summary>
    public  class VMS_MaquinasMasterTableEstado
    {
        public int ID_MaquinaRensatix { get; set; }
        public int ID_MaquinaEstado { get; set; }
        public string CPUUsage { get; set; }
        public string MemoryAssigned { get; set; }
        public string Version { get; set; }
        public string Token { get; set; }
        public DateTime? Inicio { get; set; }
        public DateTime? Apagado { get; set; }
        public int ID_TipoDeServicio { get; set; }
        /// <summary>
        /// Dedicada, EnEspera and Apagando are ints used as flags, not bools.
        /// </summary>
        public int Dedicada { get; set; }
        public int EnEspera { get; set; }
        public int Apagando { get; set; }

    }
}
