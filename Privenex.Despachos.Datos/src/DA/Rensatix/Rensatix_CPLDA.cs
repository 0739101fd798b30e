/*
 * Copies pending Rensatix_CPL rows into a dispatch's complementary information; Insertar only
 * stores raw rows for that step. ActualizarPendientes reads the pending rows, and for each row
 * whose dispatch exists it adds a header-level or item-level entry unless one with the same code
 * is already present. Every row read is then stamped with FechaTransferido, whatever happened to
 * it. Each lookup, insert and stamp is a separate call, and nothing here groups them in a
 * transaction.
 */
using System;
using System.Linq;
using Privenex.Despachos.Modelo.Model.Rensatix;
using Privenex.Despachos.Datos.DA.Despacho_Caratula;
using System.Data;
using System.Data.SqlClient;
using Dapper;
using Privenex.Despachos.Datos.DA.Despacho_Items;
using Privenex.Despachos.Modelo.Model.Despacho;

namespace Privenex.Despachos.Datos.DA.Rensatix
{
    public static class Rensatix_CPLDA
    {
        public static void Insertar(Rensatix_CPL Rensatix_CPL)
        {
            using (DespachosContext db = new DespachosContext())
            {
                db.Rensatix_CPL.Add(Rensatix_CPL);
                db.SaveChanges();
            }
        }

        public static void ActualizarPendientes()
        {
            using (IDbConnection db = new SqlConnection(ConnectionString.Despachos()))
            {
                // The bracketed name is sent as command text with no command type, which SQL
                // Server runs as a procedure call; ToList holds all rows before the loop issues
                // updates on this connection.
                var Rensatix_CPLss = db.Query<Rensatix_CPL>(@"[SeleccionarRensatix_CPL_Pendientes]").ToList();

                GarneRen.General.LogsUtils.Loguear("Actualizando Pendientes Rensatix_CPL: " + Rensatix_CPLss.Count.ToString() + " Informaciones Complementarias", GarneRen.General.Entidades.WebService.Enums.TipoLogEnum.Info);
                foreach (var Rensatix_CPL in Rensatix_CPLss)
                {
                    int nart;
                    // All three must hold: a dispatch number, a NART that parses into nart, and a
                    // dispatch that DespachoDA.Existe finds. Short-circuiting keeps Existe from
                    // being called with null.
                    if (Rensatix_CPL.NroDespacho!=null && int.TryParse(Rensatix_CPL.NART, out nart) && DespachoDA.Existe(Rensatix_CPL.NroDespacho))
                    {
                        bool ic = true;
                        // Article number 0 means header-level information. A non-numeric NART
                        // skips the row, which is still marked below.
                        if (nart == 0)
                        {
                            //la informacion complementaria es de Cabecera
                          
                            ic = DespachoInformacionComplementariaDA.ExisteCodigo(Rensatix_CPL.NroDespacho, Rensatix_CPL.CCPL);
                            if (!ic)
                            {
                                
                                // NroLinea is requested for this dispatch just before the insert,
                                // while Codigo, SufijoDatoComp and Valor come straight from CCPL,
                                // ICPLDIF and MCPL.
                                DespachoInformacionComplementariaDA.Insertar(new Despacho_InformacionComplementaria()
                                {
                                    NroDespacho = Rensatix_CPL.NroDespacho,
                                    NroLinea = DespachoInformacionComplementariaDA.ObtenerProximoNroLineaInt(Rensatix_CPL.NroDespacho),
                                    Codigo = Rensatix_CPL.CCPL,
                                    SufijoDatoComp = Rensatix_CPL.ICPLDIF,
                                    Valor = Rensatix_CPL.MCPL
                                });
                            }
                        }
                        else
                        {
                            //la informacion complementaria es de Item

                            if (ItemInformacionComplementariaDA.SeleccionarConCodigo(Rensatix_CPL.NroDespacho, Rensatix_CPL.NART, Rensatix_CPL.CCPL).Count() > 0)
                            {
                                ic = true;
                            }
                            else
                            {
                                ic = false;
                            }

                            // An item entry is added only when none exists for this dispatch, item
                            // and code, and ItemDA.Seleccionar returns the item. Convert.ToInt32
                            // gets the same text TryParse accepted.
                            if(!ic && ItemDA.Seleccionar(Rensatix_CPL.NroDespacho, Convert.ToInt32(Rensatix_CPL.NART)).Count>0)
                            {

                                // NroItem keeps NART as text, so "007" is stored as "007" although
                                // the item lookup used 7.
                                ItemInformacionComplementariaDA.Insertar(new Item_InformacionComplementaria()
                                {
                                    NroDespacho = Rensatix_CPL.NroDespacho,
                                    NroItem = Rensatix_CPL.NART,
                                    NroLinea = GeneralDA.ObtenerProximoNroLineaInt("Item_InformacionComplementaria", Rensatix_CPL.NroDespacho),
                                    Valor = Rensatix_CPL.MCPL,
                                    SufijoDatoComp = Rensatix_CPL.ICPLDIF,
                                    Codigo = Rensatix_CPL.CCPL
                                });
                            }
                        }

                     }

                    // Runs for every row read, skipped or inserted, and uses the database server's
                    // clock.
                    db.Query("Update Rensatix_CPL set FechaTransferido = GetDate() where ID = @ID",
                        new
                        {
                              
                            ID = Rensatix_CPL.ID
                        },
                        commandType: null, buffered: true, commandTimeout: null);


                }

            }
        }
    }
}
