/*
 * Transfer shape for one dispatch item: its ID, Item string and DespachoID, nested complementary
 * info, ventajas and subitems, and flat values for positions, origin, units, quantities and
 * currency amounts.
 */
using System.Collections.Generic;

namespace Privenex.LanviTix.Modelo.WebApi
{
    public  class ItemWebApi
    { 
        public int ID { get; set; }
        public string Item { get; set; }
        public int DespachoID { get; set; }

        public List<InformacionComplementariaWebApi> InformacionComplementaria { get; set; } 
        public List<VentajaWebApi> Ventajas { get; set; }
        public List<SubItemWebApi> SubItems { get; set; }

        public string Tipo { get; set; }
        public string Posicion { get; set; }
        public string PosicionGattNaladisa { get; set; }
        public string Acuerdo { get; set; }
        public string CertificadoTipificacion { get; set; }
        /// <summary>
        /// TieneSubitems, TienePagoRegalias and TieneCalidadDistintaEstandar are strings rather
        /// than bools, so they hold whatever text the sender supplies.
        /// </summary>
        public string TieneSubitems { get; set; }
        public string EstadoMercaderia { get; set; }
        /// <summary>
        /// Every quantity and amount is a nullable double, so a missing value stays null instead of
        /// becoming zero.
        /// </summary>
        public double? PesoNetoKilos { get; set; }
        public string PaisOrigen { get; set; }
        public string PaisProcedencia { get; set; }
        public string UnidadDeclarada { get; set; }
        public double? CantidadDeclarada { get; set; }
        public double? CantidadEstadistica { get; set; }
        public double? CantidadUnidadesDerechoEspecifico { get; set; }
        public double? MontoFobDivisa { get; set; }
        public double? MontoSeguroDivisa { get; set; }
        public double? MontoFleteDivisa { get; set; }
        public double? MontoAjusteDeducirDivisas { get; set; }
        public double? MontoAjusteIncluirDivisas { get; set; }
        public double? CoeficienteDerechoIncluido { get; set; }
        public double? InsumosImportadosTemporarios { get; set; }
        public double? InsumosParaConsumo { get; set; }
        public string TienePagoRegalias { get; set; }
        public string TieneCalidadDistintaEstandar { get; set; }
        public string CodigoProducto { get; set; }


        /// <summary>
        /// Only InformacionComplementaria is created. Ventajas and SubItems stay null until
        /// assigned, so check them before iterating.
        /// </summary>
        public ItemWebApi()
        {
            InformacionComplementaria = new List<InformacionComplementariaWebApi>();
        }
    }
}
