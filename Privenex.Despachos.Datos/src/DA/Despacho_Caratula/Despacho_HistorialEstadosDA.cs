/*
 * Returns a dispatch's state history with the newest Fecha first, trimming both the stored and the
 * given NroDespacho so space-padded values still match.
 */
using Privenex.Despachos.Modelo.Model.Despacho;
using GarneRen.General;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Privenex.Despachos.Datos.DA.Despacho_Caratula
{
    public static class Despacho_HistorialEstadosDA
    {
        public static List<Despacho_HistorialEstados> Seleccionar(string NroDespacho)
        {
            using (DespachosContext ctx = new DespachosContext())
            {
                return ctx.Despacho_HistorialEstados.Where(D => D.NroDespacho.Trim() == NroDespacho.Trim()).OrderByDescending(D => D.Fecha).ToList();
            }
        }
    }
}
