/*
 * Provides data access for the Item_Subitems table and for batch jobs that parse each subitem's
 * SufijosValor text into suffix tables. Every method opens its own SqlConnection from the
 * "DespachosContext" connection string and runs Dapper queries or stored procedures on it.
 * SufijosValor is split on '-' into tokens such as "AB(value)", and each token's value is read by
 * prefix. The four Transferir methods follow the same order: read pending work, parse suffixes,
 * then write target rows. Each then stamps a Transferido… column on Item_Subitems with getdate().
 * Despachos and Items rebuild their targets per despacho, SubItems upserts per subitem, and
 * Posiciones inserts missing rows.
 */
using Privenex.Despachos.Modelo.Model.Despacho;
using Privenex.Despachos.Modelo.View;
using GarneRen.General;
using GarneRen.General.Entidades.Login;
using GarneRen.General.Entidades.WebService.Enums;
using Dapper;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.Linq;

namespace Privenex.Despachos.Datos.DA.Despacho_Items
{
    /// <summary>
    /// Holds no state of its own, so methods can be called in any order. Actualizar is the
    /// exception: it writes the static connection string of BaseDatosUtils, and that value stays
    /// set for every other user of that helper.
    /// </summary>
    public static class ItemSubitemDA
    {
        /// <summary>
        /// Returns the single subitem matching the despacho and the numeric item and subitem
        /// numbers, or null when no row matches.
        /// </summary>
        public static Item_Subitems SeleccionarSubItem(string NroDespacho, string NroItem, string NroSubItem)
        {
            using (var contexto = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                // Both sides are compared as integers, so stored "001" matches an argument of "1".
                // int.Parse runs while the parameter object is built, so non-numeric input throws
                // FormatException before any SQL is sent.
                return contexto.Query<Item_Subitems>("Select * from Item_Subitems where NroDespacho = @NroDespacho and cast(NroItem as int) = @NroItem and cast(NroSubitem as int) = @NroSubItem", new
                {
                    NroDespacho = NroDespacho,
                    NroItem = int.Parse(NroItem),
                    NroSubItem = int.Parse(NroSubItem)
                }).FirstOrDefault();

            }

        }

        /// <summary>
        /// Returns every subitem of one item from the SeleccionarItemSubitems procedure, passing
        /// both numbers as strings. The result is buffered into a list, which is empty when nothing
        /// matches.
        /// </summary>
        public static List<Item_Subitems> Seleccionar(string NroDespacho, string NroItem)
        {
            using (var contexto = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                return contexto.Query<Item_Subitems>("SeleccionarItemSubitems",
                    new
                    {
                        NroDespacho = NroDespacho,
                        NroItem = NroItem
                    }, null, true, null, System.Data.CommandType.StoredProcedure).ToList();
            }

        }

        /// <summary>
        /// Runs the EliminarItemSubitems procedure for one item; unlike Seleccionar, the item
        /// number is passed here as an int.
        /// </summary>
        public static void Eliminar(string NroDespacho, int NroItem)
        {
            using (var contexto = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                // Dapper's Query with buffered set to true runs the procedure at once; any rows it
                // returns are discarded.
                contexto.Query("EliminarItemSubitems",
                    new
                    {
                        NroDespacho = NroDespacho,
                        NroItem = NroItem
                    }, null, true, null, System.Data.CommandType.StoredProcedure);
            }

        }

        /// <summary>
        /// Sends the twelve mapped properties of the subitem to InsertarItemSubitems; properties
        /// not listed here are not stored by this call.
        /// </summary>
        public static void Insertar(Item_Subitems ItemSubitem)
        {
            using (var contexto = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                contexto.Query("InsertarItemSubitems",
                    new
                    {
                        NroDespacho = ItemSubitem.NroDespacho,
                        NroItem = ItemSubitem.NroItem,
                        NroSubitem = ItemSubitem.NroSubitem,
                        SufijosValor = ItemSubitem.SufijosValor,
                        PrecioUnitarioDolar = ItemSubitem.PrecioUnitarioDolar,
                        MontoFobDolar = ItemSubitem.MontoFobDolar,
                        MontoFOB = ItemSubitem.MontoFOB,
                        MarcaModeloVersion = ItemSubitem.MarcaModeloVersion,
                        CodigoProducto = ItemSubitem.CodigoProducto,
                        CantidadUniDereEspecif = ItemSubitem.CantidadUniDereEspecif,
                        CantidadEstadistica = ItemSubitem.CantidadEstadistica,
                        CantidadDeclarada = ItemSubitem.CantidadDeclarada
                    }, null, true, null, System.Data.CommandType.StoredProcedure);
            }

        }

