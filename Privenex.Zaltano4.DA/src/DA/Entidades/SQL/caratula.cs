/*
 * Flat record of many auto-properties grouped under one interno: ids for the subregime, aduanas,
 * client, agent and seller, the fob, flete and seguro amounts with their currency codes and rates,
 * invoice strings, transport and BUL fields, and DC, ONCCA and DJAI options. Most amounts and
 * dates are nullable, so a missing value reads as null rather than 0 or DateTime.MinValue. Nothing
 * in the class computes, validates or links one property to another.
 */
using System;

namespace Privenex.Zaltano4.DA.Entidades.SQL
{
    public class caratula
    {
        /// <summary>
        /// None of the string properties has a default, a length check or trimming, so null, empty
        /// and padded text all pass through as given.
        /// </summary>
        public string idsubreg { get; set; }
        public string idaduana { get; set; }
        public string idaduanasal { get; set; }
        public string cuitcliente { get; set; }
        public string cuitdespaduana { get; set; }
        public string idvendedor { get; set; }
        /// <summary>
        /// The fob properties share a prefix with the flete and seguro groups below, each made of
        /// an amount, a currency code and a rate. The class never derives any one of these values
        /// from the others.
        /// </summary>
        public decimal? fobdivisas { get; set; }
        public string fobcoddivisas { get; set; }
        public decimal? fobdivcambio { get; set; }
        public decimal? fletedivisas { get; set; }
        public string fletecoddivisas { get; set; }
        public decimal? fletedivcambio { get; set; }
        public decimal? segurodivisas { get; set; }
        public string segurocoddivisas { get; set; }
        /// <summary>
        /// seguro also has seguroporcentaje, but nothing here turns that percentage into
        /// segurodivisas. A value of 1.5 and an amount of 0 can coexist.
        /// </summary>
        public decimal? seguroporcentaje { get; set; }
        public decimal? segurodivcambio { get; set; }
        /// <summary>
        /// valoraprorratear, ajusteincluir and ajustededucir are nullable. Code that copies them
        /// into subitems, where the same adjustment names are non-nullable, must choose a fallback,
        /// because .Value on null throws.
        /// </summary>
        public decimal? valoraprorratear { get; set; }
        public decimal? ajusteincluir { get; set; }
        public decimal? ajustededucir { get; set; }
        public string idcondiciondeventa { get; set; }
        public string idpaisdestino { get; set; }
        public string motivodestsuspensiva { get; set; }
        public string autorizdestsuspensiva { get; set; }
        public string plazoautorizacion { get; set; }
        /// <summary>
        /// cierreventa, fecha and fechaalta are typed DateTime? values. fechaembarque and
        /// DJAI_FECHA_GIRO_DIV further down are strings that keep whatever text they are given.
        /// </summary>
        public DateTime? cierreventa { get; set; }
        public string facilidadpago { get; set; }
        /// <summary>
        /// facturas and factura1 through factura10 are eleven independent strings. Nothing keeps
        /// them consistent, and there is no slot past factura10.
        /// </summary>
        public string facturas { get; set; }
        public string factura1 { get; set; }
        public string factura2 { get; set; }
        public string factura3 { get; set; }
        public string factura4 { get; set; }
        public string factura5 { get; set; }
        public string factura6 { get; set; }
        public string factura7 { get; set; }
        public string factura8 { get; set; }
        public string factura9 { get; set; }
        public string factura10 { get; set; }
        public DateTime? fecha { get; set; }
        public decimal? factorconver { get; set; }
        public string via { get; set; }
        public string cuittrans { get; set; }
        public string trans { get; set; }
        public string venemb { get; set; }
        public string bandera { get; set; }
        public string puertoemb { get; set; }
        public string interno { get; set; }
        public string MARCABUL { get; set; }
        /// <summary>
        /// BULNRO, BULCOD, BULTIP and BULDES are text, while BULPES is the only nullable decimal of
        /// the group.
        /// </summary>
        public string BULNRO { get; set; }
        public string BULCOD { get; set; }
        public string BULTIP { get; set; }
        public decimal? BULPES { get; set; }
        public string BULDES { get; set; }
        public string DCEstMerc { get; set; }
        /// <summary>
        /// The DCforzar and DCForzar flags are strings and differ in casing, so any name-based
        /// lookup must match each spelling exactly.
        /// </summary>
        public string DCforzarEstMerc { get; set; }
        public string DCPaisOrigen { get; set; }
        public string DCForzarPaisOrigen { get; set; }
        public string DCPaisDestino { get; set; }
        public string DCStandard { get; set; }
        public string DCRegalias { get; set; }
        /// <summary>
        /// DCKgNeto and DCComExt are nullable decimals, so null and 0 stay distinct.
        /// </summary>
        public decimal? DCKgNeto { get; set; }
        public decimal? DCComExt { get; set; }
        public string DCBancos { get; set; }
        public string fechaembarque { get; set; }
        public string ONCCAAcuerdo { get; set; }
        public string ONCCAElaborador { get; set; }
        public string ONCCAEspecie { get; set; }
        public string ONCCAFaneador { get; set; }
        public string ONCCAMatadero { get; set; }
        public string ONCCAMeccoorgbio { get; set; }
        public string ONCCARes3106 { get; set; }
        public string ONCCASisPro { get; set; }
        public string ONCCACategoria { get; set; }
        public string ONCCACortes { get; set; }
        public string ONCCAHabilitado { get; set; }
        public DateTime? fechaalta { get; set; }
        public string OpcionesIVa { get; set; }
        public string OpcionesGanancias { get; set; }
        public string Anexo_Vendedor { get; set; }
        public string DATOCOMPRADOR { get; set; }
        public string NROTRANSINTER { get; set; }
        public decimal? gastos_anteriores_fob { get; set; }
        public decimal? gastos_posteriores_fob { get; set; }
        /// <summary>
        /// The two DJAI dates are typed DateTime?, while the DJAI giro fields below are strings.
        /// </summary>
        public DateTime? DJAI_FECHA_EMB_APROX { get; set; }
        public DateTime? DJAI_FECHA_ARRIB_APROX { get; set; }
        public string DC_DJAI_ForzarDescripcionMercaderia { get; set; }
        public string DC_DJAI_DescripcionMercaderia { get; set; }
        public string identificador_externo { get; set; }
        public string CUITTRANSPORT { get; set; }
        public string DJAI_FECHA_GIRO_DIV { get; set; }
        public string DJAI_OTRO_GIRDIV { get; set; }
        public string DJAI_PORCEN_GIRO { get; set; }
        public string DJAI_TERCEROCUIT { get; set; }
        /// <summary>
        /// idempresa is a non-nullable int, unlike the string ids above, so an unset value reads as
        /// 0.
        /// </summary>
        public int idempresa { get; set; }
        public string MercaderiaImpresionCaratula { get; set; }
        public string idpaisfacturacion { get; set; }
        /// <summary>
        /// TIPOCAMBIO is nullable; null and 0 are different values, and it is set independently of
        /// the per-group rates fobdivcambio, fletedivcambio and segurodivcambio.
        /// </summary>
        public decimal? TIPOCAMBIO { get; set; }
    }
}
