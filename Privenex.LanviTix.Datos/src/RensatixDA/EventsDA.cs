/*
 * Reads and writes the Events table in the Robot database, used as a queue per process: rows are
 * inserted with a ProcesoID, read oldest first while Served is null, and then stamped as served
 * with the server's current time. Each method opens its own connection, so calls share no
 * transaction and a row read by one call can change before MarcarServido runs.
 */
using Privenex.LanviTix.Modelo.RensatixModel;
using Dapper;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace Privenex.LanviTix.Datos.RensatixDA
{
    public static class EventsDA
    {
        public static Events Seleccionar(int ID)
        {
            using (SqlConnection conn = new SqlConnection(ConnectionString.Robot()))
            {
                // Null when no row has the ID.
                return conn.Query<Events>("Select * from Events where ID = @ID", new { ID = ID }).FirstOrDefault();
            }
        }

        public static Events SeleccionarAnterior(int ID)
        {
            using (SqlConnection conn = new SqlConnection(ConnectionString.Robot()))
            {
                // Gets the event just before the given one in the same process: same ProcesoID,
                // lower ID, highest first. With IDs 3, 7 and 9 in one process, ID 9 gives 7 and ID
                // 3 gives null; an unknown ID makes the subquery NULL, so nothing matches.
                return conn.Query<Events>("Select * from Events where ProcesoID = (Select ProcesoID from Events where ID = @ID) and ID < @ID order by ID desc", new { ID = ID }).FirstOrDefault();
            }
        }

        public static List<Events> SeleccionarPorProcesoID(int ProcesoID)
        {
            using (SqlConnection conn = new SqlConnection(ConnectionString.Robot()))
            {
                return conn.Query<Events>("Select * from Events where ProcesoID = @ProcesoID", new { ProcesoID = ProcesoID }).ToList();
            }
        }

        public static int Insertar(Events Events)
        {
            using (SqlConnection conn = new SqlConnection(ConnectionString.Robot()))
            {
                // Inserted comes from the client's clock, while MarcarServido uses the server's
                // getdate(), so the two times can differ. SCOPE_IDENTITY in the same batch returns
                // the ID of this insert.
                return conn.Query<int>("insert into Events(Description,Source,Destination,Inserted,ProcesoID)values(@Description,@Source,@Destination,@Inserted,@ProcesoID);SELECT CAST(SCOPE_IDENTITY() as int)", new { Description = Events.Description, Source = Events.Source, Destination = Events.Destination, Inserted = DateTime.Now, ProcesoID = Events.ProcesoID }).FirstOrDefault();
            }
        }

        public static List<Events> SeleccionarInfoPendientes(int ProcesoID)
        {
            using (SqlConnection conn = new SqlConnection(ConnectionString.Robot()))
            {
                // Unserved events whose Description starts with INFO_MESSAGEBOX, oldest first; the
                // LIKE pattern only matches the marker at the start.
                return conn.Query<Events>("Select * from Events where ProcesoID = @ProcesoID and Description like 'INFO_MESSAGEBOX%' and served is null order by ID asc", new { ProcesoID = ProcesoID }).ToList();
            }
        }

        public static List<Events> SeleccionarProgresoPendientes(int ProcesoID)
        {
            using (SqlConnection conn = new SqlConnection(ConnectionString.Robot()))
            {
                // Same as SeleccionarInfoPendientes but for Descriptions starting with PROGRESO.
                return conn.Query<Events>("Select * from Events where ProcesoID = @ProcesoID and Description like 'PROGRESO%' and served is null order by ID asc", new { ProcesoID = ProcesoID }).ToList();
            }
        }

        public static Events SeleccionarProximoEvento(int ProcesoID)
        {
            using (SqlConnection conn = new SqlConnection(ConnectionString.Robot()))
            {
                // Oldest unserved event of any kind for the process, or null when none remain.
                return conn.Query<Events>("select top 1 * from Events where ProcesoID = @ProcesoID and Served is null order by ID asc ", new { ProcesoID = ProcesoID }).FirstOrDefault();
            }
        }

        public static Events SeleccionarUltimoEvento(int ProcesoID)
        {
            using (SqlConnection conn = new SqlConnection(ConnectionString.Robot()))
            {
                // Newest event of the process whether served or not, or null when it has none.
                return conn.Query<Events>("select top 1 * from Events where ProcesoID = @ProcesoID order by ID desc ", new { ProcesoID = ProcesoID }).FirstOrDefault();
            }
        }

        public static void MarcarServido(int ID)
        {
            using (SqlConnection conn = new SqlConnection(ConnectionString.Robot()))
            {
                // Marking the same ID again overwrites the earlier Served time.
                conn.Query("Update Events set Served = getdate() where ID = @ID", new { ID = ID });
            }
        }

        public static void MarcarServido(int Destination, int ProcesoID)
        {
            using (SqlConnection conn = new SqlConnection(ConnectionString.Robot()))
            {
                // Marks every event of the process sent to that Destination, including ones
                // already served, whose Served time is overwritten.
                conn.Query("Update Events set Served = getdate() where Destination = @Destination and ProcesoID = @ProcesoID", new { Destination = Destination, ProcesoID = ProcesoID });
            }
        }
    }
}
