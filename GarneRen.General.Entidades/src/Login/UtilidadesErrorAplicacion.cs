/*
 * Records an application error with a description, detail, image bytes, and generation and
 * solution dates. AplicacionID and UserId pair with virtual navigation properties. UserId is
 * nullable, and Imagenes has no initialiser, so it is null until assigned.
 */
using System;
using System.Collections.Generic;

namespace GarneRen.General.Entidades.Login
{
    public class UtilidadesErrorAplicacion
    {
        #region Propiedades
        public int ID { get; set; }
        public string Descripcion { get; set; }        
        public string Detalle { get; set; }
        public virtual ICollection<byte[]> Imagenes { get; set; }        
        public DateTime? FechaSolucionado { get; set; }
        public DateTime FechaGenerado { get; set; }        
        public int AplicacionID { get; set; }        
        public virtual UtilidadesAplicacion Aplicacion { get; set; }        
        public int? UserId { get; set; }        
        public virtual UtilidadesUsuario Usuario { get; set; }
        public bool CargadoPorUsuario { get; set; }
        #endregion
    }
}
