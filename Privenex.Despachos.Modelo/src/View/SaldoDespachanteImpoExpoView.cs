/*
 * Balance for one pair of a despachante CUIT and an importer/exporter CUIT, as of an optional
 * consultation date, with MOA deposit and affectation subtotals behind it.
 */
using Privenex.Despachos.Modelo.MOA;
using System;
using System.Collections.Generic;

namespace Privenex.Despachos.Modelo.View
{
    public class SaldoDespachanteImpoExpoView
    {
        public string CuitDespachante { get; set; }

        public string CuitImpoExpo { get; set; }

        public double Saldo { get; set; }

        public DateTime? FechaConsulta { get; set; }

        public List<MOA_DepositosAfectacionesSaldoALaFecha> Subtotales { get; set; }

        /// <summary>
        /// Subtotals starts as an empty list.
        /// </summary>
        public SaldoDespachanteImpoExpoView()
        {
            this.Subtotales = new List<MOA_DepositosAfectacionesSaldoALaFecha>();
        }
    }
}
