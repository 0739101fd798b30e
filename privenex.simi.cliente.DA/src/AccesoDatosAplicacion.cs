/*
 * Stores and reads operations, with their SYDELIA data rows and errors, through static methods
 * that each open and dispose their own context. Inicializar must run first: it builds the shared
 * connection string the other methods read and checks that the database answers. Reads load child
 * collections eagerly, since the context is gone by the time callers use them. ModificarOperacion
 * merges incoming children against the stored ones by Id.
 */
using Privenex.DamNet;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;

namespace privenex.simi.cliente.DA
{
    public class AccesoDatosAplicacion
    {
        /// <summary>
        /// Set by Inicializar and null until it runs.
        /// </summary>
        private static string ConnectionString;

        public static void Inicializar()
        {
            // Reuses the HISTORIAL connection from DamNetMain, replacing only the catalog.
            ConnectionString = new SqlConnectionStringBuilder(
                new Privenex.DamNet.DamNetMain().getDatosConexion("HISTORIAL").ConnectionStringNet)
                { InitialCatalog = "AplicacionEnviarPDFLNA" }.ConnectionString;

            // Naming SqlProviderServices keeps the Entity Framework SQL Server provider assembly
            // referenced and deployed; the type is never null, so this never throws.
            if (typeof(System.Data.Entity.SqlServer.SqlProviderServices) == null)
                throw new Exception("No sacar, asegura referencia a System.Data.Entity.SqlServer");

            using (var ctx = new ContextoDBCliente(ConnectionString))
            {
                // A trivial query under a 10 second timeout makes an unreachable database fail
                // here, and fast. The prior timeout, or 60 if none was set, is then restored.
                var ct = ctx.Database.CommandTimeout ?? 60;
                ctx.Database.CommandTimeout = 10;
                ctx.Operaciones.Any();
                ctx.Database.CommandTimeout = ct;
            }
        }

        public static void MarcarEstadoOperacion(string Despacho, EstadoOperacion Estado, string MensajeEstado, string NroTicket, DateTime? FechaTicket)
        {
            using (var ctx = new ContextoDBCliente(ConnectionString))
            {
                // With duplicate Despacho values only one row, in no defined order, is updated;
                // with no match, nothing happens.
                var operacion = ctx.Operaciones.FirstOrDefault(d => d.Despacho == Despacho);

                if (operacion != null)
                {
                    operacion.Estado = Estado;
                    operacion.NroTicket = NroTicket;
                    operacion.FechaTicket = FechaTicket;
                    operacion.MensajeEstado = MensajeEstado;
                    ctx.SaveChanges();
                }
            }
        }

        public static List<Operacion> HistorialOperaciones(string busquedaDespacho, DateTime desde, DateTime hasta)
        {
            using (var ctx = new ContextoDBCliente(ConnectionString))
            {                
                var operaciones = ctx.Operaciones.Where(o => o.NroTicket != null && o.NroTicket != "");
                // Before a fixed cutoff, rows lacking FechaCreacion are also listed. The window is
                // half-open: from midnight of day D to midnight of D+1 includes 23:59 on D but not
                // 00:00 on D+1.
                if (desde < new DateTime(2018, 6, 7))
                {
                    operaciones = operaciones.Where(o => o.FechaCreacion == null || (o.FechaCreacion >= desde && o.FechaCreacion < hasta));
                }
                else
                {
                    operaciones = operaciones.Where(o => o.FechaCreacion >= desde && o.FechaCreacion < hasta);
                }

                if (!string.IsNullOrWhiteSpace(busquedaDespacho))
                {
                    // The trimmed text may match anywhere inside Despacho.
                    busquedaDespacho = busquedaDespacho.Trim();

                    operaciones = operaciones.Where(o => o.Despacho.Contains(busquedaDespacho));
                }

                // SQL Server sorts nulls lowest, so undated rows come last.
                return operaciones.OrderByDescending(o => o.FechaCreacion).ToList();
            }
        }

