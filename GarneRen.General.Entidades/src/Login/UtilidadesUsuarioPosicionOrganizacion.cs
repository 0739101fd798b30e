using System;
using System.Collections.Generic;

namespace GarneRen.General.Entidades.Login
{
    /// <summary>
    /// Posición (área, cargo, sub-organización) de un usuario dentro de una organización.
    /// </summary>
    public class UtilidadesUsuarioPosicionOrganizacion
    {
        public int ID { get; set; }
        public int UserId { get; set; }
        public string CUITOrganizacion { get; set; }
        public int? AreaOrganizacionID { get; set; }
        public UtilidadesAreaOrganizacion AreaOrganizacion { get; set; }
        public int? CargoOrganizacionID { get; set; }
        public UtilidadesCargoOrganizacion CargoOrganizacion { get; set; }
        public int? SubOrganizacionID { get; set; }
        public UtilidadesSubOrganizacion SubOrganizacion { get; set; }
    }
}
