using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using MongoDB.Driver;
using MongoDB.Driver.Linq;
using Privenex.ZaltanoMongo.DA.Models;
using Privenex.ZaltanoMongo.DA.Models.Informes;
using Privenex.ZaltanoMongo.DA.Resultados;

namespace Privenex.ZaltanoMongo.DA
{
    public partial class ZaltanoAdminService
    {
#if ZALTANO_OTRA_VERSION
        //----------------------------------------------------------------
        //--- Fichas de Subitem
        //----------------------------------------------------------------
        public async Task<CaratulaZaltano> GetCaratula(int NroClientePorGenerar, int empresaId, string Carpeta)
        {
            var caratulasDb = await db.GetCollectionClientePrivenex<CaratulaZaltano>(NroClientePorGenerar);

            var query = from c in caratulasDb.AsQueryable()
                            where
                            c.EmpresaId==empresaId && 
                            c.Carpeta==Carpeta
                        select c;

            // SingleOrDefault returns null when no cover sheet matches this company and folder,
            // and throws when more than one does, so the pair is expected to be unique within a
            // client's collection.
            return query.SingleOrDefault();
        }

        public async Task<List<Subitem>> GetSubitems(int NroClientePorGenerar, CaratulaZaltano caratula)
        {
            var caratulasDb = await db.GetCollectionClientePrivenex<CaratulaZaltano>(NroClientePorGenerar);

            // This scans every cover sheet in the client's collection and keeps the subitems whose
            // own company and folder match, so the parent document's fields play no part in the
            // filter.
            return caratulasDb.AsQueryable()
                .SelectMany(c => c.Subitems.Where(s => s.EmpresaId == caratula.EmpresaId && s.Carpeta == caratula.Carpeta))
                .ToList();
        }


        public async Task<List<FichaMensual>> GetFichasMensuales(int NroClientePorGenerar, CaratulaZaltano caratula)
        {
            var caratulasDb = await db.GetCollectionClientePrivenex<CaratulaZaltano>(NroClientePorGenerar);

            // Monthly cards are selected by their own EmpresaId and Carpeta, gathered from all
            // cover sheets of the client.
            return caratulasDb.AsQueryable()
                .SelectMany(c => c.Fichas.Where(s => s.EmpresaId == caratula.EmpresaId && s.Carpeta == caratula.Carpeta))
                .ToList();
        }

#endif

        public async Task<List<ArticuloCatalogo>> GetArticulosCatalogosPorCarpeta(int NroClientePorGenerar, Catalogo catalogo)
        {
            var articulosCatalogosDb = await db.GetCollectionClientePrivenex<ArticuloCatalogo>(NroClientePorGenerar);

            // Articles are matched only on the catalog code. Any other field of the catalog is
            // ignored.
            return articulosCatalogosDb.AsQueryable().Where(a => a.CodigoCatalogo == catalogo.Codigo).ToList();
        }

#if ZALTANO_OTRA_VERSION
        public async Task<List<FichaDespresurizada>> GetFichasDespresurizadas(int NroClientePorGenerar, CaratulaZaltano caratula)
        {

            var caratulasDb = await db.GetCollectionClientePrivenex<CaratulaZaltano>(NroClientePorGenerar);


             // The nested from clauses flatten cover sheet, monthly card and article into one row
             // per article. Cards without articles and sheets without cards produce no rows.
             var query = from c in caratulasDb.AsQueryable()
                         from f in c.Fichas
                         from a_f in f.ArticulosFichas
                        where
                        c.EmpresaId==caratula.EmpresaId && 
                        c.Carpeta==caratula.Carpeta

                        select new FichaDespresurizada
                        {
                            EmpresaId=c.EmpresaId, 
                            Carpeta=c.Carpeta, 
                            PeriodoMes=f.PeriodoMes, 
                            CodigoArticulo= a_f.CodigoArticulo, 
                            ClaveSubpartida = a_f.Subpartida, 
                            Unidad = a_f.UnidadMedida,
                            NombreEmpresa = c.NombreEmpresa
                        };

            return query.ToList();
        }

        
         public async Task<List<ArticuloFichaPresupuestoExportacion>> GetArticuloFichaPresupuestoExportacions(int NroClientePorGenerar, CaratulaZaltano caratula)
         {
            var caratulasDb = await db.GetCollectionClientePrivenex<CaratulaZaltano>(NroClientePorGenerar);

           
            // One row per article across all monthly cards of the matching cover sheet. The
            // nullable amounts are cast to decimal.
            var query = from c in caratulasDb.AsQueryable()
                            from f in c.Fichas
                            from a_f in f.ArticulosFichas
                        where
                        c.EmpresaId==caratula.EmpresaId && 
                        c.Carpeta==caratula.Carpeta

                        select new ArticuloFichaPresupuestoExportacion
                        {
                            EmpresaId=c.EmpresaId, 
                            Carpeta=c.Carpeta, 
                            FechaLimite=c.FechaLimite,
                            ClaveSubpartida = a_f.Subpartida,
                            MontoMenosUnoDolares = (decimal) a_f.MontoMenosUnoDolares,
                            MontoMenosUnoUnidad = (decimal) a_f.MontoMenosUnoCantidad
                        };
           return query.ToList();
        }


