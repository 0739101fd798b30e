/*
 * Defines numbered service kinds, and a service record that holds a name, a lifespan in seconds
 * (displayed as Lifespan) and a multiuser flag.
 */
using System.ComponentModel.DataAnnotations;

namespace Privenex.Coordinador.Interfaces.Models
{
    public enum CoordinadorServices
    {
        Cabina = 1,
        Capacitación = 2,
        OficinaVirtual = 3,
        Advanced = 4
    }

    public class Service
    {
        public int Id { get; set; }

        public string ServiceName { get; set; }

        [Display(Name = "Lifespan")]
        public int ServiceLifeSpanSeconds { get; set; } //In seconds

        public bool Multiuser { get; set; }
    }
}
