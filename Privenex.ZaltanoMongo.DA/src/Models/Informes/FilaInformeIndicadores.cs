/*
 * Holds one flat indicator row: identifiers for folder, dispatch, client, customs agent and
 * seller, the FOB total, and a sequence of nullable dates. Every member is a plain settable
 * property.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using ModelsRensatix = Privenex.ZaltanoMongo.DA.Models.ValidacionRensatix;

namespace Privenex.ZaltanoMongo.DA.Models.Informes
{
    public class FilaInformeIndicadores
    {
        public string NroCarpeta { get; set; }
        public string NroDespacho { get; set; }
        public string Referencia { get; set; }
        public string CuitCliente { get; set; }
        public string NombreCliente { get; set; }
        public string CuitDespachante { get; set; }
        public string NombreDespachante { get; set; }
        public string CodigoVendedor { get; set; }
        public string NombreVendedor { get; set; }
        public string MedioTransporte { get; set; }
        public decimal? TotalFob { get; set; }
        /// <summary>
        /// Each date is nullable and set independently; nothing here orders or checks one against
        /// another.
        /// </summary>
        public DateTime? FechaAperturaCarpeta { get; set; }
        public DateTime? FechaOficSimi { get; set; }
        public DateTime? FechaArribo { get; set; }
        public DateTime? FechaOfic { get; set; }
        public DateTime? FechaPresentado { get; set; }
        public DateTime? FechaAutorizado { get; set; }
        public DateTime? FechaCancelado { get; set; }
        /// <summary>
        /// Three states: true, false, or null when unset.
        /// </summary>
        public bool? Facturado { get; set; }


    }

}