         public async Task<List<FichaPresupuesto> >GetFichasPresupuestosPorPeriodo(
             int NroClientePorGenerar,
             int periodoMes,
             DateTime? fechaRevisionDesde = null,
             DateTime? fechaRevisionHasta = null,
             bool soloIncluirArticulosPresupuestadosEnExportacion = false)
         {
            var caratulasDb = await db.GetCollectionClientePrivenex<CaratulaZaltano>(NroClientePorGenerar);

            var query = from c in caratulasDb.AsQueryable()
                        from f in c.Fichas 
                        from a_f in f.ArticulosFichas 
                        where
                        f.PeriodoMes == periodoMes && 
                        (fechaRevisionDesde == null || c.FechaUltimoSegmentoRevisado >= fechaRevisionDesde) && 
                        (fechaRevisionHasta == null || c.FechaUltimoSegmentoRevisado <= fechaRevisionHasta) &&
                        (soloIncluirArticulosPresupuestadosEnExportacion == false || a_f.ControlFiro == false)
                        select new FichaPresupuesto
                        {
                            EmpresaId = c.EmpresaId,
                            NombreEmpresa = c.NombreEmpresa,
                            Carpeta = c.Carpeta,
                            PeriodoMes = f.PeriodoMes,
                            Descripcion= a_f.DescripcionPresupuesto,
                            Subpartida = a_f.Subpartida,
                            CostoMes = (decimal) (a_f.MontoMenosUnoCantidad - a_f.Cantidad),
                            DEUAsociada = c.DocumentoEntrada,
                           ImpuestosEspecificos = a_f.IEPS
                        };


            return query.ToList();
         }


         public async Task<List<FichaCantidadesPresupuesto>> GetFichasCantidadesPresupuesto(
             int NroClientePorGenerar,
             int periodoMes,
             DateTime? fechaRevisionDesde = null,
             DateTime? fechaRevisionHasta = null,
             bool soloIncluirArticulosPresupuestadosEnExportacion = false)
         {
            var caratulasDb = await db.GetCollectionClientePrivenex<CaratulaZaltano>(NroClientePorGenerar);

            var query = from c in caratulasDb.AsQueryable()
                        from f in c.Fichas 
                        from a_f in f.ArticulosFichas 
                        where
                        f.PeriodoMes == periodoMes && 
                        (fechaRevisionDesde == null || c.FechaUltimoSegmentoRevisado >= fechaRevisionDesde) && 
                        (fechaRevisionHasta == null || c.FechaUltimoSegmentoRevisado <= fechaRevisionHasta) &&
                        (soloIncluirArticulosPresupuestadosEnExportacion == false || a_f.ControlFiro == false)
                        select new FichaCantidadesPresupuesto
                        {
                            EmpresaId = c.EmpresaId,
                            NombreEmpresa = c.NombreEmpresa,
                            Carpeta = c.Carpeta,
                            PeriodoMes = f.PeriodoMes,
                            Descripcion = a_f.DescripcionPresupuesto,
                            Subpartida = a_f.Subpartida,
                            IvaMonto = a_f.IvaMonto,
                            ImporteCosto = a_f.ImporteCosto,
                            ImporteVenta = a_f.ImporteVenta,
                            IEPS = a_f.IEPS
                        };


            return query.ToList();
         }



