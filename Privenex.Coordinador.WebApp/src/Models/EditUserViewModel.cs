using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Privenex.Coordinador.Interfaces.Models;

namespace Privenex.Coordinador.WebApp.Models
{
    /// <summary>
    /// Formulario de edición de usuario: sus datos y los IDs de sus máquinas y servicios.
    /// </summary>
    public class EditUserViewModel
    {
        public EditUserViewModel()
        {
        }

        public EditUserViewModel(User TheUser)
        {
            Id = TheUser.Id;
            Username = TheUser.Username;
            Password = TheUser.Password;
            Admin = TheUser.Admin;
            LoginUtilsId = TheUser.LoginUtilsId;
            SelectedVirtualMachines = TheUser.VirtualMachines?.Select(x => x.ID).ToList();
            SelectedServices = TheUser.Services?.Select(x => x.Id).ToList();
        }

        public int Id { get; set; }

        [Required]
        [Display(Name = "Usuario")]
        public string Username { get; set; }

        [DataType(DataType.Password)]
        [Display(Name = "Contraseña")]
        public string Password { get; set; }

        public bool Admin { get; set; }

        public int? LoginUtilsId { get; set; }

        [Display(Name = "Máquinas virtuales")]
        public IEnumerable<int> SelectedVirtualMachines { get; set; }

        [Display(Name = "Servicios")]
        public IEnumerable<int> SelectedServices { get; set; }

        public User AsUser()
        {
            return new User
            {
                Id = Id,
                Username = Username,
                Password = Password,
                Admin = Admin,
                LoginUtilsId = LoginUtilsId,
                VirtualMachines = SelectedVirtualMachines?.Select(x => new VirtualMachine { ID = x }).ToList(),
                Services = SelectedServices?.Select(x => new Service { Id = x }).ToList()
            };
        }
    }
}
