/*
 * Per-user permission record: user ID and name plus flags for editing, sharing, being the creator
 * and deleting; no logic is attached.
 */
using GarneRen.General.Entidades.Atributos.WebUtils;
using GarneRen.General.Entidades.Atributos.WebUtils.Busqueda;
using GarneRen.General.Entidades.Atributos.WebUtils.Busqueda.Enums;

namespace GarneRen.General.Entidades.Login
{
    public class UtilidadesUsuarioReporte
    {
        public int UserId { get; set; }

        public string UserName { get; set; }

        public bool PuedeEditar { get; set; }

        public bool PuedeCompartir { get; set; }

        public bool EsCreador { get; set; }

        public bool PuedeEliminar { get; set; }
    }
}