        /// <summary>
        /// Sends only the three key numbers and SufijosValor to ActualizarItemSubitems, so
        /// quantities and amounts are not passed on update.
        /// </summary>
        public static void Actualizar(Item_Subitems ItemSubitem)
        {
            List<SqlParameter> Parametros = new List<SqlParameter>();
            Parametros.Add(new SqlParameter { ParameterName = "NroDespacho", Value = ItemSubitem.NroDespacho, Direction = System.Data.ParameterDirection.Input });
            Parametros.Add(new SqlParameter { ParameterName = "NroItem", Value = ItemSubitem.NroItem, Direction = System.Data.ParameterDirection.Input });
            Parametros.Add(new SqlParameter { ParameterName = "NroSubitem", Value = ItemSubitem.NroSubitem, Direction = System.Data.ParameterDirection.Input });
            Parametros.Add(new SqlParameter { ParameterName = "SufijosValor", Value = ItemSubitem.SufijosValor, Direction = System.Data.ParameterDirection.Input });
            // Must be assigned before EjecutarStoredProcedure so the helper is pointed at this
            // database; being static, it also changes the target for any later caller of
            // BaseDatosUtils.
            GarneRen.General.BaseDatosUtils.ConnectionString = ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
            GarneRen.General.BaseDatosUtils.EjecutarStoredProcedure("ActualizarItemSubitems",
                    Parametros, true);

        }

