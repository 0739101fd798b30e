using Privenex.Coordinador.Interfaces.Models;

namespace Privenex.Coordinador.WebApp.Models
{
    /// <summary>
    /// Página de espera mientras la máquina de la sesión arranca: la máquina, el token y la URL a la que se va.
    /// </summary>
    public class LoadingVirtualMachineViewModel
    {
        public VirtualMachine Machine { get; set; }

        public string Token { get; set; }

        public string Url { get; set; }
    }
}
