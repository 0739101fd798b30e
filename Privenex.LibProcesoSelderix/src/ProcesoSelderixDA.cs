/*
 * Wraps one Entity Framework context over the INTERNOS database to store and query Selderix cover
 * sheets, their articles and XML data, country and unit mappings, interventions, returned
 * declarations, parameters and the Excel report tables. The static constructor resolves the
 * connection string once per process, and each instance owns its own ContextoDb until Dispose. The
 * Agregar, Modificar and Eliminar methods only stage changes in that context, apart from the raw
 * delete in AgregarAlertasIntervenciones. Nothing staged reaches the database until GuardarCambios
 * calls SaveChanges, so callers stage a batch and then save it. GuardarReportesExcel writes and
 * commits in its own transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Privenex.DamNet;
using System.Data.Entity;
using Privenex.LibProcesoSelderix.Entidades;
using System.Data.SqlClient;
using Privenex.LibProcesoSelderix.Entidades.Excel;
using System.Data;

namespace Privenex.LibProcesoSelderix
{
    public class ProcesoSelderixDA : IDisposable
    {
        /// <summary>
        /// Resolved once by the static constructor and shared by every instance; each instance
        /// still opens its own context with it.
        /// </summary>
        private static readonly string ConnectionString;
        private readonly ContextoDb db;

        /// <summary>
        /// Runs once, before the class is first used. If the DamNet lookup of INTERNOS fails, the
        /// wrapped exception surfaces as a TypeInitializationException, and every later use of the
        /// class in the same process fails the same way without retrying.
        /// </summary>
        static ProcesoSelderixDA()
        {
            try
            {
                DamNetMain damNet = new DamNetMain();
                DatosConexionNet datosConexion = damNet.getDatosConexion("INTERNOS");
                ConnectionString = datosConexion.ConnectionStringNet;
            }
            catch (Exception error)
            {
                throw new Exception("No se pudo conectarse con la base de datos. Por favor, verifique que el archivo DataAccessConfig exista y esté correctamente configurado", error);
            }
        }

        public ProcesoSelderixDA()
        {
            // Each instance gets its own context, so tracked entities and staged changes are not
            // shared between instances.
            this.db = new ContextoDb(ConnectionString);
        }

        /// <summary>
        /// Replaces all report rows whose Fecha lies in the half-open range from Desde up to but
        /// not including Hasta, inside one ReadCommitted transaction. For example, midnight of one
        /// day to midnight of the next selects exactly that day. Four tables are refilled from the
        /// caller's lists and nine by stored procedures. Because it calls SaveChanges on the shared
        /// context, changes staged earlier by other methods are also written inside this
        /// transaction.
        /// </summary>
        public void GuardarReportesExcel(DateTime Desde, DateTime Hasta, List<FilaReporteImpo> reporteImpo,
            List<FilaReporteImpoItem> reporteImpoItem,
            List<FilaReporteDiarioExpo> reporteDiarioExpo, List<FilaReporteExpoItem> reporteExpoItem)
        {
            DbContextTransaction tx = this.db.Database.BeginTransaction(IsolationLevel.ReadCommitted);
            try
            {
                // RemoveRange enumerates each query, so the matching rows are loaded and tracked
                // before being marked deleted.
                this.db.ReporteImpoPorCarpeta.RemoveRange(this.db.ReporteImpoPorCarpeta.Where(r => r.Fecha >= Desde && r.Fecha < Hasta));
                this.db.ReporteImpoPorItem.RemoveRange(this.db.ReporteImpoPorItem.Where(r => r.Fecha >= Desde && r.Fecha < Hasta));
                this.db.ReporteDiarioExpo.RemoveRange(this.db.ReporteDiarioExpo.Where(r => r.Fecha >= Desde && r.Fecha < Hasta));
                this.db.ReporteExpoItem.RemoveRange(this.db.ReporteExpoItem.Where(r => r.Fecha >= Desde && r.Fecha < Hasta));
                // This first SaveChanges sends the four deletions ahead of the raw deletes and the
                // inserts below; all of it stays inside tx until Commit.
                this.db.SaveChanges();

                // These tables have no rows coming from the caller; they are only cleared here and
                // refilled by the InsertExcelSelderix procedures below, so each delete must stay
                // paired with its procedure.
                this.db.Database.ExecuteSqlCommand("DELETE FROM ReporteATAOF WHERE Fecha>=@Desde AND Fecha<@Hasta", new SqlParameter("@Desde", Desde), new SqlParameter("@Hasta", Hasta));
                this.db.Database.ExecuteSqlCommand("DELETE FROM ReporteEntregado WHERE  Fecha>=@Desde AND Fecha<@Hasta", new SqlParameter("@Desde", Desde), new SqlParameter("@Hasta", Hasta));
                this.db.Database.ExecuteSqlCommand("DELETE FROM ReporteExtrazona WHERE Fecha>=@Desde AND Fecha<@Hasta", new SqlParameter("@Desde", Desde), new SqlParameter("@Hasta", Hasta));
                this.db.Database.ExecuteSqlCommand("DELETE FROM ReporteIntervencion WHERE Fecha>=@Desde AND Fecha<@Hasta", new SqlParameter("@Desde", Desde), new SqlParameter("@Hasta", Hasta));
                this.db.Database.ExecuteSqlCommand("DELETE FROM ReporteLIBEGA WHERE Fecha>=@Desde AND Fecha<@Hasta", new SqlParameter("@Desde", Desde), new SqlParameter("@Hasta", Hasta));
                this.db.Database.ExecuteSqlCommand("DELETE FROM ReporteOFLIB WHERE Fecha>=@Desde AND Fecha<@Hasta", new SqlParameter("@Desde", Desde), new SqlParameter("@Hasta", Hasta));
                this.db.Database.ExecuteSqlCommand("DELETE FROM ReporteReqFondos WHERE Fecha>=@Desde AND Fecha<@Hasta", new SqlParameter("@Desde", Desde), new SqlParameter("@Hasta", Hasta));
                this.db.Database.ExecuteSqlCommand("DELETE FROM ReporteStatusSIMI WHERE Fecha>=@Desde AND Fecha<@Hasta", new SqlParameter("@Desde", Desde), new SqlParameter("@Hasta", Hasta));
                this.db.Database.ExecuteSqlCommand("DELETE FROM ReporteVEP WHERE Fecha>=@Desde AND Fecha<@Hasta", new SqlParameter("@Desde", Desde), new SqlParameter("@Hasta", Hasta));

                // The lists are added as they are: a row whose Fecha falls outside the range is
                // still inserted.
                this.db.ReporteImpoPorCarpeta.AddRange(reporteImpo);
                this.db.ReporteImpoPorItem.AddRange(reporteImpoItem);
                this.db.ReporteDiarioExpo.AddRange(reporteDiarioExpo);
                this.db.ReporteExpoItem.AddRange(reporteExpoItem);

                // The inserts are saved before the procedures run, so any procedure that reads
                // these four tables inside the transaction sees the new rows.
                this.db.SaveChanges();
                this.db.Database.ExecuteSqlCommand("InsertExcelSelderixATAOF @Desde,@Hasta",new SqlParameter("@Desde", Desde), new SqlParameter("@Hasta", Hasta));
                this.db.Database.ExecuteSqlCommand("InsertExcelSelderixEntregado @Desde,@Hasta", new SqlParameter("@Desde", Desde), new SqlParameter("@Hasta", Hasta));
                this.db.Database.ExecuteSqlCommand("InsertExcelSelderixExtrazona @Desde,@Hasta", new SqlParameter("@Desde", Desde), new SqlParameter("@Hasta", Hasta));
                this.db.Database.ExecuteSqlCommand("InsertExcelSelderixIntervenciones @Desde,@Hasta", new SqlParameter("@Desde", Desde), new SqlParameter("@Hasta", Hasta));
                this.db.Database.ExecuteSqlCommand("InsertExcelSelderixLIBEGA @Desde,@Hasta", new SqlParameter("@Desde", Desde), new SqlParameter("@Hasta", Hasta));
                this.db.Database.ExecuteSqlCommand("InsertExcelSelderixOFLIB @Desde,@Hasta", new SqlParameter("@Desde", Desde), new SqlParameter("@Hasta", Hasta));
                this.db.Database.ExecuteSqlCommand("InsertExcelSelderixReqFondos  @Desde,@Hasta", new SqlParameter("@Desde", Desde), new SqlParameter("@Hasta", Hasta));
                this.db.Database.ExecuteSqlCommand("InsertExcelSelderixStatusSIMI  @Desde,@Hasta", new SqlParameter("@Desde", Desde), new SqlParameter("@Hasta", Hasta));
                this.db.Database.ExecuteSqlCommand("InsertExcelSelderixVEP  @Desde,@Hasta", new SqlParameter("@Desde", Desde), new SqlParameter("@Hasta", Hasta));

                // Only reached when every step above succeeded. Any exception skips Commit and
                // propagates to the caller, and the transaction is disposed in finally without
                // committing, so none of the deletes or inserts remain.
                tx.Commit();
            }
            finally
            {
                if (tx != null)
                {
                    tx.Dispose();
                }
            }
        }

        /// <summary>
        /// The single save point for everything the staging methods queue; it writes all pending
        /// adds, modifications and removals of this instance together.
        /// </summary>
        public void GuardarCambios()
        {
            this.db.SaveChanges();
        }

        public List<FilaReporteDiarioExpo> SeleccionarReporteDiarioExpo(DateTime desde, DateTime hasta)
        {
            // Like the other report selectors, the range includes desde and excludes hasta.
            return this.db.ReporteDiarioExpo.Where(r => r.Fecha >= desde && r.Fecha < hasta).ToList();
        }

        public List<FilaReporteStatusSIMI> SeleccionarReporteStatusSIMI(DateTime desde, DateTime hasta)
        {
            return this.db.ReporteStatusSIMI.Where(r => r.Fecha >= desde && r.Fecha < hasta).ToList();
        }

        public List<FilaReporteExtrazona> SeleccionarReporteExtrazona(DateTime desde, DateTime hasta)
        {
            return this.db.ReporteExtrazona.Where(r => r.Fecha >= desde && r.Fecha < hasta).ToList();
        }

        public List<FilaReporteVEP> SeleccionarReporteVEP(DateTime desde, DateTime hasta)
        {
            return this.db.ReporteVEP.Where(r => r.Fecha >= desde && r.Fecha < hasta).ToList();
        }

        public List<FilaReporteATAOF> SeleccionarReporteATAOF(DateTime desde, DateTime hasta)
        {
            return this.db.ReporteATAOF.Where(r => r.Fecha >= desde && r.Fecha < hasta).ToList();
        }

        public List<FilaReporteImpoItem> SeleccionarReporteImpoItem(DateTime desde, DateTime hasta)
        {
            return this.db.ReporteImpoPorItem.Where(r => r.Fecha >= desde && r.Fecha < hasta).ToList();
        }

        public List<FilaReporteImpo> SeleccionarReporteImpoPorCarpeta(DateTime desde, DateTime hasta)
        {
            return this.db.ReporteImpoPorCarpeta.Where(r => r.Fecha >= desde && r.Fecha < hasta).ToList();
        }

        public List<FilaReporteExpoItem> SeleccionarReporteExpoItem(DateTime desde, DateTime hasta)
        {
            return this.db.ReporteExpoItem.Where(r => r.Fecha >= desde && r.Fecha < hasta).ToList();
        }

        public List<FilaReporteOFLIB> SeleccionarReporteOFLIB(DateTime desde, DateTime hasta)
        {
            return this.db.ReporteOFLIB.Where(r => r.Fecha >= desde && r.Fecha < hasta).ToList();
        }

        public List<FilaReporteLIBEGA> SeleccionarReporteLIBEGA(DateTime desde, DateTime hasta)
        {
            return this.db.ReporteLIBEGA.Where(r => r.Fecha >= desde && r.Fecha < hasta).ToList();
        }

        public List<FilaReporteEntregado> SeleccionarReporteEntregado(string NroInterno, DateTime desde, DateTime hasta)
        {
            // A null or empty NroInterno disables the folder filter. Otherwise a row matches when
            // its Carpeta contains NroInterno anywhere, so a partial number can return several
            // folders.
            return this.db.ReporteEntregado.Where(r =>
                (NroInterno == null || NroInterno == "" || r.Carpeta.Contains(NroInterno)) &&
                r.Fecha >= desde && r.Fecha < hasta).ToList();
        }

        public List<FilaReporteReqFondos> SeleccionarReporteReqFondos(DateTime desde, DateTime hasta)
        {
            return this.db.ReporteReqFondos.Where(r => r.Fecha >= desde && r.Fecha < hasta).ToList();
        }

        public List<FilaReporteIntervencion> SeleccionarReporteIntervenciones(DateTime desde, DateTime hasta)
        {
            return this.db.ReporteIntervencion.Where(r => r.Fecha >= desde && r.Fecha < hasta).ToList();
        }

        /// <summary>
        /// Replaces a cover sheet that has the same Interno. For an existing import, the customs
        /// document number from its first shipment XML (for a direct import without one, its own
        /// ReferenciaSelderixAnterior) is kept as ReferenciaSelderixAnterior on the new sheet, so
        /// later lookups by that document still find it. The old sheet and its XML
        /// rows are only marked for removal; nothing is written until SaveChanges.
        /// </summary>
        public void AgregarCaratula(CaratulaSelderix caratula)
        {
            // Both XML collections are loaded with the sheet so they can be removed with it and,
            // for an import, the customs document can be read from them.
            CaratulaSelderix exist = this.db.CaratulasSelderix
                .Where(c => c.Interno == caratula.Interno)
                .Include(c => c.SelderixImpo)
                .Include(c => c.SelderixExpo)
                .FirstOrDefault();
            if (exist != null)
            {
                // For an export, the new sheet keeps whatever ReferenciaSelderixAnterior it
                // already carries.
                if(exist.TipoOperacion == TipoOperacion.Importacion)
                {
                    // A direct import has no SelderixImpo (or no shipment and customs data): its
                    // own ReferenciaSelderixAnterior is carried over instead.
                    caratula.ReferenciaSelderixAnterior = exist.SelderixImpo?.FirstOrDefault()?.dados_embarque?.FirstOrDefault()?.aduana?.FirstOrDefault()?.nr_despacho_documento ?? exist.ReferenciaSelderixAnterior;
                }
                this.db.CaratulasSelderix.Remove(exist);
                if(exist.SelderixImpo != null)
                {
                    this.db.SelderixImpo.RemoveRange(exist.SelderixImpo);
                }
                if (exist.SelderixExpo != null)
                {
                    this.db.SelderixExpo.RemoveRange(exist.SelderixExpo);
                }
            }
            // Reached in both cases; when no sheet exists yet this is a plain insert.
            this.db.CaratulasSelderix.Add(caratula);
        }

        public void AgregarDatosXmlImpo(SelderixImpo impo)
        {
            // Staged only; a later GuardarCambios inserts it.
            this.db.SelderixImpo.Add(impo);
        }

        public void AgregarDatosXmlExpo(SelderixExpo expo)
        {
            this.db.SelderixExpo.Add(expo);
        }

        /// <summary>
        /// Checks the database only, so a sheet added through AgregarCaratula but not yet saved is
        /// not found.
        /// </summary>
        public Boolean ExisteCaratulaSelderix(string interno)
        {
            return this.db.CaratulasSelderix.Any(c=>c.Interno==interno);
        }

        /// <summary>
        /// Finds the sheet either by the document saved from a replaced import or by the document
        /// inside its own import XML. If nothing matches, First() throws and the error is rethrown
        /// as a ProcesoSelderixException that names the document.
        /// </summary>
        public CaratulaSelderix BuscarCaratulaSelderixDeDocumentoImpo(string documento)
        {
            try
            {
                // The FirstOrDefault calls are translated into SQL, where a missing shipment or
                // customs row makes the comparison fail for that sheet instead of throwing. The
                // catch turns any failure, not only a missing match, into the same not-found
                // message.
                return this.db.CaratulasSelderix.Include(c=>c.Articulos).Where(c =>
                    c.ReferenciaSelderixAnterior == documento ||   //Si es importacion directa
                    c.SelderixImpo.Any(i => i.dados_embarque.FirstOrDefault().aduana.FirstOrDefault().nr_despacho_documento == documento))  //Si es importacion definitiva, va a tener XML
                                                                                                                  //de SelderixImpo y el documento lo sacamos del XML
                    .First();
            }
            catch(Exception error)
            {
                throw new ProcesoSelderixException("No se encontro el interno correspondiente al documento con referencia Selderix " + documento, error);
            }
        }

        public ArticuloSelderix BuscarArticuloSelderix(string interno, int nroLinea)
        {
            // Returns null when the Interno has no article with that line number.
            return this.db.ArticuloSelderix.FirstOrDefault(a => a.Interno == interno && a.LineaNro == nroLinea);
        }

        public void ModificarArticuloSelderix(ArticuloSelderix articulo)
        {
            // Setting Modified attaches a detached article and flags every property, so the next
            // save overwrites all its columns with the object's values; its key must match an
            // existing row.
            this.db.Entry(articulo).State = System.Data.Entity.EntityState.Modified;
        }

        public void ModificarObjeto(Object objeto)
        {
            // Same as the other Modificar methods, for any entity type the context maps.
            this.db.Entry(objeto).State = System.Data.Entity.EntityState.Modified;
        }

        /// <summary>
        /// Loads one sheet with its articles and both XML sets; a missing Interno is reported as a
        /// ProcesoSelderixException instead of returning null.
        /// </summary>
        public CaratulaSelderix SeleccionarCaratula(string interno)
        {
            try
            {
                // Any query failure, such as a lost connection, is also reported with the
                // not-found message.
                return this.db.CaratulasSelderix.Where(c => c.Interno == interno).Include(c => c.Articulos)
                    .Include(c => c.SelderixImpo).Include(c=>c.SelderixExpo).First();
            }
            catch(Exception error)
            {
                throw new ProcesoSelderixException("El interno " + interno + " no existe en el Proceso Selderix", error);
            }
        }

        public void AgregarEventoCaratula(EventoCaratulaSelderix evento)
        {
            this.db.EventosCaratulaSelderix.Add(evento);
        }

        public void ModificarCaratula(CaratulaSelderix caratula)
        {
            this.db.Entry(caratula).State = System.Data.Entity.EntityState.Modified;
        }

        public List<CaratulaSelderix> TodasLasCaratulas()
        {
            // Loads every sheet without including articles or XML collections.
            return this.db.CaratulasSelderix.ToList();
        }

        public void AgregarMapeoPaisSelderix(string CodigoPaisSelderix, string CodigoPaisZaltano)
        {
            // Only staged; before GuardarCambios, BuscarValorMapeoPaisSelderix can still find the
            // pair through the Local view.
            MapeoPaisSelderix mapeo = new MapeoPaisSelderix()
            {
                CodigoPaisSelderix =CodigoPaisSelderix,
                CodigoPaisZaltano = CodigoPaisZaltano
            };
            this.db.MapeoPaisSelderix.Add(mapeo);
        }

        public void AgregarMapeoUnidadSelderix(string CodigoUnidadSelderix, string CodigoUnidadZaltano)
        {
            MapeoUnidadSelderix mapeo = new MapeoUnidadSelderix()
            {
                CodigoUnidadSelderix = CodigoUnidadSelderix,
                CodigoUnidadZaltano = CodigoUnidadZaltano
            };
            this.db.MapeoUnidadSelderix.Add(mapeo);
        }

        public string BuscarValorMapeoPaisSelderix(string CodigoPaisSelderix)
        {
            // The database is queried first, and the Local lookup after it finds mappings added in
            // this instance but not yet saved. For example, after AgregarMapeoPaisSelderix with
            // codes A and B and no save, the query misses A, Local holds it, and B is returned.
            // Null means no mapping was found in either place.
            MapeoPaisSelderix mapeo = this.db.MapeoPaisSelderix.FirstOrDefault(m => m.CodigoPaisSelderix == CodigoPaisSelderix);
            if(mapeo!=null)
            {
                return mapeo.CodigoPaisZaltano;
            }
            mapeo = this.db.MapeoPaisSelderix.Local.FirstOrDefault(m => m.CodigoPaisSelderix == CodigoPaisSelderix);
            if(mapeo!=null)
            {
                return mapeo.CodigoPaisZaltano;
            }
            return null;
        }

        public string BuscarValorMapeoUnidadSelderix(string CodigoUnidadSelderix)
        {
            // Same two-step lookup as for countries: saved rows first, then unsaved ones in Local,
            // otherwise null.
            MapeoUnidadSelderix mapeo = this.db.MapeoUnidadSelderix.FirstOrDefault(m => m.CodigoUnidadSelderix == CodigoUnidadSelderix);
            if (mapeo != null)
            {
                return mapeo.CodigoUnidadZaltano;
            }
            mapeo = this.db.MapeoUnidadSelderix.Local.FirstOrDefault(m => m.CodigoUnidadSelderix == CodigoUnidadSelderix);
            if(mapeo!=null)
            {
                return mapeo.CodigoUnidadZaltano;
            }
            return null;
        }

        public void EliminarMapeoPaisSelderix(string CodigoPaisSelderix)
        {
            // Only the first row with that code is removed; an unknown code is ignored.
            MapeoPaisSelderix mapeo = this.db.MapeoPaisSelderix.FirstOrDefault(m => m.CodigoPaisSelderix == CodigoPaisSelderix);
            if(mapeo!=null)
            {
                this.db.MapeoPaisSelderix.Remove(mapeo);
            }
        }

        public void EliminarMapeoUnidadSelderix(string CodigoUnidadSelderix)
        {
            MapeoUnidadSelderix mapeo = this.db.MapeoUnidadSelderix.FirstOrDefault(m => m.CodigoUnidadSelderix == CodigoUnidadSelderix);
            if (mapeo != null)
            {
                this.db.MapeoUnidadSelderix.Remove(mapeo);
            }
        }

        public List<MapeoPaisSelderix> TodosLosMapeosPais()
        {
            return this.db.MapeoPaisSelderix.ToList();
        }

        public List<MapeoUnidadSelderix> TodosLosMapeosUnidad()
        {
            return this.db.MapeoUnidadSelderix.ToList();
        }

        public List<CaratulaSelderix> SeleccionarCaratulasSelderixEnFecha(DateTime desde, DateTime hasta)
        {
            // Filters on the reception date in the half-open range and loads the articles with
            // each sheet.
            return this.db.CaratulasSelderix.Where(c => c.FechaRecepcionDeSelderix >= desde && c.FechaRecepcionDeSelderix < hasta)
                .Include(c => c.Articulos).ToList();
        }

        public List<CaratulaSelderix> SeleccionarCaratulasSelderixConOficializacionEnFecha(DateTime desde, DateTime hasta, TipoOperacion tipoOperacion)
        {
            // Both queries bind the same two parameters.
            SqlParameter paramDesde = new SqlParameter("@Desde", desde);
            SqlParameter paramHasta = new SqlParameter("@Hasta", hasta);
            List<CaratulaSelderix> ret;
            if (tipoOperacion == TipoOperacion.Importacion)
            {
                // An import sheet qualifies when some PROCESOXML item belongs to an import
                // declaration whose FECHA_OFICIALIZACION is in the range. That item's
                // DECLARACION_A_CANCELAR must also be a declaration whose IDENTIFICADOR_PROPIO
                // equals the sheet's Interno. The text date is converted with style 103, the
                // day/month/year format.
                ret = this.db.CaratulasSelderix.SqlQuery(@"SELECT ca.*
                    FROM CaratulaSelderix AS ca WHERE EXISTS(SELECT * FROM [PROCESOXML].[dbo].[ITEMS_ARTICULOS] AS ia 
                    INNER JOIN [PROCESOXML].[dbo].[CARATULA_CARATULA] AS cc ON cc.DESPACHO=ia.IDN_DESPACHO
                    INNER JOIN [PROCESOXML].[dbo].[CARATULA_CARATULA] AS cc2 ON cc2.DESPACHO=ia.DECLARACION_A_CANCELAR
                    WHERE cc2.IDENTIFICADOR_PROPIO=ca.Interno AND CONVERT(datetime,cc.FECHA_OFICIALIZACION,103)>=@Desde 
                    AND CONVERT(datetime,cc.FECHA_OFICIALIZACION,103)<@Hasta
                    AND cc.TIPO_IMPO_EXPO='I')", paramDesde, paramHasta).ToList();
            }
            else if (tipoOperacion == TipoOperacion.Exportacion)
            {
                // An export sheet qualifies when the latest export FECHA_OFICIALIZACION among
                // declarations whose IDENTIFICADOR_PROPIO is its Interno lies in the range. With
                // no export declaration MAX yields NULL, neither comparison is true, and the sheet
                // is left out.
                ret = this.db.CaratulasSelderix.SqlQuery(@"SELECT ca.* FROM CaratulaSelderix AS ca WHERE (SELECT 
                    MAX(CONVERT(datetime,cc.FECHA_OFICIALIZACION,103)) FROM PROCESOXML.dbo.CARATULA_CARATULA AS cc 
                    WHERE ca.Interno=cc.IDENTIFICADOR_PROPIO AND cc.TIPO_IMPO_EXPO='E')>=@Desde AND
                    (SELECT MAX(CONVERT(datetime,cc.FECHA_OFICIALIZACION,103)) FROM PROCESOXML.dbo.CARATULA_CARATULA AS cc 
                    WHERE ca.Interno=cc.IDENTIFICADOR_PROPIO AND cc.TIPO_IMPO_EXPO='E')<@Hasta", paramDesde, paramHasta).ToList();
            }
            else
            {
                // Any other TipoOperacion value stops here before any query runs.
                throw new NotImplementedException("Tipo de operacion " + tipoOperacion + " desconocido");
            }
            foreach (var caratula in ret)
            {
                // SqlQuery cannot take Include, so the articles are loaded with one extra query
                // per returned sheet. Sheets returned by DbSet.SqlQuery are tracked, which lets
                // Load fill their Articulos.
                this.db.Entry<CaratulaSelderix>(caratula).Collection<ArticuloSelderix>(c => c.Articulos).Load();
            }
            return ret;
        }

        public List<CarpetaSeguimiento> SeleccionarCarpetasSelderixDisponibles(string busqueda,DateTime desde, DateTime hasta)
        {
            SqlParameter paramDesde = new SqlParameter("@Desde", desde);
            SqlParameter paramHasta = new SqlParameter("@Hasta", hasta);
            SqlParameter paramBusqueda = new SqlParameter("@Busqueda", busqueda);
            // The procedure's result columns are mapped by name onto CarpetaSeguimiento
            // properties, and the rows are not tracked by the context.
            return this.db.Database.SqlQuery<CarpetaSeguimiento>("BuscarCarpetasSelderixDisponibles @Desde,@Hasta,@Busqueda", paramDesde, paramHasta, paramBusqueda).ToList();
        }

        public void MarcarDespachoDevueltoCorrectamente(string despacho)
        {
            // A null, empty or whitespace despacho is ignored.
            if(!string.IsNullOrWhiteSpace(despacho))
            {
                // Local covers marks staged in this instance and the query covers saved ones, so
                // each declaration is recorded once. The first mark wins: a later
                // MarcarDespachoNoSePuedeDevolver for the same number is ignored.
                if(!this.db.DespachosDevueltos.Local.Any(d=>d.Despacho==despacho) && !this.db.DespachosDevueltos.Any(d=>d.Despacho==despacho))
                {
                    this.db.DespachosDevueltos.Add(new DespachosDevueltosSelderix()
                    {
                        Despacho = despacho,
                        DevolucionCorrecta = true
                    });
                }
            }
        }

        public void MarcarDespachoNoSePuedeDevolver(string despacho, string observaciones)
        {
            if (!string.IsNullOrWhiteSpace(despacho))
            {
                // Same duplicate check as MarcarDespachoDevueltoCorrectamente, so an earlier
                // successful mark is never replaced by this failure, and the observaciones of a
                // second failure are dropped.
                if (!this.db.DespachosDevueltos.Local.Any(d => d.Despacho == despacho) && !this.db.DespachosDevueltos.Any(d => d.Despacho == despacho))
                {
                    this.db.DespachosDevueltos.Add(new DespachosDevueltosSelderix()
                    {
                        Despacho = despacho,
                        DevolucionCorrecta = false,
                        Observaciones = observaciones
                    });
                }
            }
        }

        public List<TipoIntervencionSelderix> SeleccionarTiposIntervencion()
        {
            return this.db.TiposIntervencion.ToList();
        }

        public void AgregarTipoIntervencion(TipoIntervencionSelderix tipo)
        {
            this.db.TiposIntervencion.Add(tipo);
        }

        public void ModificarTipoIntervencion(TipoIntervencionSelderix tipo)
        {
            this.db.Entry(tipo).State = System.Data.Entity.EntityState.Modified;
        }

        /// <summary>
        /// Metodo que elimina el tipo de intervencion. En caso de que la intervencion este en uso, no la elimina y devuelve false
        /// </summary>
        /// <param name="id">Id de la intervencion</param>
        public Boolean EliminarTipoIntervencion(int id)
        {
            // Checks saved interventions only; one added but not yet saved does not block the
            // removal.
            if(this.db.Intervenciones.Any(i=>i.TipoId==id))
            {
                return false;
            }
            TipoIntervencionSelderix tipo = this.db.TiposIntervencion.FirstOrDefault(t => t.Id == id);
            if (tipo != null)
            {
                this.db.TiposIntervencion.Remove(tipo);
                return true;
            }
            // An id that matches no type also returns true, the same as a successful removal.
            return true;
        }

        public List<IntervencionSelderix> SeleccionarIntervencionesDeInterno(string interno)
        {
            // Includes each intervention's Tipo so it is already loaded when the list is returned.
            return this.db.Intervenciones.Where(i => i.Interno == interno).Include(i=>i.Tipo).ToList();
        }

        public void AgregarIntervencion(IntervencionSelderix intervencion)
        {
            db.Intervenciones.Add(intervencion);
        }

        public void ModificarIntervencion(IntervencionSelderix intervencion)
        {
            db.Entry(intervencion).State = System.Data.Entity.EntityState.Modified;
        }

        public void EliminarIntervencion(int id)
        {
            IntervencionSelderix interv = db.Intervenciones.FirstOrDefault(i => i.Id == id);
            if(interv!=null)
            {
                db.Intervenciones.Remove(interv);
            }
        }

        public ParametrosProcesoSelderix ObtenerParametros()
        {
            // Only the first row is used. When the table is empty, a default with port 25 and SSL
            // off is returned; it is not added to the context, so nothing is stored until
            // ModificarParametros.
            ParametrosProcesoSelderix parametros = db.Parametros.FirstOrDefault();
            if(parametros==null)
            {
                parametros = new ParametrosProcesoSelderix()
                {
                    PuertoEmail =25,
                    UsarSSLEmail = false
                };
            }
            return parametros;
        }

        public void ModificarParametros(ParametrosProcesoSelderix parametros)
        {
            // When the table is empty the object is staged as its single row. Otherwise it is
            // marked Modified, which requires the object to carry the key of the existing row.
            if (!db.Parametros.Any())
            {
                db.Parametros.Add(parametros);
            }
            else
            {
                db.Entry(parametros).State = EntityState.Modified;
            }
        }

        public List<ArticuloSelderix> SeleccionarArticulosPorInterno(string interno)
        {
            return this.db.ArticuloSelderix.Where(a => a.Interno == interno).ToList();
        }

        public Boolean ArticuloEstaProhibido(string nroArticulo, string ncm)
        {
            // An ncm that starts with any Ncm stored in NcmsEstampillaSelderix makes the article
            // prohibited whatever its number; for example, a stored 8471 matches ncm 84713012.
            // Only when no prefix matches is the article number checked against
            // ArticulosProhibidosSelderix.
            if (!this.db.NcmsEstampillaSelderix.Any(n => ncm.StartsWith(n.Ncm)))
            {
                return this.db.ArticulosProhibidosSelderix.Any(a => a.NroArticulo == nroArticulo);
            }
            return true;
        }

        public void AgregarAlertasIntervenciones(IEnumerable<AlertaIntervencion> alertas)
        {
            // The DELETE runs at once, outside SaveChanges, while the new alerts are only inserted
            // by the next GuardarCambios. Until then the table stays empty, so this call must be
            // followed by a save.
            db.Database.ExecuteSqlCommand("DELETE FROM AlertaIntervencion");
            db.AlertasIntervenciones.AddRange(alertas);
        }

        public List<AlertaIntervencion> SeleccionarAlertasIntervenciones(string interno)
        {
            // Returns the alerts whose article number and NCM match an article of the given
            // Interno with an Estado other than 1; the rows come back untracked.
            return this.db.Database.SqlQuery<AlertaIntervencion>(@"SELECT ai.* FROM AlertaIntervencion AS ai 
            WHERE EXISTS (SELECT * FROM ArticuloSelderix AS a WHERE a.ArticuloNro=ai.ArticuloNro AND a.Ncm=ai.Ncm AND a.Interno=@Interno 
            AND a.Estado!=1)", new SqlParameter("@Interno", interno)).ToList();
        }

        public void AgregarErrorUsuarioDRAVARIO(ErrorUsuarioDRAVARIOSelderix error)
        {
            this.db.ErroresUsuarioDRAVARIO.Add(error);
        }

        public List<ErrorUsuarioDRAVARIOSelderix> SeleccionarErroresUsuario(DateTime desde, DateTime hasta)
        {
            // Same half-open range as the report selectors, ordered newest first.
            return this.db.ErroresUsuarioDRAVARIO.Where(d => d.Fecha >= desde && d.Fecha < hasta).OrderByDescending(d => d.Fecha).ToList();
        }

        public void Dispose()
        {
            // Disposing the context discards any changes still staged, so GuardarCambios must come
            // before this.
            this.db.Dispose();
        }
    }
}
