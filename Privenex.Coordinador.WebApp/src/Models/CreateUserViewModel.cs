using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Privenex.Coordinador.WebApp.Models
{
    /// <summary>
    /// Formulario de alta de usuario: sus datos de acceso y las máquinas y servicios elegidos.
    /// </summary>
    public class CreateUserViewModel
    {
        [Required]
        [Display(Name = "Usuario")]
        public string Username { get; set; }

        [Required]
        [DataType(DataType.Password)]
        [Display(Name = "Contraseña")]
        public string Password { get; set; }

        [Display(Name = "Máquinas virtuales")]
        public IEnumerable<int> SelectedVirtualMachines { get; set; }

        [Display(Name = "Servicios")]
        public IEnumerable<int> SelectedServices { get; set; }
    }
}
