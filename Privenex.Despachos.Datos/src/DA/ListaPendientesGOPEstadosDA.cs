/*
 * Same pattern as the caratula lists, applied to ListaPendientesGOPEstados.
 * SeleccionarUltimaConsulta reads the first row of SeleccionarUltimaConsultaGOPEstados for an
 * Aduana and a LugarOperativo. Insertar stores a record and returns its int ID.
 * SeleccionarNuevosDespachos passes two such IDs to SeleccionarNuevosDespachosGOPEstados.
 */
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Configuration;

using GarneRen.General;
using GarneRen.General.BaseDatos;
using GarneRen.General.Entidades.Grilla;
using Privenex.Despachos.Modelo;
using Privenex.Despachos.Modelo.Model.Despacho;
using Privenex.Despachos.Modelo.View;
using System.Linq;
using Dapper;

namespace Privenex.Despachos.Datos.DA
{
    public static class ListaPendientesGOPEstadosDA
    {
        public static ListaPendientesGOPEstados SeleccionarUltimaConsulta(string Aduana, string LugarOperativo)
        {
            using (IDbConnection conexion = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                // Dapper opens the unopened connection for this call. The result is null when the
                // procedure yields no row.
                return conexion.Query<ListaPendientesGOPEstados>("SeleccionarUltimaConsultaGOPEstados", new { Aduana = Aduana, LugarOperativo = LugarOperativo }, buffered: true, commandType: System.Data.CommandType.StoredProcedure).FirstOrDefault();
            }
        }

        public static int Insertar(ListaPendientesGOPEstados Lista)
        {
            using (DespachosContext Contexto = new DespachosContext())
            {
                Contexto.ListasPendientesGOPEstados.Add(Lista);
                Contexto.SaveChanges();
                // The ID is returned after SaveChanges, so any key the store generates has already
                // been copied into Lista.
                return Lista.ID;
            }
        }

        public static List<string> SeleccionarNuevosDespachos(int UltimaListaID, int ListaAnteriorID)
        {
            using (IDbConnection conexion = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                // Each row contributes its first column as a string, and an empty result gives an
                // empty list rather than null.
                return conexion.Query<string>("SeleccionarNuevosDespachosGOPEstados", new { UltimaListaID = UltimaListaID, ListaAnteriorID = ListaAnteriorID }, buffered: true, commandType: System.Data.CommandType.StoredProcedure).ToList();
            }
        }
    }
}
