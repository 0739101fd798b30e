/*
 * Records one update to a despacho on a given date, naming its process, table and type through ID
 * and navigation-property pairs.
 */
using Privenex.Despachos.Modelo.Model.Maestras;
using System;

namespace Privenex.Despachos.Modelo.Model.Actualizaciones
{
    public class Actualizacion
    {        
        public int ID { get; set; }
        public string NroDespacho { get; set; }
        /// <summary>
        /// Each *ID holds the key value, and the virtual property beside it holds the related
        /// Maestras row.
        /// </summary>
        public int ProcesoActualizacionID { get; set; }
        public virtual ProcesoActualizacion Proceso { get; set; }
        public int TablaActualizacionID { get; set; }
        public virtual TablaActualizacion TablaActualizacion { get; set; }
        public int TipoActualizacionID { get; set; }
        public virtual TipoActualizacion TipoActualizacion { get; set; }
        public DateTime Fecha { get; set; }

    }
}
