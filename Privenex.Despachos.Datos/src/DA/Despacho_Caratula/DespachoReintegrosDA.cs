/*
 * Reads and writes refund records (Despacho_Reintegros) of a dispatch and their blocks
 * (Despacho_ReintegrosBloqueos) in the "DespachosContext" database. It mixes three access paths:
 * Dapper stored-procedure calls, the Entity Framework DespachosContext, and the static GarneRen
 * BaseDatosUtils helper. Updates copy an incoming object onto the stored row and then upsert its
 * blocks one by one by block code. Deletion and block listing go through stored procedures run by
 * the shared helper, which needs its connection string set before each call.
 */
using Privenex.Despachos.Modelo.Model.Despacho;
using Dapper;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;

namespace Privenex.Despachos.Datos.DA.Despacho_Caratula
{
    public static class DespachoReintegrosDA
    {
        /// <summary>
        /// Returns the first row the stored procedure yields, or null when it yields none.
        /// </summary>
        public static Despacho_Reintegros Seleccionar(string NroDespacho)
        {
            using (IDbConnection cn = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                var lista = cn.Query<Despacho_Reintegros>("SeleccionarDespachoReintegros",
                new
                {
                    @NroDespacho = NroDespacho
                },
                commandType: CommandType.StoredProcedure);

                return lista.FirstOrDefault();
            }
        }

        public static Despacho_Reintegros Existe(string NroDespacho)
        {
            using (DespachosContext ctx = new DespachosContext())
            {
                // Bloqueos is eager-loaded so the blocks are filled in before the context is
                // disposed at the end of the using block. Null means no record has this dispatch
                // number.
                return ctx.Despacho_Reintegros.Include("Bloqueos").Where(D => D.NroDespacho == NroDespacho).FirstOrDefault();
            }
        }

        public static void Actualizar(Despacho_Reintegros Reintegros)
        {
            using (DespachosContext ctx = new DespachosContext())
            {
                // First() throws when no record has the given ID, so Actualizar needs a record
                // that already exists, such as one found by Existe or created by Insertar.
                var registro = ctx.Despacho_Reintegros.Include(D => D.Bloqueos).Where(D => D.ID == Reintegros.ID).First();

                // Every listed field is overwritten, including NroDespacho and FechaCreacion. The
                // argument must therefore carry the whole record, not just the changed fields.
                registro.CodigoClaseDevolucion = Reintegros.CodigoClaseDevolucion;
                registro.CodigoDivisa = Reintegros.CodigoDivisa;
                registro.CodigoMotivoDevolucion = Reintegros.CodigoMotivoDevolucion;
                registro.CuitDespachante = Reintegros.CuitDespachante;
                registro.CuitImportadorExportador = Reintegros.CuitImportadorExportador;
                registro.CumplidaCerrada = Reintegros.CumplidaCerrada;
                registro.DescripcionDespachante = Reintegros.DescripcionDespachante;
                registro.DescripcionImportadorExportador = Reintegros.DescripcionImportadorExportador;
                registro.EstadoReintegro = Reintegros.EstadoReintegro;
                registro.FechaAutorizacion = Reintegros.FechaAutorizacion;
                registro.FechaCreacion = Reintegros.FechaCreacion;
                registro.FechaCruceManifiesto = Reintegros.FechaCruceManifiesto;
                registro.FechaCumplido = Reintegros.FechaCumplido;
                registro.FechaEstado = Reintegros.FechaEstado;
                registro.IdentificadorDevolucion = Reintegros.IdentificadorDevolucion;
                registro.ImporteDevolucion = Reintegros.ImporteDevolucion;
                registro.NroComprobante = Reintegros.NroComprobante;
                registro.NroDespacho = Reintegros.NroDespacho;
                registro.PostEmbarque = Reintegros.PostEmbarque;
                registro.Razon = Reintegros.Razon;
                // The row is already tracked by the context, so this marks all of its properties
                // as modified for the following SaveChanges.
                ctx.Entry(registro).State = System.Data.Entity.EntityState.Modified;
                ctx.SaveChanges();

                // Reintegros.Bloqueos must not be null. Each block is saved on its own, so a
                // failure partway leaves earlier blocks stored. Stored blocks that are missing
                // from the incoming list are left untouched.
                foreach (Despacho_ReintegrosBloqueos Bloqueo in Reintegros.Bloqueos)
                {
                    // The lookup matches on the trimmed, upper-cased code among the blocks of
                    // this refund record only.
                    var oBloqueo = ctx.Despacho_Reintegros_Bloqueos.Where(B => B.Despacho_ReintegrosID == registro.ID && B.CodigoBloqueo.Trim().ToUpper() == Bloqueo.CodigoBloqueo.Trim().ToUpper()).FirstOrDefault();
                    // For example, an incoming code " ab1 " matches a stored "AB1", and the else
                    // branch then stores " ab1 " as the code.
                    if (oBloqueo == null)
                    {
                        Despacho_ReintegrosBloqueos Nuevo = new Despacho_ReintegrosBloqueos();
                        Nuevo.CodigoBloqueo = Bloqueo.CodigoBloqueo;
                        Nuevo.Descripcion = Bloqueo.Descripcion;
                        Nuevo.DescripcionMotivo = Bloqueo.DescripcionMotivo;
                        Nuevo.FechaFin = Bloqueo.FechaFin;
                        Nuevo.FechaInicio = Bloqueo.FechaInicio;
                        Nuevo.Motivo = Bloqueo.Motivo;
                        Nuevo.Observaciones = Bloqueo.Observaciones;
                        // The new block is linked to the stored record's ID, whatever
                        // Despacho_ReintegrosID the incoming block carries.
                        Nuevo.Despacho_ReintegrosID = registro.ID;

                        ctx.Despacho_Reintegros_Bloqueos.Add(Nuevo);
                        ctx.SaveChanges();
                    }
                    else
                    {
                        oBloqueo.CodigoBloqueo = Bloqueo.CodigoBloqueo;
                        oBloqueo.Descripcion = Bloqueo.Descripcion;
                        oBloqueo.DescripcionMotivo = Bloqueo.DescripcionMotivo;
                        oBloqueo.FechaFin = Bloqueo.FechaFin;
                        oBloqueo.FechaInicio = Bloqueo.FechaInicio;
                        oBloqueo.Motivo = Bloqueo.Motivo;
                        oBloqueo.Observaciones = Bloqueo.Observaciones;

                        ctx.Entry(oBloqueo).State = System.Data.Entity.EntityState.Modified;
                        ctx.SaveChanges();
                    }
                }
            }
        }

