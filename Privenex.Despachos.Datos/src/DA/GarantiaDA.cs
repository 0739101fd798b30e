/*
 * Reads and writes guarantee data by two routes. Seleccionar runs the SeleccionarGarantias stored
 * procedure through BaseDatosUtils and copies each returned row into a GarantiaViewLista by hand.
 * Existe, Actualizar and Insertar work on Garantia entities through a DespachosContext that each
 * call opens and disposes. Seleccionar turns list filters into comma-joined strings, and adds text
 * and date filters only when they have a value. The one shared piece of state is the static
 * BaseDatosUtils.ConnectionString, which Seleccionar assigns before the procedure runs; the
 * methods need no call order among themselves.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Configuration;

using GarneRen.General;
using GarneRen.General.BaseDatos;
using GarneRen.General.Entidades.Grilla;
using Privenex.Despachos.Modelo;
using Privenex.Despachos.Modelo.Model.Despacho;
using Privenex.Despachos.Modelo.View;
using System.Linq;

namespace Privenex.Despachos.Datos.DA
{
    /// <summary>
    /// Has only static methods and keeps no state of its own between calls.
    /// </summary>
    public class GarantiaDA
    {
        /// <summary>
        /// Search for guarantees through the SeleccionarGarantias procedure, one page at a time.
        /// Without a Paginador, Pagina and TamañoPagina are sent as null; a given Paginador also
        /// receives the total row count.
        /// </summary>
        public static List<GarantiaViewLista> Seleccionar(List<string> NroDespacho = null, List<string> ImpoExpo = null, List<string> Despachantes = null, List<string> Aduanas = null, List<string> Estados = null, List<string> Tipos = null, List<string> Motivos = null, List<string> Clases = null, string FechaOficializacionDesde = null, string FechaOficializacionHasta = null, string FechaCreacionDesde = null, string FechaCreacionHasta = null, string FechaEstadoDesde = null, string FechaEstadoHasta = null, string Garante = null, string DocRefUno = null, string NumeroPoliza = null, Paginador Paginador = null)
        {
            // The six date bounds and two of the lists pass through the Utils helpers first, so
            // the null checks below test what the helpers return, not the raw arguments.
            FechaOficializacionDesde = Utils.RevisarFecha(FechaOficializacionDesde);
            FechaOficializacionHasta = Utils.RevisarFecha(FechaOficializacionHasta);
            FechaEstadoDesde = Utils.RevisarFecha(FechaEstadoDesde);
            FechaEstadoHasta = Utils.RevisarFecha(FechaEstadoHasta);
            FechaCreacionDesde = Utils.RevisarFecha(FechaCreacionDesde);
            FechaCreacionHasta = Utils.RevisarFecha(FechaCreacionHasta);
            ImpoExpo = Utils.RevisarLista(ImpoExpo);
            Despachantes = Utils.RevisarLista(Despachantes);
            List<SqlParameter> Parametros = new List<SqlParameter>();
            //Cuando se buscan por despacho no se toman en cuenta el resto de los filtros
            bool Nro = false;
            // An empty NroDespacho list counts as absent, so Nro stays false and every other
            // filter applies.
            if (NroDespacho != null && NroDespacho.Count > 0) { Nro = true; }
            // Agregar los parametros que son listas
            if (Nro) { Parametros.Add(new SqlParameter { ParameterName = "NrosDespacho", Value = string.Join(",", NroDespacho), Direction = ParameterDirection.Input }); }
            // Despachantes and ImpoExpo are added before the Nro test, so they still narrow a
            // search by despacho number. For example, NroDespacho ["A","B"] with Despachantes
            // ["X"] sends NrosDespacho "A,B", Despachantes "X" and the paging parameters, and
            // nothing else.
            if (Despachantes != null && Despachantes.Count > 0) { Parametros.Add(new SqlParameter { ParameterName = "Despachantes", Value = string.Join(",", Despachantes), Direction = ParameterDirection.Input }); }
            if (ImpoExpo != null && ImpoExpo.Count > 0) { Parametros.Add(new SqlParameter { ParameterName = "ImpoExpo", Value = string.Join(",", ImpoExpo), Direction = ParameterDirection.Input }); }
            
            if (!Nro)
            {
                // Each list is sent as one comma-separated string, e.g. Estados ["1","3"] goes as
                // "1,3".
                if (Aduanas != null && Aduanas.Count > 0) { Parametros.Add(new SqlParameter { ParameterName = "Aduanas", Value = string.Join(",", Aduanas), Direction = ParameterDirection.Input }); }
                if (Estados != null && Estados.Count > 0) { Parametros.Add(new SqlParameter { ParameterName = "Estados", Value = string.Join(",", Estados), Direction = ParameterDirection.Input }); }
                if (Tipos != null && Tipos.Count > 0) { Parametros.Add(new SqlParameter { ParameterName = "Tipos", Value = string.Join(",", Tipos), Direction = ParameterDirection.Input }); }
                if (Motivos != null && Motivos.Count > 0) { Parametros.Add(new SqlParameter { ParameterName = "Motivos", Value = string.Join(",", Motivos), Direction = ParameterDirection.Input }); }
                if (Clases != null && Clases.Count > 0) { Parametros.Add(new SqlParameter { ParameterName = "Clases", Value = string.Join(",", Clases), Direction = ParameterDirection.Input }); }
                
                // Agregar las fechas
                if (FechaOficializacionDesde != null) { Parametros.Add(new SqlParameter { ParameterName = "FechaOficializacionDesde", Value = FechaOficializacionDesde, Direction = ParameterDirection.Input }); }
                // The bounds are sent as strings rather than DateTime, so the procedure receives
                // the text RevisarFecha returned.
                if (FechaOficializacionHasta != null) { Parametros.Add(new SqlParameter { ParameterName = "FechaOficializacionHasta", Value = FechaOficializacionHasta, Direction = ParameterDirection.Input }); }
                if (FechaEstadoDesde != null) { Parametros.Add(new SqlParameter { ParameterName = "FechaEstadoDesde", Value = FechaEstadoDesde, Direction = ParameterDirection.Input }); }
                if (FechaEstadoHasta != null) { Parametros.Add(new SqlParameter { ParameterName = "FechaEstadoHasta", Value = FechaEstadoHasta, Direction = ParameterDirection.Input }); }
                if (FechaCreacionDesde != null) { Parametros.Add(new SqlParameter { ParameterName = "FechaCreacionDesde", Value = FechaCreacionDesde, Direction = ParameterDirection.Input }); }
                if (FechaCreacionHasta != null) { Parametros.Add(new SqlParameter { ParameterName = "FechaCreacionHasta", Value = FechaCreacionHasta, Direction = ParameterDirection.Input }); }
                
                // Agregar Garante, DocRefUno y npoliza
                if (Garante != null && Garante.Trim() != "") { Parametros.Add(new SqlParameter { ParameterName = "Garante", Value = Garante, Direction = ParameterDirection.Input }); }
                // Blank or whitespace-only text filters are left out entirely, but a non-blank
                // value is sent untrimmed, e.g. " 123 " goes as " 123 ".
                if (DocRefUno != null && DocRefUno.Trim() != "") { Parametros.Add(new SqlParameter { ParameterName = "DocRefUno", Value = DocRefUno, Direction = ParameterDirection.Input }); }
                if (NumeroPoliza != null && NumeroPoliza.Trim() != "") { Parametros.Add(new SqlParameter { ParameterName = "NumeroPoliza", Value = NumeroPoliza, Direction = ParameterDirection.Input }); }

            }
            // The paging parameters are added in both branches, so a search by despacho number is
            // also paged when a Paginador is given.
            Parametros.Add(new SqlParameter { ParameterName = "Pagina", Value = Paginador != null ? (object)Paginador.Pagina : null, Direction = ParameterDirection.Input });
            Parametros.Add(new SqlParameter { ParameterName = "TamañoPagina", Value = Paginador != null ? (object)Paginador.TamañoPagina : null, Direction = ParameterDirection.Input });
                        
            // The static connection string is set just before the call so the helper runs against
            // the DespachosContext entry. Being static, it is shared with any other code that uses
            // BaseDatosUtils.
            BaseDatosUtils.ConnectionString = ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
            DataSet Ds = BaseDatosUtils.EjecutarStoredProcedure("SeleccionarGarantias", Parametros, true);
            List<GarantiaViewLista> Lista = new List<GarantiaViewLista>();
            // Only the first table of the DataSet is read. An empty result gives an empty list and
            // leaves Paginador.CantidadRegistros unchanged.
            foreach (DataRow Fila in Ds.Tables[0].Rows)
            {
                GarantiaViewLista Item = new GarantiaViewLista();

                try
                {
                    // A NULL date reaches Parse as an empty string, which Parse rejects; the empty
                    // catch then leaves the property at its default. Parsing follows the current
                    // culture.
                    Item.FechaOficializacion = DateTime.Parse(Fila["FechaOficializacion"].ToString());
                }
                catch (Exception)
                { }
                // A DataRow indexer returns DBNull rather than null for a NULL column, so these
                // checks always pass and NULL text columns become empty strings. A column name
                // missing from the result throws instead of being skipped.
                if (Fila["NroReferenciaInterna"] != null) { Item.NroReferencia = Fila["NroReferenciaInterna"].ToString(); }
                if (Fila["IdentificadorPropio"] != null) { Item.IdentificadorPropio = Fila["IdentificadorPropio"].ToString(); }
                if (Fila["CodigoAduana"] != null) { Item.Aduana = Fila["CodigoAduana"].ToString(); }
                if (Fila["bloqueo"] != null) { Item.bloqueo = Fila["bloqueo"].ToString(); }
                if (Fila["clase"] != null) { Item.clase = Fila["clase"].ToString(); }
                if (Fila["CuitDespachante"] != null) { Item.CuitDespachante = Fila["CuitDespachante"].ToString(); }
                if (Fila["CuitImportadorExportador"] != null) { Item.CuitImportadorExportador = Fila["CuitImportadorExportador"].ToString(); }
                if (Fila["descClase"] != null) { Item.descClase = Fila["descClase"].ToString(); }
                if (Fila["descMotivo"] != null) { Item.descMotivo = Fila["descMotivo"].ToString(); }
                if (Fila["Descripcion"] != null) { Item.Descripcion = Fila["Descripcion"].ToString(); }
                if (Fila["DescripcionDespachante"] != null) { Item.DescripcionDespachante = Fila["DescripcionDespachante"].ToString(); }
                if (Fila["DescripcionImportadorExportador"] != null) { Item.DescripcionImportadorExportador = Fila["DescripcionImportadorExportador"].ToString(); }
                if (Fila["DescripcionTipo"] != null) { Item.DescripcionTipo = Fila["DescripcionTipo"].ToString(); }
                if (Fila["docRefUno"] != null) { Item.docRefUno = Fila["docRefUno"].ToString(); }
                if (Fila["Estado"] != null) { Item.Estado = Fila["Estado"].ToString(); }
                try
                {
                    // Same parse-or-default handling as FechaOficializacion, and likewise for
                    // FechaEstado below.
                    Item.FechaCreacion = DateTime.Parse(Fila["FechaCreacion"].ToString());
                }
                catch (Exception)
                { }
                try
                {
                    Item.FechaEstado = DateTime.Parse(Fila["FechaEstado"].ToString());
                }
                catch (Exception)
                { }
                if (Fila["garante"] != null) { Item.garante = Fila["garante"].ToString(); }
                if (Fila["liquidacionUnoimporte"] != null) { Item.liquidacionUnoimporte = Fila["liquidacionUnoimporte"].ToString(); }
                if (Fila["liquidacionUnoNro"] != null) { Item.liquidacionUnoNro = Fila["liquidacionUnoNro"].ToString(); }
                if (Fila["monto"] != null) { Item.monto = Fila["monto"].ToString(); }
                if (Fila["motivo"] != null) { Item.motivo = Fila["motivo"].ToString(); }
                if (Fila["npoliza"] != null) { Item.npoliza = Fila["npoliza"].ToString(); }
                if (Fila["Nro"] != null) { Item.Nro = Fila["Nro"].ToString(); }
                if (Fila["Tipo"] != null) { Item.Tipo = Fila["Tipo"].ToString(); }
                

                try
                {
                    // Every row sets the total, so the value from the last row is the one that
                    // stays. When Paginador is null the assignment throws, and the empty catch
                    // lets the row still be added.
                    Paginador.CantidadRegistros = int.Parse(Fila["CantidadRegistros"].ToString());
                }
                catch (Exception)
                { }
                Lista.Add(Item);
            }
            return Lista;
        }

        /// <summary>
        /// Verifica si en la base de datos existe la Garantia
        /// </summary>
        /// <param name="NroGarantia"></param>
        /// <param name="NroDespacho"></param>
        /// <returns>El Objeto</returns>
        public static Garantia Existe(string NroGarantia, string NroDespacho)
        {
            using (DespachosContext Contexto = new DespachosContext())
            {
                // FirstOrDefault runs the query while the context is still alive, so the Garantia
                // comes back loaded but detached. The result is null when no guarantee has both
                // that Nro and that liquidacionUnoNro.
                return Contexto.Garantias.Where(G => G.Nro == NroGarantia && G.liquidacionUnoNro == NroDespacho).FirstOrDefault();
            }
        }

        public static void Actualizar(Garantia Garantia)
        {
            using (DespachosContext Contexto = new DespachosContext())
            {
                // Attach followed by Modified makes SaveChanges write every mapped property of the
                // Garantia by its key, not only changed ones. If no row has that key, EF raises a
                // concurrency error on save.
                Contexto.Garantias.Attach(Garantia);
                Contexto.Entry(Garantia).State = System.Data.Entity.EntityState.Modified;
                Contexto.SaveChanges();
            }
        }

        /// <summary>
        /// Inserta la Garantia en la Base de datos
        /// </summary>
        /// <param name="Garantia"></param>
        public static void Insertar(Garantia Garantia)
        {
            using (DespachosContext Contexto = new DespachosContext())
            {
                // Add marks the whole object graph reachable from Garantia as new, so related
                // objects set on it are inserted as well.
                Contexto.Garantias.Add(Garantia);
                Contexto.SaveChanges();
            }
        }
    }
}
