using System.Collections.Generic;
using System.Linq;
using Privenex.Coordinador.Interfaces.Models;
using Privenex.Coordinador.WebApp.Models;

namespace Privenex.Coordinador.WebApp.Helpers
{
    public static class VirtualMachineListExtensions
    {
        /// <summary>
        /// Agrega a la lista una fila por máquina del usuario, con la sesión activa de esa máquina si la hay.
        /// </summary>
        public static List<VirtualMachineListViewModel> FromData(this List<VirtualMachineListViewModel> Me, IEnumerable<VirtualMachine> Machines, IEnumerable<Session> Sessions, User TheUser)
        {
            foreach (var Machine in Machines ?? Enumerable.Empty<VirtualMachine>())
            {
                Me.Add(new VirtualMachineListViewModel
                {
                    Machine = Machine,
                    CurrentSession = Sessions?.FirstOrDefault(x => x.VirtualMachineId == Machine.ID),
                    RelatedUser = TheUser,
                    IsReload = false
                });
            }

            return Me;
        }
    }
}
