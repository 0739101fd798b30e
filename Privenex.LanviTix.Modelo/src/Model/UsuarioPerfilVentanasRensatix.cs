using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LanviTix.Modelo.Model
{
    /// <summary>
    /// Perfil de respuestas asignado a un usuario, con sus opciones de uso (clave: perfil y usuario).
    /// </summary>
    public class UsuarioPerfilVentanasRensatix
    {
        [Key, Column(Order = 0)]
        public int PerfilVentanasRensatixID { get; set; }
        public virtual PerfilVentanasRensatix PerfilVentanasRensatix { get; set; }

        [Key, Column(Order = 1)]
        public int UserId { get; set; }

        public bool ValidacionesFinTest { get; set; }
        public bool NrosAleatorios { get; set; }
        public bool NrosDefault { get; set; }
        public bool JustificarToFecha { get; set; }
        public int UltimaVentanaRensatix { get; set; }
        public DateTime? UltimaUltimaFecha { get; set; }
    }
}