        /// <summary>
        /// Rebuilds Despacho_Sufijos for a batch of despachos: one row per despacho and distinct
        /// AA/AB/AC combination, with Cantidad holding the summed declared quantity of its
        /// subitems.
        /// </summary>
        public static void TransferirSufijosDespachos()
        {
            using (var contexto = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                // Takes at most 2000 despachos not yet stamped, skipping any whose number contains
                // "SIMI". The order is descending by the text of the number, so later runs pick up
                // the rest.
                List<string> NrosDespachos = contexto.Query<string>("Select distinct top 2000 NroDespacho from Item_Subitems where TransferidoDespachoSufijos is null and NroDespacho not like '%SIMI%' order by NroDespacho desc",
                                         new { }).ToList();

                // Accumulator keyed by despacho plus the AA, AB and AC values; each new
                // combination becomes one row to insert.
                List<Despacho_Sufijos> Sufijos = new List<Despacho_Sufijos>();
                foreach (var Despacho in NrosDespachos)
                {
                    // Loads every subitem of the despacho, not only unstamped ones. The despacho
                    // is rebuilt and stamped as a whole, so totals must cover all its subitems.
                    foreach (var Subitem in contexto.Query<Item_Subitems>("Select * from Item_Subitems where NroDespacho = @NroDespacho", new { NroDespacho = Despacho }).ToList())
                    {
                        string[] DatosSufijo = null;

                        if (Subitem.SufijosValor != null)
                        {
                            // Each '-' separated token is expected as a two-letter prefix, '(' and
                            // a value whose last character is dropped.
                            DatosSufijo = Subitem.SufijosValor.Split('-');
                        }

                        // Empty strings are the defaults, so a subitem lacking a group gets
                        // grouped under the empty value rather than null.
                        string AA = "";
                        string AB = "";
                        string AC = "";
                        if (DatosSufijo != null)
                        {
                            foreach (string strSufijo in DatosSufijo)
                            {
                                // Tokens of three characters or fewer are skipped; for a bare
                                // "AA(" the Substring below would get a length of -1 and throw.
                                if (strSufijo.Length <= 3) continue;
                                if (strSufijo.StartsWith("AA("))
                                {
                                    // Drops the three-character prefix and the final character:
                                    // "AA(123)" has length 7, so Substring(3, 3) gives "123". A
                                    // later token with the same prefix overwrites an earlier one.
                                    AA = strSufijo.Substring(3, strSufijo.Length - 4);
                                }
                                else if (strSufijo.StartsWith("AB("))
                                {
                                    AB = strSufijo.Substring(3, strSufijo.Length - 4);
                                }
                                else if (strSufijo.StartsWith("AC("))
                                {
                                    AC = strSufijo.Substring(3, strSufijo.Length - 4);
                                }
                            }
                        }

                        // Match requires the same despacho and all three values equal; empty
                        // strings compare equal to each other.
                        Despacho_Sufijos Suf = Sufijos.Where(D => D.NroDespacho == Subitem.NroDespacho
                                                            && D.AA == AA && D.AB == AB && D.AC == AC).FirstOrDefault();

                        if (Suf == null)
                        {
                            Suf = new Despacho_Sufijos();
                            Suf.NroDespacho = Subitem.NroDespacho;
                            Suf.AA = AA;
                            Suf.AB = AB;
                            Suf.AC = AC;
                            // A null CantidadDeclarada leaves Cantidad unset on a new entry and
                            // adds nothing to an existing one.
                            if (Subitem.CantidadDeclarada.HasValue)
                            {
                                Suf.Cantidad = Subitem.CantidadDeclarada.Value;
                            }
                            Sufijos.Add(Suf);
                        }
                        else
                        {
                            if (Subitem.CantidadDeclarada.HasValue)
                            {
                                // Example: two subitems with the same AA, AB and AC declaring 10
                                // and 5 produce one row with Cantidad 15.
                                Suf.Cantidad += Subitem.CantidadDeclarada.Value;
                            }


                        }
                    }
                }

                //Eliminamos todos los preexistentes.
                foreach (string NroDespacho in NrosDespachos)
                {
                    // Existing rows for the whole batch are removed first, so inserting the
                    // rebuilt list never duplicates rows from an earlier run.
                    contexto.Query("delete from Despacho_Sufijos where NroDespacho = @NroDespacho",
                        new { NroDespacho = NroDespacho }).ToList();
                }

                foreach (Despacho_Sufijos Sufijo in Sufijos)
                {
                    // Buffered Query executes immediately, so each row is inserted here even
                    // though the result is not read.
                    contexto.Query("Insert into Despacho_Sufijos(NroDespacho,AA,AB,AC,Cantidad)values(@NroDespacho,@AA,@AB,@AC,@Cantidad)",
                        new { NroDespacho = Sufijo.NroDespacho, AA = Sufijo.AA, AB = Sufijo.AB, AC = Sufijo.AC, Cantidad = Sufijo.Cantidad });
                }

                foreach (string NroDespacho in NrosDespachos)
                {
                    // Stamping comes last. If anything above throws, the despacho keeps a null
                    // flag, is picked again next run, and the delete step replaces any partial
                    // rows.
                    contexto.Query("update Item_Subitems set TransferidoDespachoSufijos = getdate() where NroDespacho = @NroDespacho",
                        new { NroDespacho = NroDespacho }).ToList();
                }
            }

        }

