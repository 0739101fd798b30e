/*
 * Bundles several lists of total rows, a date range and a list of despachante entries into one
 * view object. The constructor creates every list empty, so consumers can enumerate or Add without
 * null checks, unless a caller later assigns null through a setter.
 */
using System;
using System.Collections.Generic;
using Privenex.Despachos.Modelo.Model;
using GarneRen.General.Entidades.Login;

namespace Privenex.Despachos.Modelo.View
{
    public class TotalesView
    {
        public List<Totales> Totales
        {
            get;
            set;
        }

        public List<Totales_SubRegimen> TotalesSubregimen
        {
            get;
            set;
        }

        public List<TotalesSinPeriodo> TotalesSinPeriodo
        {
            get;
            set;
        }

        public List<TotalesSinPeriodo_Subregimen> TotalesSinPeriodo_SubRegimen
        {
            get;
            set;
        }

        public List<Totales_ConceptosLiquidacion> TotalesLiquidacion
        {
            get;
            set;
        }

        /// <summary>
        /// Both dates are non-nullable and the constructor does not set them, so each stays
        /// DateTime.MinValue until assigned.
        /// </summary>
        public DateTime FechaDesde { get; set; }
        public DateTime FechaHasta { get; set; }

        public List<UtilidadesDespachante> Despachantes
        {
            get;
            set;
        }

        public TotalesView()
        {
            Totales = new List<Totales>();
            TotalesSubregimen = new List<Totales_SubRegimen>();
            TotalesSinPeriodo = new List<TotalesSinPeriodo>();
            TotalesSinPeriodo_SubRegimen = new List<TotalesSinPeriodo_Subregimen>();
            TotalesLiquidacion = new List<Totales_ConceptosLiquidacion>();
            Despachantes = new List<UtilidadesDespachante>();
        }
    }
}