        public static List<Operacion> SeleccionarOperacionesPendientes()
        {
            using (var ctx = new ContextoDBCliente(ConnectionString))
            {
                // Rows in Error come back along with Pendiente ones. Include loads the collections
                // before the context is disposed.
                return ctx.Operaciones
                    .Include(o => o.DatosSYDELIA)
                    .Include(o => o.Errores)
                    .Where(o => o.Estado == EstadoOperacion.Pendiente || o.Estado == EstadoOperacion.Error)
                    .ToList();
            }
        }

        public static Operacion SeleccionarOperacion(string despacho)
        {
            using (var ctx = new ContextoDBCliente(ConnectionString))
            {
                return ctx.Operaciones
                    .Include(o => o.DatosSYDELIA)
                    .Include(o => o.Errores)
                    .FirstOrDefault(o => o.Despacho == despacho);
            }
        }

        public static void CrearOperacion(Operacion operacion)
        {
            using (var ctx = new ContextoDBCliente(ConnectionString))
            {
                // Any FechaCreacion or Estado the caller set is overwritten, and child rows in the
                // collections are inserted with the operation.
                operacion.FechaCreacion = DateTime.Now;
                operacion.Estado = EstadoOperacion.Pendiente;
                ctx.Operaciones.Add(operacion);
                ctx.SaveChanges();
            }
        }

        public static void ModificarOperacion(Operacion operacion)
        {
            using (var ctx = new ContextoDBCliente(ConnectionString))
            {
                // First throws if no row has this Id. Stored children are loaded so they can be
                // compared with the incoming ones.
                var operacionEnDb = ctx.Operaciones
                    .Include(o => o.DatosSYDELIA)
                    .Include(o => o.Errores)
                    .First(o => o.Id == operacion.Id);

                // aplicar los valores de la operacion, sin sus colecciones
                ctx.Entry(operacionEnDb).CurrentValues.SetValues(operacion);

                // quitar de la bd los datoslna que no estan en la nueva operacion
                foreach (var datoEnDb in operacionEnDb.DatosSYDELIA.ToList())
                {
                    // Throws if the incoming operation has a null DatosSYDELIA while the database
                    // still holds rows for it.
                    var dato = operacion.DatosSYDELIA.FirstOrDefault(d => d.Id == datoEnDb.Id);
                    // Stored rows still present by Id take the incoming values, and missing ones
                    // are deleted. The loop walks a ToList copy because Remove changes the
                    // collection.
                    if (dato != null)
                        ctx.Entry(datoEnDb).CurrentValues.SetValues(dato);
                    else
                        ctx.DatosSYDELIA.Remove(datoEnDb);
                }

                // agregar a la bd los datoslna nuevos
                if (operacion.DatosSYDELIA != null)
                    foreach (var dato in operacion.DatosSYDELIA)
                    if (!operacionEnDb.DatosSYDELIA.Any(d => d.Id == dato.Id))
                        operacionEnDb.DatosSYDELIA.Add(dato);

                // quitar de la bd los errores que no estan en la nueva operacion
                foreach (var errorEnDb in operacionEnDb.Errores.ToList())
                {
                    // Same rule as for DatosSYDELIA: a null Errores collection throws when stored
                    // errors exist.
                    var error = operacion.Errores.FirstOrDefault(e => e.Id == errorEnDb.Id);
                    // Errors merge the same way as the SYDELIA rows.
                    if (error != null)
                        ctx.Entry(errorEnDb).CurrentValues.SetValues(error);
                    else
                        ctx.Errores.Remove(errorEnDb);
                }

                // agregar a la bd los errores nuevos
                if (operacion.Errores != null)
                    foreach (var error in operacion.Errores)
                    if (!operacionEnDb.Errores.Any(e => e.Id == error.Id))
                        operacionEnDb.Errores.Add(error);

                // One SaveChanges commits the updates, deletions and inserts together in a single
                // transaction.
                ctx.SaveChanges();
            }
        }

        
    }
}