        /// <summary>
        /// Rebuilds Item_Sufijos for pending despachos, with one row per despacho and item. It
        /// merges the AA, AB, AC and AI values of all the item's subitems into " | " separated
        /// text.
        /// </summary>
        public static void TransferirSufijosItems()
        {
            using (var contexto = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                // The procedure returns the despacho numbers to process; its selection rule lives
                // in the database.
                List<string> NrosDespachos = contexto.Query<string>("SeleccionarItemSubitemsPendientesTransferirSufijos", new { }, null, true, null, System.Data.CommandType.StoredProcedure).ToList();

                LogsUtils.Loguear("Cantidad Despachos Actualizar Sufijos: " + NrosDespachos.Count().ToString(), TipoLogEnum.Trace);

                // Can hold the same object several times, once per subitem of an item; see the Add
                // below.
                List<Item_Sufijos> Sufijos = new List<Item_Sufijos>();

                // One-based counters used only to build the trace messages.
                int vDespacho = 1;
                foreach (var Despacho in NrosDespachos)
                {
                    LogsUtils.Loguear("Actualizando Sufijos " + vDespacho.ToString() + " de " + NrosDespachos.Count().ToString() + ": " + Despacho, TipoLogEnum.Trace);

                    // All subitems of the despacho are read because each item's row is rebuilt
                    // from every subitem.
                    var SubItems = contexto.Query<Item_Subitems>("Select * from Item_Subitems where NroDespacho = @NroDespacho", new { NroDespacho = Despacho }).ToList();
                    int vSubItem = 1;
                    foreach (var Subitem in SubItems)
                    {
                        LogsUtils.Loguear("Actualizando Sufijos (" + vDespacho.ToString() + " de " + NrosDespachos.Count.ToString() + ") - " +
                                    vSubItem.ToString() + " de " +
                                    SubItems.Count().ToString() + ": " +
                                    Despacho + " - Item: " +
                                    Subitem.NroItem + ". Subitem: " +
                                    Subitem.NroSubitem, TipoLogEnum.Trace);

                        string[] DatosSufijo = null;

                        if (Subitem.SufijosValor != null)
                        {
                            DatosSufijo = Subitem.SufijosValor.Split('-');
                        }

                        string AA = "";
                        string AB = "";
                        string AC = "";
                        string AI = "";
                        if (DatosSufijo != null)
                        {
                            foreach (string strSufijo in DatosSufijo)
                            {
                                // Short tokens are skipped except a bare "AI(", which is let
                                // through so it can be recorded as "Sin Declarar".
                                if (strSufijo.Length <= 3 && strSufijo != "AI(") continue;
                                if (strSufijo.StartsWith("AA("))
                                {
                                    AA = strSufijo.Substring(3, strSufijo.Length - 4);
                                }
                                else if (strSufijo.StartsWith("AB("))
                                {
                                    AB = strSufijo.Substring(3, strSufijo.Length - 4);
                                }
                                else if (strSufijo.StartsWith("AC("))
                                {
                                    AC = strSufijo.Substring(3, strSufijo.Length - 4);
                                }
                                else if (strSufijo.StartsWith("AI("))
                                {
                                    // A token such as "AI()" has length 4 and yields an empty
                                    // string; "AI(7)" yields "7".
                                    if (strSufijo.Length >= 4)
                                    {
                                        AI = strSufijo.Substring(3, strSufijo.Length - 4);
                                    }
                                    else
                                    {
                                        // Reached only for the bare three-character "AI(" token
                                        // allowed through above.
                                        AI = "Sin Declarar";
                                    }
                                }
                            }
                        }

                        // Entries are keyed by despacho and item only, so every subitem of an item
                        // merges into the same object.
                        Item_Sufijos Suf = Sufijos.Where(I => I.NroDespacho == Subitem.NroDespacho && I.NroItem == Subitem.NroItem).FirstOrDefault();
                        if (Suf == null)
                        {
                            // The first subitem's values are copied as they are, blanks included;
                            // a later non-blank value replaces a blank one through AgregarValor.
                            Suf = new Item_Sufijos();
                            Suf.NroDespacho = Subitem.NroDespacho;
                            Suf.NroItem = Subitem.NroItem;

                            Suf.AA = AA;
                            Suf.AB = AB;
                            Suf.AC = AC;
                            Suf.AI = AI;

                        }
                        else
                        {
                            // A value is appended only when it is not blank and is not already
                            // one of the joined values. For example, "X" followed by "Y" gives
                            // "X | Y". A blank stored text takes the value as it is.
                            Suf.AA = AgregarValor(Suf.AA, AA);
                            Suf.AB = AgregarValor(Suf.AB, AB);
                            Suf.AC = AgregarValor(Suf.AC, AC);
                            Suf.AI = AgregarValor(Suf.AI, AI);
                        }

                        // Runs for every subitem, so an item with three subitems is added three
                        // times as the same reference, all carrying the merged values.
                        Sufijos.Add(Suf);

                        vSubItem++;
                    }
                    vDespacho++;

                }

                //Eliminamos todos los preexistentes.
                foreach (string NroDespacho in NrosDespachos)
                {
                    // Clears the batch's existing item rows so the inserts below fully replace
                    // them.
                    contexto.Query("delete from Item_Sufijos where NroDespacho = @NroDespacho",
                        new { NroDespacho = NroDespacho }).ToList();
                }

                //Primero Sumarizador por Despachos e Items.
                List<Item_Sufijos> SufijosFinales = Sufijos.GroupBy(m => new { m.NroDespacho, m.NroItem }).Select(group => group.First()).ToList();

                // Iterates the grouped list, which keeps one reference per despacho and item.
                // Since all duplicates point to the same merged object, the first one in each
                // group is complete.
                foreach (Item_Sufijos Sufijo in SufijosFinales)
                {
                    contexto.Query("Insert into Item_Sufijos(NroDespacho, NroItem, AA, AB, AC, AI)values(@NroDespacho, @NroItem, @AA, @AB, @AC, @AI)",
                        new
                        {
                            NroDespacho = Sufijo.NroDespacho,
                            NroItem = Sufijo.NroItem,
                            AA = Sufijo.AA,
                            AB = Sufijo.AB,
                            AC = Sufijo.AC,
                            AI = Sufijo.AI
                        });
                }

                foreach (string NroDespacho in NrosDespachos)
                {
                    // Stamped after all inserts, so a failure earlier leaves the despachos
                    // unstamped.
                    contexto.Query("update Item_Subitems set TransferidoItemSufijos = getdate() where NroDespacho = @NroDespacho",
                        new { NroDespacho = NroDespacho }).ToList();
                }
            }

        }

