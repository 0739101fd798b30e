/*
 * Session record that links a token, a service, a user and a virtual machine. Its remaining time
 * is computed from when it was created, and ToString lists every non-null property by reflection.
 */
using System;
using System.Linq;

namespace Privenex.Coordinador.Interfaces.Models
{
    public class Session
    {
        public int Id { get; set; }

        public string Token { get; set; }

        public int ServiceId { get; set; }

        public int UserId { get; set; }

        public int VirtualMachineId { get; set; }

        public int DurationSeconds { get; set; }

        public bool Active { get; set; }

        /// <summary>
        /// Recomputed on each read from the local clock. For example, a 600-second session created
        /// 650 seconds ago gives -50, so the value turns negative after expiry.
        /// </summary>
        public int TimeLeftSeconds => Convert.ToInt32(DurationSeconds - (DateTime.Now - CreatedAt).TotalSeconds);

        public string Url { get; set; }

        public bool VmReady { get; set; }

        public override string ToString()
        {
            var res = string.Empty;

            foreach (var property in GetType().GetProperties().Where(x => x.GetValue(this, null) != null))
            {
                res += $"{property.Name}: {property.GetValue(this, null)}, ";
            }

            return res;
        }

        public DateTime CreatedAt { get; set; } = DateTime.Now;
    }
}