        public static void ActualizarImporte(string NroDespacho, double Importe)
        {
            using (DespachosContext ctx = new DespachosContext())
            {
                // Only the first record with this dispatch number is changed, and when there is
                // none the call does nothing.
                var registro = ctx.Despacho_Reintegros.Where(D => D.NroDespacho == NroDespacho).FirstOrDefault();

                if (registro != null)
                {
                    registro.ImporteDevolucion = Importe;
                    ctx.Entry(registro).State = System.Data.Entity.EntityState.Modified;
                    ctx.SaveChanges();
                }
            }
        }

        public static int Insertar(Despacho_Reintegros Reintegros)
        {
            using (DespachosContext ctx = new DespachosContext())
            {
                // Add also adds any Bloqueos attached to the object graph. The method returns the
                // ID as it stands after SaveChanges, which is where Entity Framework writes a
                // store-generated key.
                ctx.Despacho_Reintegros.Add(Reintegros);
                ctx.SaveChanges();

                return Reintegros.ID;
            }
        }

        public static void Eliminar(string NroDespacho)
        {
            List<SqlParameter> parms = new List<SqlParameter>();

            SqlParameter param = new SqlParameter();
            param.ParameterName = "NroDespacho";
            param.Value = NroDespacho;
            param.Direction = ParameterDirection.Input;
            parms.Add(param);

            // BaseDatosUtils.ConnectionString is static, so it is set right before the call to
            // make sure the procedure runs against this database.
            GarneRen.General.BaseDatosUtils.ConnectionString = ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
            GarneRen.General.BaseDatosUtils.EjecutarStoredProcedure("EliminarDespachoReintegros", parms, true);
        }

        public static List<Despacho_ReintegrosBloqueos> SeleccionarBloqueos(string NroDespacho)
        {
            using (DespachosContext ctx = new DespachosContext())
            {
                List<SqlParameter> parms = new List<SqlParameter>();

                SqlParameter param = new SqlParameter();
                param.ParameterName = "NroDespacho";
                param.Value = NroDespacho;
                param.Direction = ParameterDirection.Input;
                parms.Add(param);

                // As in Eliminar, the shared static connection string is set right before the
                // procedure runs.
                GarneRen.General.BaseDatosUtils.ConnectionString = ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
                DataSet ds = GarneRen.General.BaseDatosUtils.EjecutarStoredProcedure("SeleccionarBloqueosReintegros", parms, true);

                List<Despacho_ReintegrosBloqueos> Salida = new List<Despacho_ReintegrosBloqueos>();
                // Only the first result table is read. Any further tables the procedure returns
                // are ignored.
                foreach (DataRow Row in ds.Tables[0].Rows)
                {
                    Despacho_ReintegrosBloqueos Reintegros = new Despacho_ReintegrosBloqueos();

                    // ToString on a DBNull value gives an empty string, so null text columns come
                    // back as "" rather than null.
                    Reintegros.CodigoBloqueo = Row["CodigoBloqueo"].ToString();
                    Reintegros.Descripcion = Row["Descripcion"].ToString();
                    Reintegros.DescripcionMotivo = Row["DescripcionMotivo"].ToString();

                    // A null or unparsable value is swallowed and leaves the property as the new
                    // object initialized it. DateTime.Parse below uses the current culture.
                    try
                    {
                        Reintegros.Despacho_ReintegrosID = int.Parse(Row["Despacho_ReintegrosID"].ToString());
                    }
                    catch (Exception) { }

                    try
                    {
                        Reintegros.FechaFin = DateTime.Parse(Row["FechaFin"].ToString());
                    }
                    catch (Exception) { }

                    try
                    {
                        Reintegros.FechaInicio = DateTime.Parse(Row["FechaInicio"].ToString());
                    }
                    catch (Exception) { }
                    try
                    {
                        Reintegros.ID = int.Parse(Row["ID"].ToString());
                    }
                    catch (Exception) { }

                    Reintegros.Motivo = Row["Motivo"].ToString();
                    Reintegros.Observaciones = Row["Observaciones"].ToString();

                    Salida.Add(Reintegros);
                }
                return Salida;
            }
        }
    }
}