        /// <summary>
        /// Joins a new suffix value onto existing " | " separated text, skipping blanks and values
        /// already present.
        /// </summary>
        private static string AgregarValor(string Actual, string Valor)
        {
            // A blank new value leaves the text unchanged, even when the text itself is null.
            if (string.IsNullOrWhiteSpace(Valor)) return Actual;
            // A blank existing text takes the new value alone, with no separator.
            if (string.IsNullOrWhiteSpace(Actual)) return Valor;
            // Exact, case-sensitive match against each part: for "X | Y", "Y" returns it unchanged
            // while "Z" yields "X | Y | Z".
            if (Actual.Split(new[] { " | " }, StringSplitOptions.None).Contains(Valor)) return Actual;
            return Actual + " | " + Valor;
        }

        /// <summary>
        /// Writes one ItemSubitems_Sufijos row per pending subitem with ten parsed suffix values.
        /// It inserts the row when the key is new, otherwise overwrites it, then stamps that
        /// subitem.
        /// </summary>
        public static void TransferirSufijosSubItems()
        {
            using (var contexto = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                // The procedure returns full subitem rows, so no per-despacho reload is needed
                // here.
                List<Item_Subitems> Subitems = contexto.Query<Item_Subitems>("SeleccionarSubitemsPendientesTransferirSufijos", new { }, null, true, null, System.Data.CommandType.StoredProcedure).ToList();

                int vDespacho = 1;
                LogsUtils.Loguear("Actualizando Sufijos de " + Subitems.Count().ToString() + " subitems pendientes de procesar...", TipoLogEnum.Trace);

                foreach (Item_Subitems Subitem in Subitems)
                {
                    string[] DatosSufijo = null;

                    if (Subitem.SufijosValor != null)
                    {
                        DatosSufijo = Subitem.SufijosValor.Split('-');
                    }

                    string AA = "";
                    string AB = "";
                    string AC = "";
                    string AI = "";
                    string AJ = "";
                    string ZA = "";
                    string ZB = "";
                    string ZC = "";
                    string ZD = "";
                    string AS = "";
                    // The catch is empty: an exception while parsing ends the loop, values found
                    // so far are kept, and the rest stay empty. The subitem is still written and
                    // stamped below.
                    try
                    {
                        if (DatosSufijo != null)
                        {
                            foreach (string strSufijo in DatosSufijo)
                            {
                                // Only tokens longer than three characters are parsed, so each
                                // Substring length is at least zero.
                                if (strSufijo.Length > 3)
                                {
                                    if (strSufijo.StartsWith("AA("))
                                    {
                                        AA = strSufijo.Substring(3, strSufijo.Length - 4);
                                    }
                                    else if (strSufijo.StartsWith("AB("))
                                    {
                                        AB = strSufijo.Substring(3, strSufijo.Length - 4);
                                    }
                                    else if (strSufijo.StartsWith("AC("))
                                    {
                                        AC = strSufijo.Substring(3, strSufijo.Length - 4);
                                    }
                                    else if (strSufijo.StartsWith("AI("))
                                    {
                                        if (strSufijo.Length >= 4)
                                        {
                                            AI = strSufijo.Substring(3, strSufijo.Length - 4);
                                        }
                                        else
                                        {
                                            AI = "Sin Declarar";
                                        }
                                    }
                                    else if (strSufijo.StartsWith("AJ("))
                                    {
                                        // AJ, ZA, ZB, ZC, ZD and AS follow the same prefix,
                                        // strip-first-three, drop-last pattern as AA.
                                        AJ = strSufijo.Substring(3, strSufijo.Length - 4);
                                    }
                                    else if (strSufijo.StartsWith("ZA("))
                                    {
                                        ZA = strSufijo.Substring(3, strSufijo.Length - 4);
                                    }
                                    else if (strSufijo.StartsWith("ZB("))
                                    {
                                        ZB = strSufijo.Substring(3, strSufijo.Length - 4);
                                    }
                                    else if (strSufijo.StartsWith("ZC("))
                                    {
                                        ZC = strSufijo.Substring(3, strSufijo.Length - 4);
                                    }
                                    else if (strSufijo.StartsWith("ZD("))
                                    {
                                        ZD = strSufijo.Substring(3, strSufijo.Length - 4);
                                    }
                                    else if (strSufijo.StartsWith("AS("))
                                    {
                                        // Stored in the ValorAS column of the target table.
                                        AS = strSufijo.Substring(3, strSufijo.Length - 4);
                                    }
                                }
                            }
                        }

                    }
                    catch (Exception)
                    {
                    }

                    ItemSubitems_Sufijos ItemSubitemSufijo = new ItemSubitems_Sufijos();
                    ItemSubitemSufijo.NroDespacho = Subitem.NroDespacho;
                    ItemSubitemSufijo.NroItem = Subitem.NroItem;
                    ItemSubitemSufijo.NroSubItem = Subitem.NroSubitem;
                    ItemSubitemSufijo.AA = AA;
                    ItemSubitemSufijo.AB = AB;
                    ItemSubitemSufijo.AC = AC;
                    ItemSubitemSufijo.AI = AI;
                    ItemSubitemSufijo.AJ = AJ;
                    ItemSubitemSufijo.ZA = ZA;
                    ItemSubitemSufijo.ZB = ZB;
                    ItemSubitemSufijo.ZC = ZC;
                    ItemSubitemSufijo.ZD = ZD;
                    ItemSubitemSufijo.ValorAS = AS;

                    // Looks up the row by despacho, item and subitem to choose between insert and
                    // update.
                    if (contexto.Query<ItemSubitems_Sufijos>("Select * from ItemSubitems_Sufijos where NroDespacho = @NroDespacho and NroItem = @NroItem and NroSubItem = @NroSubItem",
                        new
                        {
                            NroDespacho = Subitem.NroDespacho,
                            NroItem = Subitem.NroItem,
                            NroSubItem = Subitem.NroSubitem
                        }).FirstOrDefault() == null)
                    {
                        contexto.Query("insert into ItemSubitems_Sufijos(NroDespacho,NroItem,NroSubItem,AA,AB,AC,AI,AJ,ZA,ZB,ZC,ZD,ValorAS)values(@NroDespacho,@NroItem,@NroSubItem,@AA,@AB,@AC,@AI,@AJ,@ZA,@ZB,@ZC,@ZD,@ValorAS)",
                                   new
                                   {
                                       NroDespacho = Subitem.NroDespacho,
                                       NroItem = Subitem.NroItem,
                                       NroSubItem = Subitem.NroSubitem,
                                       AA = AA,
                                       AB = AB,
                                       AC = AC,
                                       AI = AI,
                                       AJ = AJ,
                                       ZA = ZA,
                                       ZB = ZB,
                                       ZC = ZC,
                                       ZD = ZD,
                                       ValorAS = AS
                                   });
                    }
                    else
                    {
                        // Overwrites all ten values. A suffix now absent from SufijosValor becomes
                        // an empty string rather than keeping its old value.
                        contexto.Query("Update ItemSubitems_Sufijos set AA = @AA,AB = @AB,AC = @AC,AI = @AI,AJ = @AJ,ZA = @ZA,ZB = @ZB,ZC = @ZC,ZD = @ZD,ValorAS = @ValorAS where NroDespacho = @NroDespacho and NroItem = @NroItem and NroSubItem = @NroSubItem",
                                   new
                                   {
                                       NroDespacho = Subitem.NroDespacho,
                                       NroItem = Subitem.NroItem,
                                       NroSubItem = Subitem.NroSubitem,
                                       AA = AA,
                                       AB = AB,
                                       AC = AC,
                                       AI = AI,
                                       AJ = AJ,
                                       ZA = ZA,
                                       ZB = ZB,
                                       ZC = ZC,
                                       ZD = ZD,
                                       ValorAS = AS
                                   });
                    }

                    // Stamps only this subitem, right after its own row is written, so each one is
                    // handled independently.
                    contexto.Query("update Item_Subitems set TransferidoSubItemsSufijos = getdate() where NroDespacho = @NroDespacho and NroItem = @NroItem and NroSubItem = @NroSubItem",
                        new
                        {
                            NroDespacho = Subitem.NroDespacho,
                            NroItem = Subitem.NroItem,
                            NroSubItem = Subitem.NroSubitem
                        });

                    vDespacho++;
                }
            }

        }

