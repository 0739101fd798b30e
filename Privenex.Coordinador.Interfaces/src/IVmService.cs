/*
 * Contract for getting virtual machines for a service or by id, and for shutting one down by id.
 */
using System.Collections.Generic;
using Privenex.Coordinador.Interfaces.Models;

namespace Privenex.Coordinador.Interfaces
{
    public interface IVmService
    {
        IEnumerable<VirtualMachine> GetVm(int Servicio, out string OutputMessage, int Amount = 1);

        void ApagarVm(int VmId);

        VirtualMachine GetVm(int VmId);
    }
}
