using System.Collections.Generic;

namespace Privenex.Coordinador.Interfaces.Models
{
    /// <summary>
    /// Coordinador user (Coordinador_Users), linked to its LoginUtils user, with the machines and
    /// services it may use (filled by IncludeMachines / IncludeServices).
    /// </summary>
    public class User
    {
        public int Id { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }

        public bool Admin { get; set; }

        public int? LoginUtilsId { get; set; }

        public IEnumerable<Service> Services { get; set; }

        public IEnumerable<VirtualMachine> VirtualMachines { get; set; }
    }
}
