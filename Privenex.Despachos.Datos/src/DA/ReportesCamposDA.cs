/*
 * Selects, inserts, deletes and updates ReportesCampos rows. Each call opens its own Entity
 * Framework context and saves before disposing it.
 */
using Privenex.Despachos.Modelo.Model.Despacho;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace Privenex.Despachos.Datos.DA
{
    public static class ReportesCamposDA
    {
        public static List<ReportesCampos> Seleccionar(int? ID = null, int? IDUsuario = null)
        {
            using (var context = new DespachosContext())
            {
                // A null argument switches that filter off: Seleccionar() returns every row, and
                // Seleccionar(IDUsuario: 5) returns all rows of user 5.
                return context.ReportesCampos.Where(R => (ID == null || R.ID == ID)
            && (IDUsuario == null || R.IDUsuario == IDUsuario)).ToList();
            }
        }

        public static void Insertar(ReportesCampos Reporte)
        {
            using (var context = new DespachosContext())
            {
                context.ReportesCampos.Add(Reporte);

                context.SaveChanges();
            }
        }

        public static void Eliminar(int ID)
        {
            using (var context = new DespachosContext())
            {
                // Remove needs an entity tracked by this context, so the row is fetched here
                // first, and the given ID must match an existing row.
                context.ReportesCampos.Remove(context.ReportesCampos.Where(R => R.ID == ID).FirstOrDefault());
                context.SaveChanges();
            }
        }

        public static void Modificar(ReportesCampos Reporte)
        {
            using (var context = new DespachosContext())
            {
                // Attaching the entity and marking it Modified makes SaveChanges update all its
                // mapped columns without reading the row first, so every property of the passed
                // object must already hold its intended value.
                context.ReportesCampos.Attach(Reporte);
                context.Entry(Reporte).State = EntityState.Modified;
                context.SaveChanges();
            }
        }

    }
}
