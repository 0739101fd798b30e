/*
 * Log entry for a virtual machine, optionally tied to a session, stamped with the local creation
 * time.
 */
using System;

namespace Privenex.Coordinador.Interfaces.Models
{
    public class VmLog
    {
        public int Id { get; set; }

        public string LogString { get; set; }

        public int? LogSessionId { get; set; }

        public int LogVmId { get; set; }

        public DateTime CreatedAt { get; set; } = DateTime.Now;
    }
}
