/*
 * Describes an uploaded dispatch file (number, name, upload time, creator) that NotMapped keeps
 * out of database mapping, and builds an ArchivoDespachoView from it.
 */
using System;

namespace Privenex.Despachos.Modelo.Model
{
    using System.ComponentModel.DataAnnotations.Schema;
    using Privenex.Despachos.Modelo.View;
    using GarneRen.General;

    [NotMapped]
    public class ArchivoDespacho
    {


        public int ID { get; set; }

        public String NroDespacho { get; set; }

        public String Nombre { get; set; }

        public DateTime? FechaSubido { get; set; }

        public int? UserIdCreador { get; set; }

        /// <summary>
        /// Only ID and Nombre reach the view. TipoArchivo is worked out from Nombre by ArchivoUtils
        /// on every call.
        /// </summary>
        public ArchivoDespachoView ToView()
        {
            return new ArchivoDespachoView()
            {
                ID = this.ID,
                Nombre = this.Nombre,
                TipoArchivo  = ArchivoUtils.ObtenerTipoArchivo(this.Nombre)
            }
            ;
        }
    }
}
