/*
 * Writes a single Rensatix_IMP record unchanged through a database context that lasts only for
 * this call.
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
    /// Stores raw Rensatix_IMP records as received; no transfer step exists for this type.
    /// </summary>
    public static class Rensatix_IMPDA
    {
        public static void Insertar(Rensatix_IMP Rensatix_IMP)
        {
            // The context lives only for this call, and SaveChanges commits the one added entity.
            // No exception is caught here, so callers must handle failures.
            using (var db = new DespachosContext())
            {
                db.Rensatix_IMP.Add(Rensatix_IMP);
                db.SaveChanges();
            }
        }


    }
}
