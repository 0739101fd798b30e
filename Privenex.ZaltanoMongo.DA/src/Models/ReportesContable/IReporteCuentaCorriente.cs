/*
 * Shape of one current account report line: voucher date and identifiers, the Debe, Haber and
 * Saldo amounts, agent, folder and module data, the operation currency and the exchange rate.
 * Amounts and numeric identifiers such as N_AsientoPort, Id_Agente_Asiento and IdMonedaOp are
 * nullable decimals, so a missing value is null rather than zero. F_Comprobante is the only member
 * with a non-nullable type.
 */
using System;

namespace Privenex.ZaltanoMongo.DA.Models.ReportesContable
{
    public interface IReporteCuentaCorriente
    {
         string Id { get; set; }
         DateTime F_Comprobante { get; set; }
         decimal? N_AsientoPort { get; set; }
         string ComprobanteNombre { get; set; }
         string N_ComprobanteFiscal { get; set; }
         string Operacion { get; set; }
         decimal? Debe { get; set; }
         decimal? Haber { get; set; }
         decimal? Saldo { get; set; }
         string Observaciones { get; set; }
         decimal? Id_Agente_Asiento { get; set; }
         string NombreAgente { get; set; }
         string Carpeta { get; set; }
         string Rol_Autorizado { get; set; }
         string Id_Modulo { get; set; }
         string Carpeta_Ingresada { get; set; }
         string N_ComprobanteFiscal_Editado { get; set; }
         string SG_VuestraReferencia { get; set; }
         string ClienteCarpetaSeguimiento { get; set; }
         decimal? IdMonedaOp { get; set; }
         decimal? TipodeCambio { get; set; }
         
    }
}
