using Privenex.Coordinador.Interfaces.Models;

namespace Privenex.Coordinador.WebApp.Models
{
    /// <summary>
    /// Una fila de la lista de máquinas: la máquina, su sesión activa (o null) y el usuario de la fila.
    /// IsReload marca la fila que se vuelve a dibujar sola (GetSessionModel).
    /// </summary>
    public class VirtualMachineListViewModel
    {
        public VirtualMachine Machine { get; set; }

        public Session CurrentSession { get; set; }

        public User RelatedUser { get; set; }

        public bool IsReload { get; set; }
    }
}
