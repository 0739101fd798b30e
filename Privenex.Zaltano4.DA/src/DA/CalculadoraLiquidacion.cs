/*
 * Computes, per concept code, a rounded triple of calculation base, percentage and amount for one
 * taxable base. The constructor stores the inputs and fills a dictionary that maps each code to a
 * lambda. CalcularConcepto looks the code up, runs its lambda and rounds the result. The lambdas
 * read instance state when they are called, not when they are built. So BaseIva must be set before
 * the codes that use it, and the three public fields must be set before code 096. Codes with no
 * entry yield zeros.
 */
using Privenex.Zaltano4.Entidades;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Privenex.Zaltano4.DA
{
    /// <summary>
    /// Calcula los valores de CIF, impuestos y tasas dada una base imponible, lista y paísde origen.<br/>
    /// Los calculos se realizan por 'conceptos'.<br/>
    /// Los conceptos son un código asociado a la función que calcula su resultado. <br/>
    /// Algunos conceptos relacionados entre si comparten código.<br/>
    /// </summary>
    public class CalculadoraLiquidacion
    {
        /// <summary>
        /// Each concept function returns a base, the percentage applied to it and the resulting
        /// amount, and CalcularConcepto rounds all three.
        /// </summary>
        private delegate (decimal BaseCalculo, decimal PorcentajeCalculo, decimal Tasa) CalculoConcepto();

        public decimal BaseImponible { get; }

        /// <summary>
        /// Every code in ConceptosTasaEstadistica is registered with one shared function, so adding
        /// a code to this array gives it the same capped calculation.
        /// </summary>
        public static string[] ConceptosTasaEstadistica { get; } = { "011", "061" };
        public static string[] ConceptosDerechoImportacion { get; } = { "010" };
        public static string ConceptoIva { get; } = "415";
        public static string ConceptoIvaAdicional { get; } = "422";
        public static string ConceptoImpuestoPais { get; } = "096";

        private readonly NCMValidado ncmValidado;
        private readonly Subregimen subregimen;
        /// <summary>
        /// Dictionary.Add throws on a repeated key, so every code registered in
        /// CargarFuncionesCalculoConcepto must be distinct.
        /// </summary>
        private readonly Dictionary<string, CalculoConcepto> funcionesCalculoConcepto;
        private readonly ImportadorMongo importador;

        private string paisOrigen;
        private string lista;
        /// <summary>
        /// Concept 010 and the shared 011/061 function check origin codes against this list when
        /// lista is MERCOSUR, and a match zeroes their results.
        /// </summary>
        private static string[] paisesMercosur = new string[] { "203", "225", "221" };
        private decimal? _baseIva;
        private decimal? _baseRegAutomotriz;
        private string opcionesGanancias;
        private string motivo;

        /// <summary>
        /// The nullable backing field makes a read before any assignment throw
        /// InvalidOperationException instead of using zero. Concepts 415, 417, 422, 424 and 900
        /// read this value.
        /// </summary>
        public decimal BaseIva
        {
            get { if (_baseIva.HasValue) { return _baseIva.Value; } throw new InvalidOperationException("No hay base IVA"); }
            set { _baseIva = value; }
        }
        private const decimal dImpPais1 = 16.625m;

        public CalculadoraLiquidacion(decimal baseImponible,
            string lista, string paisOrigen, string opcionesGanancias, string motivo,
            Subregimen subregimen, NCMValidado ncmValidado, ImportadorMongo importador)
        {
            // The three dependencies are required and rejected when null. The string inputs below
            // fall back to an empty string, so the == comparisons in the concept functions never
            // see null.
            this.ncmValidado = ncmValidado ?? throw new ArgumentNullException(nameof(ncmValidado));
            this.subregimen = subregimen ?? throw new ArgumentNullException(nameof(subregimen));
            this.importador = importador ?? throw new ArgumentNullException(nameof(importador));
            this.lista = lista ?? "";
            this.paisOrigen = paisOrigen ?? "";
            this.opcionesGanancias = opcionesGanancias ?? "";
            this.motivo = motivo ?? "";
            BaseImponible = baseImponible;
            funcionesCalculoConcepto = new Dictionary<string, CalculoConcepto>();
            // Registration only builds lambdas that capture this. No concept is computed until
            // CalcularConcepto runs it.
            CargarFuncionesCalculoConcepto();
        }
        private void CargarFuncionesCalculoConcepto()
        {
            // COD . Concepto
            funcionesCalculoConcepto.Add("010", () =>
            {
                // The result is zero for a MERCOSUR list with an origin in paisesMercosur, or for
                // list 314/R.AUTOMOTRIZ with Autopartes. Otherwise it is the base times the
                // extrazona percentage, so 1,000 at 14 gives 140.
                return
                (lista == "MERCOSUR" && paisesMercosur.Contains(paisOrigen)) ? (0, 0, 0) :
                (lista == "314/R.AUTOMOTRIZ" && ncmValidado.Ncm.RegimenAutomotriz == RegimenAutomotriz.Autopartes) ? (0m, 0m, 0m) :
                (BaseImponible, ncmValidado.Ncm.PorcentajeDerechoImpoExtrazona, BaseImponible * ncmValidado.Ncm.PorcentajeDerechoImpoExtrazona / 100);
            });
            // The early returns zero the result for a MERCOSUR origin, for lists 334 and 335, and
            // for Autopartes under 314/R.AUTOMOTRIZ.
            CalculoConcepto FunConceptoTasaEstadistica = () =>
            {
                bool esMinimo = false;
                if (lista == "MERCOSUR" && paisesMercosur.Contains(paisOrigen))
                {
                    return (0, 0, 0);
                }
                if (lista == "334" || lista == "335")
                {
                    return (0, 0, 0);
                }
                if (lista == "314/R.AUTOMOTRIZ" && ncmValidado.Ncm.RegimenAutomotriz == RegimenAutomotriz.Autopartes)
                {
                    return (0m, 0m, 0m);
                }
                decimal tasa = BaseImponible * ncmValidado.Ncm.PorcentajeTasaEstadistica / 100;
                // The amount is capped by base band: up to 10,000 at 180, up to 100,000 at 3,000,
                // up to 1,000,000 at 30,000, and above that at 150,000. For example, a base of
                // 8,000 at 3% gives 240, which is cut to 180.
                if (BaseImponible <= 10_000 && tasa > 180)
                {
                    tasa = 180;
                    esMinimo = true;
                }
                else if (BaseImponible > 10_000 && BaseImponible <= 100_000 && tasa > 3000)
                {
                    tasa = 3000;
                    esMinimo = true;
                }
                else if (BaseImponible > 100_000 && BaseImponible <= 1_000_000 && tasa > 30_000)
                {
                    tasa = 30_000;
                    esMinimo = true;
                }
                else if (BaseImponible > 1_000_000 && tasa > 150_000)
                {
                    tasa = 150_000;
                    esMinimo = true;
                }
                // When a cap applied, the reported percentage is 0 because the amount no longer
                // equals base times rate, so 8,000 at 3% returns (8,000, 0, 180).
                return
                (BaseImponible, esMinimo ? 0 : ncmValidado.Ncm.PorcentajeTasaEstadistica, tasa);
            };
            foreach (var conceptoTasaEstadistica in ConceptosTasaEstadistica)
            {
                funcionesCalculoConcepto.Add(conceptoTasaEstadistica, FunConceptoTasaEstadistica);
            }

            funcionesCalculoConcepto.Add("016", () =>
            {
                // Only two motivo values produce a charge, 24% or 48% of the base, so 1,000 gives
                // 240 or 480. Any other value, including the empty default, yields zeros.
                return
                (motivo == "D1330/04-A6") ? (BaseImponible, 24, BaseImponible * 24 / 100) :
                (motivo == "D1330/04-A7") ? (BaseImponible, 48, BaseImponible * 48 / 100) :
                (0, 0, 0);
            });

            //IVA 415
            funcionesCalculoConcepto.Add("415", () =>
            {
                // This throws InvalidOperationException if BaseIva was never set.
                return (BaseIva, ncmValidado.Ncm.PorcentajeIVA, BaseIva * ncmValidado.Ncm.PorcentajeIVA / 100);
            });

            //IMPUESTOS INTERNOS 417
            funcionesCalculoConcepto.Add("417", () =>
            {
                // With no ImpuestosInternos data there is nothing to charge, and BaseIva is not
                // read on this path.
                if (ncmValidado.ImpuestosInternos == null)
                {
                    return (0m, 0m, 0m);
                }
                // This grosses the nominal rate up. TasaNominal must stay below 100, because at
                // 100 the decimal divisor is zero and DivideByZeroException is thrown.
                var coeficiente = 100m * ncmValidado.ImpuestosInternos.TasaNominal / (100 - ncmValidado.ImpuestosInternos.TasaNominal);
                // The base is 13% of BaseIva scaled by 1 + coeficiente/100. With TasaNominal 20,
                // coeficiente is 25, so BaseIva 1,000 gives a base of 162.5 and an amount of 32.5.
                var bii = BaseIva * .13m * (1m + coeficiente / 100);
                decimal porcentaje = ncmValidado.ImpuestosInternos.TasaNominal;
                decimal importe = bii * ncmValidado.ImpuestosInternos.TasaNominal / 100;
                return (bii, porcentaje, importe);
            });

            //IVA ADIC 422
            funcionesCalculoConcepto.Add("422", () =>
            {
                // These two opcionesGanancias values keep BaseIva as the base but charge nothing.
                if (opcionesGanancias == "USOPAR" || opcionesGanancias == "BDEUSO")
                {
                    return (BaseIva, 0, 0);
                }
                // Temporal subregimes use the importer's temporal reduction. A null reduction
                // counts as 0 and leaves the full rate.
                var pctReduccionIva = subregimen.Temporal ? importador.PorcentajeReduccionIvaTemporal : importador.PorcentajeReduccionIva;
                // An additional rate of 20 with a 50% reduction gives 10, and BaseIva 1,000 then
                // yields 100.
                decimal porcentaje = ncmValidado.Ncm.PorcentajeIVAAdicional * (1 - pctReduccionIva.GetValueOrDefault() / 100);
                decimal importe = BaseIva * porcentaje / 100;
                return (BaseIva, porcentaje, importe);
            });

            //GANANCIAS 424
            funcionesCalculoConcepto.Add("424", () =>
            {
                var pctReduccionGanancias = subregimen.Temporal ? importador.PorcentajeReduccionGananciasTemporal : importador.PorcentajeReduccionGanancias;
                // The rate depends on the subregimen code prefix. IC or IG give 6 for COMERC, 11
                // for USOPAR, 0 for BDEUSO and 6 otherwise. TR gives 11 whatever the option, and
                // any other prefix gives 0.
                var porcentaje = (subregimen.Codigo.StartsWith("IC") || subregimen.Codigo.StartsWith("IG") ?
                        (opcionesGanancias == "COMERC" ? 6m :
                         opcionesGanancias == "USOPAR" ? 11m :
                         opcionesGanancias == "BDEUSO" ? 0m :
                         6m) :
                    subregimen.Codigo.StartsWith("TR") ?
                        11m :
                    0);
                // The reduction applies only while its expiry is later than the local current
                // time. A null expiry becomes DateTime.MinValue, so the reduction never applies.
                // With a 40% reduction, 11 becomes 6.6.
                if ((importador.FechaVencimientoReduccionGanancias ?? DateTime.MinValue) > DateTime.Now)
                {
                    porcentaje *= (1 - pctReduccionGanancias.GetValueOrDefault() / 100);
                }
                var importe = BaseIva * porcentaje / 100;
                return (BaseIva, porcentaje, importe);
            });

            //IIBB 900
            funcionesCalculoConcepto.Add("900", () =>
            {
                // A null importer rate defaults to 2.5, so BaseIva 1,000 gives 25.
                var porcentaje = importador.PorcentajeIngresosBrutos.GetValueOrDefault(2.5m);
                var importe = BaseIva * porcentaje / 100;
                return (BaseIva, porcentaje, importe);
            });

            //CUOTA FIJA 041
            funcionesCalculoConcepto.Add("041", () =>
            {
                // This is a fixed 1% of BaseImponible reported with percentage 1, so 1,000 gives
                // 10. Code 032 below computes the same.
                return (BaseImponible, 1, BaseImponible / 100);
            });

            //TASA VERIFICACION 032
            funcionesCalculoConcepto.Add("032", () =>
            {
                return (BaseImponible, 1, BaseImponible / 100);
            });

            //OPERACIONES EXTRAZONAS 866
            funcionesCalculoConcepto.Add("866", () =>
            {
                // The rate is three quarters of the extrazona duty rate, so 14 becomes 10.5,
                // applied to BaseImponible.
                decimal porcentaje = ncmValidado.Ncm.PorcentajeDerechoImpoExtrazona * .75m;
                decimal importe = BaseImponible * porcentaje / 100;
                return (BaseImponible, porcentaje, importe);
            });

            // IMPUESTO PAIS 096
            funcionesCalculoConcepto.Add("096", () =>
            {
                decimal porcentaje = 0;
                decimal importe = 0;

                // Without impuestoPais data the percentage and amount stay zero, but
                // BaseCalculoImpuestoPais is still returned as the base.
                if(ncmValidado.impuestoPais != null)
                {
                    // CodOBS chooses where the rate comes from. 0 uses the table rate, and 1 to 3
                    // use the table rate overridden by aplicaImpuestoPaisTabla. 4 depends on
                    // EsAeroNavegante and 5 on ImpuestoPaisMercaderiasCBUSKD. Any other value
                    // gives zero.
                    switch (ncmValidado.impuestoPais.CodOBS)
                    {
                        case 0:
                            porcentaje = ncmValidado.impuestoPais.Porcentaje;
                            importe = BaseCalculoImpuestoPais * (porcentaje / 100m);
                            break;

                        case 1:
                        case 2:
                        case 3:
                            porcentaje = ncmValidado.impuestoPais.Porcentaje;

                            // MIXTO forces zero and NOAPLICA forces the fixed dImpPais1 rate. Any
                            // other value, including null, keeps the table rate.
                            if (aplicaImpuestoPaisTabla == "MIXTO")
                                porcentaje = 0;

                            if (aplicaImpuestoPaisTabla == "NOAPLICA")
                                porcentaje = dImpPais1;
                            
                            importe = BaseCalculoImpuestoPais * (porcentaje / 100m);
                            break;

                        case 4:
                            // Importers with EsAeroNavegante set get the fixed dImpPais1 rate
                            // instead of the table rate.
                            if (importador.EsAeroNavegante)
                            {
                                porcentaje = dImpPais1;
                            }
                            else
                            {
                                porcentaje = ncmValidado.impuestoPais.Porcentaje;
                            }
                            importe = BaseCalculoImpuestoPais * (porcentaje / 100m);
                            break;

                        case 5:
                            // When the flag is set this repeats the handling of cases 1 to 3. When
                            // it is clear, dImpPais1 applies regardless of
                            // aplicaImpuestoPaisTabla.
                            if (ImpuestoPaisMercaderiasCBUSKD)
                            {
                                porcentaje = ncmValidado.impuestoPais.Porcentaje;
                                if (aplicaImpuestoPaisTabla == "MIXTO")
                                    porcentaje = 0;

                                if (aplicaImpuestoPaisTabla == "NOAPLICA")
                                    porcentaje = dImpPais1;

                                importe = BaseCalculoImpuestoPais * (porcentaje / 100m);
                            }
                            else
                            {
                                porcentaje = dImpPais1;
                                importe = BaseCalculoImpuestoPais * (porcentaje / 100m);
                            }
                            break;

                        default:
                            porcentaje = 0;
                            importe = 0;
                            break;
                    }
                }

                // BaseCalculoImpuestoPais is 0 if never assigned, which makes every amount for
                // this concept zero.
                return (BaseCalculoImpuestoPais, porcentaje, importe);
            });
        }

        public (decimal BaseCalculo, decimal PorcentajeCalculo, decimal Tasa) CalcularConcepto(string concepto)
        {
            // A null code throws ArgumentNullException from TryGetValue, while unknown codes take
            // the else branch without throwing.
            if (funcionesCalculoConcepto.TryGetValue(concepto, out var calculoFn))
            {
                var (BaseCalculo, PorcentajeCalculo, Tasa) = calculoFn();
                // Each value is rounded to two decimals with Math.Round's default banker's
                // rounding, so 2.345 becomes 2.34 and 2.355 becomes 2.36.
                return (Math.Round(BaseCalculo, 2), Math.Round(PorcentajeCalculo, 2), Math.Round(Tasa, 2));
            }
            else
            {
                // An unregistered code reports zero base, percentage and amount, indistinguishable
                // from a concept that computed zeros.
                return (0, 0, 0);
            }
        }
        /// <summary>
        /// These are inputs for concept 096, set by the caller after construction. A null
        /// aplicaImpuestoPaisTabla matches neither MIXTO nor NOAPLICA.
        /// </summary>
        public string aplicaImpuestoPaisTabla;
        public decimal BaseCalculoImpuestoPais;
        public Boolean ImpuestoPaisMercaderiasCBUSKD;
    }
}
