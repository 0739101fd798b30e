/*
 * Stores and looks up dialog windows, each keyed by a content hash. Insertar checks the hash with
 * SeleccionarPorHash. When the hash is new, it builds a VentanaRensatix from the event object and
 * sets TipoVentanaRensatixID from the event's runtime type. It then inserts the window, its
 * buttons and, for list views, its options, all tied to the new window ID. Seleccionar loads
 * windows through a stored procedure, then fills in each window's buttons and options. Each method
 * opens its own connection from ConnectionString.LanviTix().
 */
using Privenex.LanviTix.Modelo.Model;
using Privenex.LanviTix.Modelo.Ventanas;
using Privenex.LanviTix.Modelo.Enum;
using GarneRen.General.BaseDatos.SQL;
using Dapper;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Privenex.LanviTix.Datos.DA
{
    /// <summary>
    /// Stores each dialog window once, identified by a content hash.
    /// </summary>
    public static class VentanaRensatixDA
    {
        public static VentanaRensatix SeleccionarPorHash(string Hash)
        {
            using (IDbConnection conn = new SqlConnection(ConnectionString.LanviTix()))
            {
                // Returns null when no window has this hash.
                return conn.Query<VentanaRensatix>("Select * from VentanaRensatix where Hash = @Hash", new { Hash })
                    .FirstOrDefault();
            }
        }
        /// <summary>
        /// Buttons and options are loaded unless their flag is false; each window costs two extra
        /// queries.
        /// </summary>
        public static List<VentanaRensatix> Seleccionar(int? ID = null, bool? IncluirBotones = null, bool? IncluirOpciones = null)
        {
            List<VentanaRensatix> res = new List<VentanaRensatix>();
            using (IDbConnection conn = new SqlConnection(ConnectionString.LanviTix()))
            {
                // The ID, null or not, is the procedure's only parameter, so
                // VentanaRensatixDA_Seleccionar decides which rows come back.
                res = conn.Query<VentanaRensatix>
                (
                  sql: "VentanaRensatixDA_Seleccionar",
                  param: new { ID },
                  commandType: CommandType.StoredProcedure
                ).ToList();
            }
            // The child lookups run after the using block has closed this connection. Each call
            // passes null first and the window ID second to the button and option data classes.
            foreach (VentanaRensatix VentanaRensatix in res)
            {
                // A null flag counts as true, so only an explicit false skips a load. For example,
                // IncluirBotones = false and IncluirOpciones = null loads options only; with three
                // windows that is 1 + 3 = 4 queries.
                if (IncluirBotones == null || IncluirBotones == true) { VentanaRensatix.Botones = BotonVentanaRensatixDA.Seleccionar(null, VentanaRensatix.ID); }
                if (IncluirOpciones == null || IncluirOpciones == true) { VentanaRensatix.Opciones = OpcionVentanaRensatixDA.Seleccionar(null, VentanaRensatix.ID); }
            }
            return res;
        }
        /// <summary>
        /// If a window with this hash already exists, its id is returned and nothing is written,
        /// even if the title, buttons or options now differ.
        /// </summary>
        public static int Insertar(VentanaRensatixEvents VentanaEvents, string Hash)
        {
            // The hash is the only identity check, and this lookup and the inserts below each use
            // separate connections.
            VentanaRensatix VentanaRensatix = SeleccionarPorHash(Hash);

            if (VentanaRensatix == null)
            {
                VentanaRensatix = new VentanaRensatix();
                VentanaRensatix.Titulo = VentanaEvents.Titulo;
                VentanaRensatix.EsVentanaError = VentanaEvents.EsVentanaError;
                VentanaRensatix.Hash = Hash;
                // Only input and message boxes store text; any event type not listed keeps the
                // default TipoVentanaRensatixID.
                if (VentanaEvents is VentanaRensatix_InputBox)
                {
                    // The is-check above ensures this cast succeeds; the input box's Texto becomes
                    // the stored text.
                    VentanaRensatix_InputBox Events_InputBox = (VentanaRensatix_InputBox)VentanaEvents;
                    VentanaRensatix.Texto = Events_InputBox.Texto;
                    VentanaRensatix.TipoVentanaRensatixID = (int)TipoVentanaRensatixEnum.InputBox;
                }
                else if (VentanaEvents is VentanaRensatix_MessageBox)
                {
                    // A message box's Mensaje goes into the same Texto column that input boxes
                    // use.
                    VentanaRensatix_MessageBox Events_MessageBox = (VentanaRensatix_MessageBox)VentanaEvents;
                    VentanaRensatix.Texto = Events_MessageBox.Mensaje;
                    VentanaRensatix.TipoVentanaRensatixID = (int)TipoVentanaRensatixEnum.MessageBox;
                }
                else if (VentanaEvents is VentanaRensatix_ListView)
                {
                    VentanaRensatix.TipoVentanaRensatixID = (int)TipoVentanaRensatixEnum.ListView;
                }
                else if (VentanaEvents is VentanaRensatix_Documentos)
                {
                    VentanaRensatix.TipoVentanaRensatixID = (int)TipoVentanaRensatixEnum.Documentos;
                }
                else if (VentanaEvents is VentanaRensatix_Documentos_Error)
                {
                    // The chain tests types in order and stops at the first match. If an event
                    // class derived from a type tested earlier, it would get that earlier type's
                    // ID.
                    VentanaRensatix.TipoVentanaRensatixID = (int)TipoVentanaRensatixEnum.DocumentosError;
                }
                else if (VentanaEvents is VentanaRensatix_Manifiesto_Bultos)
                {
                    VentanaRensatix.TipoVentanaRensatixID = (int)TipoVentanaRensatixEnum.Bultos;
                }
                else if (VentanaEvents is VentanaRensatix_Manifiesto_Bultos_Error)
                {
                    VentanaRensatix.TipoVentanaRensatixID = (int)TipoVentanaRensatixEnum.BultosError;
                }
                else if (VentanaEvents is VentanaRensatix_Certificacion_Pac)
                {
                    VentanaRensatix.TipoVentanaRensatixID = (int)TipoVentanaRensatixEnum.Certificaciones;
                }
                else if (VentanaEvents is VentanaRensatix_Certificacion_Pac_Error)
                {
                    VentanaRensatix.TipoVentanaRensatixID = (int)TipoVentanaRensatixEnum.CertificacionesError;
                }
                // The window is inserted first so its buttons and options can reference its new
                // ID. The inserts are not in a transaction.
                VentanaRensatix.ID = SqlUtils.Insertar(VentanaRensatix, ConnectionString.LanviTix());
                // Buttons are stored for every event type, one insert per button. Only Nombre and
                // the new window ID are copied.
                foreach (BotonVentanaRensatixEvents BotonVentana in VentanaEvents.BotonesVentanaRensatix)
                {
                    BotonVentanaRensatix BotonVentanaRensatix = new BotonVentanaRensatix();
                    BotonVentanaRensatix.Nombre = BotonVentana.Nombre;
                    BotonVentanaRensatix.VentanaRensatixID = VentanaRensatix.ID;
                    BotonVentanaRensatixDA.Insertar(BotonVentanaRensatix);
                }

                // Only list views have options to store.
                if (VentanaEvents is VentanaRensatix_ListView)
                {
                    VentanaRensatix_ListView VentanaListView = (VentanaRensatix_ListView)VentanaEvents;
                    // Each option string becomes its own row, inserted in the order the list
                    // enumerates them.
                    foreach (string Opcion in VentanaListView.Opciones)
                    {
                        OpcionVentanaRensatix OpcionVentanaRensatix = new OpcionVentanaRensatix();
                        OpcionVentanaRensatix.Texto = Opcion;
                        OpcionVentanaRensatix.VentanaRensatixID = VentanaRensatix.ID;
                        OpcionVentanaRensatixDA.Insertar(OpcionVentanaRensatix);
                    }
                }
            }
            // This is either the existing window's ID from the hash lookup or the ID that
            // SqlUtils.Insertar just assigned.
            return VentanaRensatix.ID;
        }
    }
}
