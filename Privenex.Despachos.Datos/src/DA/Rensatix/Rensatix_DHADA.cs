/*
 * Adds a single Rensatix_DHA row to the database context and commits it at once, with no checks or
 * changes to the data.
 */
using Privenex.Despachos.Datos.DA.Despacho_Items;
using Privenex.Despachos.Modelo.Model.Despacho;
using Privenex.Despachos.Modelo.Model.Rensatix;
using GarneRen.General;
using GarneRen.General.Entidades.Login;
using GarneRen.General.Entidades.WebService.Enums;
using Dapper;
using System.Data.SqlClient;
using System.Runtime.Remoting;
using Rensatix = Privenex.Despachos.Modelo.Model.Rensatix;

namespace Privenex.Despachos.Datos.DA.Rensatix
{
    /// <summary>
    /// Stores raw Rensatix_DHA records as received; no transfer step exists for this type.
    /// </summary>
    public static class Rensatix_DHADA
    {
        public static void Insertar(Rensatix_DHA Rensatix_DHA)
        {
            // A new context is created and disposed for each call, so each insert is committed on
            // its own. Any exception from SaveChanges reaches the caller.
            using (var db = new DespachosContext())
            {
                db.Rensatix_DHA.Add(Rensatix_DHA);
                db.SaveChanges();
            }
        }


    }
}
