using System;
using GarneRen.General.Entidades.Atributos.SQL;

namespace Privenex.Despachos.Modelo.Model
{
    /// <summary>
    /// Vencimiento de un subitem de una destinación (tabla Vencimientos); se totaliza por carátula en Vencimientos_Caratula.
    /// </summary>
    public class Vencimientos
    {
        [Sql(WhereUpdate = true, WhereExiste = true)]
        public string NroDespacho { get; set; }
        [Sql(WhereUpdate = true, WhereExiste = true)]
        public int NroItem { get; set; }
        [Sql(WhereUpdate = true, WhereExiste = true)]
        public int NroSubitem { get; set; }
        public DateTime? FechaOficializacion { get; set; }
        public DateTime? FechaVencimiento { get; set; }
        public string Estado { get; set; }
        public decimal Disponible { get; set; }
        public decimal Declarado { get; set; }
        public DateTime? VencimientoSYDELIA { get; set; }
        public DateTime? VencimientoLA { get; set; }
        public DateTime? VencimientoDJCP { get; set; }
        public DateTime? FechaTransferido { get; set; }
    }
}
