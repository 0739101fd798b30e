/*
 * Holds one document of a declaration. DeclaracionMOA.NroFactura returns the Referencia of the
 * first document whose CodigoDocumento is "FACTURACOMERCIAL".
 */
using System.ComponentModel.DataAnnotations;
using System.Data.SqlTypes;
using System.Security.Principal;

namespace Privenex.ZaltanoMongo.DA.Models.MOA
{
    public class Documento
    {
        public int Id { get; set; }
        public string? NroDespacho { get; set; }
        public string? Item { get; set; }
        public string? CodigoDocumento { get; set; }
        public string? Descripcion { get; set; }
        public string? Referencia { get; set; }
        public string? Estado { get; set; }
        public string? Presentacion { get; set; }
    }
}
