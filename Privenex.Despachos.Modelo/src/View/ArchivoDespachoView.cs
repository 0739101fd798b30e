/*
 * Identifies a despacho file by integer ID and name, with an optional TipoArchivoEnum type that
 * stays null when unset.
 */
using Privenex.Despachos.Modelo.Model.Despacho;
using GarneRen.General.Entidades;
using GarneRen.General.Entidades.Atributos.WebUtils;
using GarneRen.General.Entidades.Enums;
using GarneRen.General.Entidades.Enums.WebUtils;

namespace Privenex.Despachos.Modelo.View
{
    public class ArchivoDespachoView
    {
        public int ID { get; set; }

        public string Nombre { get; set; }

		public TipoArchivoEnum? TipoArchivo { get; set; }
    }
}