        /// <summary>
        /// Records each pending subitem's AB suffix against its tariff position and despacho in
        /// PosicionArancelaria_Sufijos, adding a row only when that combination is missing.
        /// </summary>
        public static void TransferirSufijosPosiciones()
        {
            using (var contexto = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                // Each view row carries the despacho, item and subitem numbers, the tariff
                // position and the SufijosValor text.
                foreach (var Despacho in contexto.Query<PosicionSufijoView>("SeleccionarPendientesSufijosPosicion", new { }, null, true, null, System.Data.CommandType.StoredProcedure).ToList())

                {
                    string[] DatosSufijo = null;

                    if (Despacho.SufijosValor != null)
                    {
                        DatosSufijo = Despacho.SufijosValor.Split('-');
                    }

                    // AB is the only value this method writes.
                    string AB = "";
                    if (DatosSufijo != null)
                    {
                        foreach (string strSufijo in DatosSufijo)
                        {
                            if (strSufijo.StartsWith("AA("))
                            {
                                string AA = strSufijo.Substring(3, strSufijo.Length - 4);
                            }
                            else if (strSufijo.StartsWith("AB("))
                            {
                                AB = strSufijo.Substring(3, strSufijo.Length - 4);
                            }
                            else if (strSufijo.StartsWith("AC("))
                            {
                                string AC = strSufijo.Substring(3, strSufijo.Length - 4);
                            }
                        }
                    }

                    // A blank or whitespace AB inserts nothing, but the subitem is still stamped
                    // below.
                    if (AB.Trim() != "")
                    {
                        // Counts existing rows for this position, AB and despacho; an insert
                        // follows only when the count is 0.
                        if (contexto.Query<int>("Select count(*) from PosicionArancelaria_Sufijos where PosicionArancelaria = @PosicionArancelaria and AB = @AB and NroDespacho = @NroDespacho",
                                new
                                {
                                    PosicionArancelaria = Despacho.PosicionArancelaria,
                                    AB = AB,
                                    NroDespacho = Despacho.NroDespacho
                                }).FirstOrDefault() == 0)
                        {
                            // Position, AB and despacho are trimmed before storing.
                            contexto.Query("Insert into PosicionArancelaria_Sufijos(PosicionArancelaria,AB,NroDespacho)values(@PosicionArancelaria,@AB,@NroDespacho)",
                            new
                             {
                                 PosicionArancelaria = Despacho.PosicionArancelaria.Trim(),
                                 AB = AB.Trim(),
                                 NroDespacho = Despacho.NroDespacho.Trim()
                             });
                        }
                    }

                    // Records the current server time on this subitem whether or not a row was
                    // inserted.
                    contexto.Query("Update Item_Subitems set TransferidoPosicionSufijo = getDate() where NroDespacho = @NroDespacho and NroItem = @NroItem and NroSubItem = @NroSubItem",
                        new
                        {
                            NroDespacho = Despacho.NroDespacho,
                            NroItem = Despacho.NroItem,
                            NroSubItem = Despacho.NroSubItem
                        });
                }
            }

        }
    }
}
