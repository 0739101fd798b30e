/*
 * Holds a grand Total alongside the balances for each pair. The constructor creates an empty list,
 * and nothing here keeps Total in step with the Saldo values in that list.
 */
using System.Collections.Generic;
using GarneRen.General.Entidades;
using GarneRen.General.Entidades.Atributos.WebUtils;
using GarneRen.General.Entidades.Enums.WebUtils;

namespace Privenex.Despachos.Modelo.View
{
    public class SaldosView
    {
        public double Total { get; set; }

        public List<SaldoDespachanteImpoExpoView> SaldosDespachantesImpoExpo { get; set; }

        public SaldosView()
        {
            this.SaldosDespachantesImpoExpo = new List<SaldoDespachanteImpoExpoView>();
        }
    }
}
