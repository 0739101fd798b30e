/*
 * Deletes, adds and updates refund-block entries through a new DespachosContext opened for each
 * call, saving at once inside that call. Eliminar selects entries through their
 * Despacho_Reintegros navigation by despacho number.
 */
using System.Linq;
using System.Data.SqlClient;
using Privenex.Despachos.Modelo.Model.Despacho;
using GarneRen.General;

namespace Privenex.Despachos.Datos.DA.Despacho_Caratula
{
    public static class Despacho_ReintegrosBloqueosDA
    {
        public static void Eliminar(string NroDespacho)
        {
            using (var context = new DespachosContext())
            {
                // RemoveRange loads the matching entries from the query, and SaveChanges deletes
                // them. When nothing matches, nothing is deleted.
                context.Despacho_Reintegros_Bloqueos.RemoveRange(context.Despacho_Reintegros_Bloqueos.Where(D => D.Despacho_Reintegros.NroDespacho == NroDespacho));
                context.SaveChanges();
            }
        }
        public static void Insertar(Despacho_ReintegrosBloqueos Bloqueo)
        {
            using (var context = new DespachosContext())
            {
                context.Despacho_Reintegros_Bloqueos.Add(Bloqueo);
                context.SaveChanges();
            }
        }   
        public static void Actualizar(Despacho_ReintegrosBloqueos Bloqueo)
        {
            using (var context = new DespachosContext())
            {
                // Attaching the detached object and marking it Modified makes SaveChanges write
                // all of its columns. The object must therefore carry its key and every current
                // value.
                context.Despacho_Reintegros_Bloqueos.Attach(Bloqueo);
                context.Entry(Bloqueo).State = System.Data.Entity.EntityState.Modified;
                context.SaveChanges();
            }
        }     
    }
}