        public async Task<List<TCData>> ObtenerSaldosTransferencias(int NroClientePorGenerar)
        {
            var caratulasDb = await db.GetCollectionClientePrivenex<CaratulaZaltano>(NroClientePorGenerar);

            var query = from c in caratulasDb.AsQueryable()
                        from s in c.Subitems
                        where
                        s.CodigoArancelario == "98020001" &&
                        s.Activo == true
                        select new TCData
                        { 
                            EmpresaId = c.EmpresaId,
                            NombreEmpresa = c.NombreEmpresa,
                            Carpeta = c.Carpeta,
                            Numero = s.Carpeta,
                            Year = s.FechaRegistro == null ? s.FechaModificacion.Value.Year : s.FechaRegistro.Value.Year,
            
                            Cantidad = (decimal) s.Cantidad,
                            UnidadMedida = s.UnidadMedida

                        };


            return query.ToList();
        }

#endif

        
        public async Task<List<ResultadoReporteUsuariosQueUsanZaltano>> ReporteUsuariosQueUsanZaltano()
        {
            List<ResultadoReporteUsuariosQueUsanZaltano> result = new List<ResultadoReporteUsuariosQueUsanZaltano> ();
            
            var clientesQueUsanZaltano = await db.GetClientesPrivenexConCaratula();

            // Clients are processed one after another, and each adds exactly one result entry,
            // even when its collection is empty.
            foreach (var clienteQueUsaZaltano in clientesQueUsanZaltano)
            {
                var caratulasDb = await db.GetCollectionClientePrivenex<CaratulaZaltano>(clienteQueUsaZaltano);
                // Each distinct (ModificadoPor, NombreModificadoPor) pair becomes its own entry,
                // so one user id stored with two different names is counted twice.
                List<ResultadoReporteUsuariosQueUsanZaltano.Entrada> entradas = await caratulasDb.AsQueryable()
                                .GroupBy(c => new { c.ModificadoPor, c.NombreModificadoPor})
                                .Select(c => new ResultadoReporteUsuariosQueUsanZaltano.Entrada { UsuarioId = c.Key.ModificadoPor, NombreUsuario = c.Key.NombreModificadoPor, CantidadCaratulas = c.Count() })
                                .ToListAsync();
                
                result.Add( new ResultadoReporteUsuariosQueUsanZaltano {NroClientePrivenex = clienteQueUsaZaltano, Entradas = entradas});
            }
            return result;

        }
        

#if ZALTANO_OTRA_VERSION
        
        /// <summary>
        /// Códigos de resultado
        ///     0: OK
        ///     1: InvalidMonth
        ///     2: InvalidYear
        ///     3: ErrorInesperado
        /// </summary>

        public async Task<int> GenerarEstadisticasInforme(int Año, int Mes)
        {
            int CodigoResultado = 0;

            if (Mes < 1 || Mes >12)
                return 1;

            // The year must fall between 2021 and the current year on the local clock, both
            // inclusive. The month is checked first, so a call with both values out of range
            // returns 1.
            if (Año < 2021 || Año > DateTime.Now.Year)
                return 2;

            var clientesPrivenexConFormatosImportacion = await db.GetClientesPrivenexConCaratula();

            // A null client list is raised as an exception rather than returned as code 3, so
            // callers must handle both the result codes and thrown errors.
            if (clientesPrivenexConFormatosImportacion == null) throw new Exception("No se pudo obtener la lista de clientesPrivenexConFormatosImportacion");

            foreach (var NroClientePrivenex in clientesPrivenexConFormatosImportacion)
            {
                
                var    declaracionesDb = await db.GetCollectionClientePrivenex<Models.MOA.DeclaracionMOA>(NroClientePrivenex);
                var    caratulasDb = await db.GetCollectionClientePrivenex<CaratulaZaltano>(NroClientePrivenex);
                var    estadisticasDb  = await db.GetCollectionClientePrivenex<Models.Informes.EstadisticasInforme>(NroClientePrivenex);

                await GenerarEstadisticasCliente(Año, Mes);

                // This local function reads the three collections opened for the current client in
                // the loop, so each call works only on that client's data.
                async Task GenerarEstadisticasCliente(int Año, int Mes)
                {
                    var query = await
                    (
                         
                                from d in declaracionesDb.AsQueryable()
                                select new
                                {
                                    Año = d.FechaRegistro.Year,
                                    Mes = d.FechaRegistro.Month,
                                    NroCat8 = d.NroCatorce8Moa
                                }
                     )
                     .GroupBy(x=>x)
                     .Select(g=>new{
                             Año= g.Key.Año,
                             Mes=g.Key.Mes,
                             NroCat8= g.Key.NroCat8 , 
                             Count=g.Count()
                             })
                     .ToListAsync();

                    // Only cover sheets with at least one DiasFicha entry in the requested year
                    // and month are loaded. Sheets whose days all fall in other months are left
                    // out.
                    var elementosEnCollection = await caratulasDb.AsQueryable()
                        .Where(c=>c.DiasFicha.Any(f=>(f.Fecha.Year==Año) && (f.Fecha.Month == Mes)))
                        .ToListAsync();
                    if (elementosEnCollection == null) throw new Exception($"Error consultando al obtener la información de estadísticas de CaratulasZaltano Nro.Cliente: {NroClientePrivenex}, Año:{Año}, Mes:{Mes}");

                    // Looks up an existing statistics record for the same year and month. When
                    // none exists, FirstOrDefaultAsync yields null.
                    var estadisticasExistentes =  await estadisticasDb.Find(x=>x.Año==Año && x.Mes==Mes).FirstOrDefaultAsync();
                }
            }

            // Reaching this line means every client was processed, and the method returns 0.
            return CodigoResultado;
        }        
#endif
   }
}
