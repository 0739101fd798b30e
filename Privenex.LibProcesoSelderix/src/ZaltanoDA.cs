/*
 * Reads and updates tariff positions (ncm), units, countries, catalogs, subregimes and Zaltano
 * header and subitem records through an Entity Framework context, with some raw SQL and a stored
 * procedure. The static constructor resolves the connection string once from the "INTERNOS"
 * connection data, and every instance then opens its own ContextoDb with it. The add and remove
 * methods only stage changes in that context, and nothing reaches the database until
 * GuardarCambios runs. Merchandise state descriptions are cached in a static dictionary that all
 * instances share.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Privenex.LibProcesoSelderix.Entidades;
using System.Data.Entity;
using System.Data.SqlClient;

namespace Privenex.LibProcesoSelderix
{
    public class ZaltanoDA : IDisposable
    {

        /// <summary>
        /// Assigned only by the static constructor, so every instance connects to the same
        /// database.
        /// </summary>
        private static readonly string ConnectionString;

        /// <summary>
        /// Filled on the first call to ObtenerDescripcionEstadoMercaderia and never reloaded
        /// afterwards, so later changes to the table are not seen while the process runs.
        /// </summary>
        private static Dictionary<string, string> EstadosMercaderia;

        static ZaltanoDA()
        {
            // If this lookup throws, the wrapped exception makes type initialization fail, so any
            // later use of the class throws TypeInitializationException.
            try
            {
                Privenex.DamNet.DamNetMain objDam = new Privenex.DamNet.DamNetMain();
                Privenex.DamNet.DatosConexionNet objDatosConexion = objDam.getDatosConexion("INTERNOS");
                ConnectionString = objDatosConexion.ConnectionStringNet;
            }
            catch (Exception ex)
            {
                throw new Exception("No se pudo conectarse con la base de datos. Por favor, verifique que el archivo DataAccessConfig exista y esté correctamente configurado",ex);
            }
        }

        private readonly ContextoDb db;

        public ZaltanoDA()
        {
            db = new ContextoDb(ConnectionString);
        }

        public string ObtenerDescripcionUnidad(string codigoUnidad)
        {
            // Returns an empty string when no unit has this code.
            unidades unidad = db.Unidades.FirstOrDefault(u => u.id == codigoUnidad);
            if (unidad != null)
                return unidad.Descripcion;

            return "";
        }

        /// <summary>
        /// Writes every staged insert, removal and modification in one SaveChanges call.
        /// </summary>
        public void GuardarCambios()
        {
            db.SaveChanges();
        }

        public string ObtenerDescripcionEstadoMercaderia(string estado)
        {
            // Loaded through whichever instance's context makes the first call.
            if (EstadosMercaderia == null)
                EstadosMercaderia = db.EstadosMercaderia.ToDictionary(e => e.id, e => e.Descripcion);

            string descripcion;
            if (EstadosMercaderia.TryGetValue(estado, out descripcion))
                return descripcion;

            // When the code is unknown, the code itself is returned in place of a description.
            return estado;
        }

        public string ObtenerUnidadEstadisticaNcm(string ncm)
        {
            // First throws InvalidOperationException when no row matches. BuscarNcm,
            // ObtenerDescripcionNcm and BuscarSubitemZaltano behave the same way.
            return db.Ncm.First(n => n.POSICION_ARANCELARIA == ncm).C012;
        }

        internal bool ValidarNcmDb(string parte1, string parte2, out string ncmCompleto)
        {
            var ncm = db.Database
                .SqlQuery<string>(
                    "SELECT POSICION_ARANCELARIA FROM ncm WHERE [001]=@parte1 AND [002]=@parte2",
                    new SqlParameter("@parte1", parte1), 
                    new SqlParameter("@parte2", parte2)
                 ).FirstOrDefault();

            // When nothing is found, the result is the two parts joined by a dot, so "8471" and
            // "30" give "8471.30", and the method returns false.
            ncmCompleto = string.IsNullOrWhiteSpace(ncm) ? parte1 + "." + parte2 : ncm;
            return !string.IsNullOrWhiteSpace(ncm);
        }

        public bool ExisteNcm(string Ncm)
        {
            return db.Ncm.Any(n => n.POSICION_ARANCELARIA == Ncm);
        }

        public ncm BuscarNcm(string Ncm)
        {
            return db.Ncm.First(n => n.POSICION_ARANCELARIA == Ncm);
        }

        public List<Entidades.Sufijo> ObtenerSufijos(string Posicion)
        {
            // Runs the ObtenerSufijos stored procedure and maps the result columns onto Sufijo
            // properties by name.
            return db.Database.SqlQuery<Sufijo>(
                "ObtenerSufijos @Posicion", 
                new SqlParameter("@Posicion", Posicion))
                .ToList();
        }

        internal string ObtenerDescripcionNcm(string Ncm)
        {
            var ncm = db.Ncm.First(n => n.POSICION_ARANCELARIA == Ncm);
            // The six text columns are joined with no separator between them.
            return ncm.C004 + ncm.C005 + ncm.C006 + ncm.C007 + ncm.C008 + ncm.C009;
        }

        public bool ExisteInternoEnZaltano(string Interno)
        {
            return db.CaratulasZaltano.Any(c => c.interno == Interno);
        }

        public bool InternoTieneSubitems(string Interno)
        {
            return db.SubitemZaltano.Any(s => s.interno == Interno);
        }

        public List<ncm> BuscarNCMComenzandoCon(string Busqueda)
        {
            // This is a prefix match on C001 + "." + C002 + C003. For example, "8471.3" matches
            // rows with C001 "8471" whose C002 and C003 together begin with "3".
            return db.Ncm.Where(n => DbFunctions.Like(n.C001 + "." + n.C002 + n.C003, Busqueda + "%"))
                .ToList();
        }

        public List<unidades> BuscarUnidades()
        {
            return db.Unidades.ToList();
        }

        public List<PAIS> BuscarPaises()
        {
            return db.Paises.ToList();
        }

        public void AgregarArticulosACatalogo(IEnumerable<ArticuloSelderix> articulosSelderix)
        {
            var nuevos = new List<ArticuloCatalogo>();
            foreach (var articuloSelderix in articulosSelderix)
            {
                // This writes the default catalog "AVO" back into the caller's object, not just
                // into the new row.
                if (string.IsNullOrWhiteSpace(articuloSelderix.Catalogo))
                    articuloSelderix.Catalogo = "AVO";

                var articuloCatalogo = db.ArticuloCatalogo.FirstOrDefault(c => c.IdCatalogo == articuloSelderix.Catalogo && c.IDARTICULO == articuloSelderix.ArticuloNro);
                if (articuloCatalogo == null)
                {
                    // Checking the pending list catches repeats of the same catalog and article
                    // within one batch. The last occurrence's ncm and Sufijos win.
                    articuloCatalogo = nuevos.FirstOrDefault<ArticuloCatalogo>(c => c.IdCatalogo == articuloSelderix.Catalogo && c.IDARTICULO == articuloSelderix.ArticuloNro);
                    if (articuloCatalogo == null)
                    {
                        articuloCatalogo = new ArticuloCatalogo()
                        {
                            IdCatalogo = articuloSelderix.Catalogo,
                            IDARTICULO = articuloSelderix.ArticuloNro,
                            ncm = articuloSelderix.Ncm,
                            Sufijos = articuloSelderix.Sufijos
                        };
                        nuevos.Add(articuloCatalogo);
                    }
                    else
                    {
                        articuloCatalogo.ncm = articuloSelderix.Ncm;
                        articuloCatalogo.Sufijos = articuloSelderix.Sufijos;
                    }
                }
                else if (articuloCatalogo.ncm != articuloSelderix.Ncm || articuloCatalogo.Sufijos != articuloSelderix.Sufijos)
                {
                    articuloCatalogo.ncm = articuloSelderix.Ncm;
                    articuloCatalogo.Sufijos = articuloSelderix.Sufijos;
                    db.Entry(articuloCatalogo).State = EntityState.Modified;
                }
            }

            // New rows are only staged here, and they are inserted when GuardarCambios is called.
            db.ArticuloCatalogo.AddRange(nuevos);
        }

        public void AgregarCaratulaZaltano(CaratulaZaltano caratulaZaltano)
        {
            // Replaces a header: the existing header with this interno and all of its subitems are
            // marked for removal, and the new header is added. GuardarCambios applies both
            // together.
            var carat = db.CaratulasZaltano.FirstOrDefault(c => c.interno == caratulaZaltano.interno);
            if (carat != null)
            {
                db.CaratulasZaltano.Remove(carat);
                var items = db.SubitemZaltano.Where(s => s.interno == caratulaZaltano.interno);
                db.SubitemZaltano.RemoveRange(items);
            }

            db.CaratulasZaltano.Add(caratulaZaltano);
        }

        public ArticuloCatalogo BuscarArticuloDeCatalogo(string Catalogo, string NroArticulo)
        {
            return db.ArticuloCatalogo.FirstOrDefault(
                a => a.IdCatalogo == Catalogo && a.IDARTICULO == NroArticulo);
        }

        public List<Catalogo> TodosLosCatalogos()
        {
            return db.Catalogos.ToList();
        }

        public List<Subregimen> TodosLosSubregimenes()
        {
            return db.Subregimenes.ToList();
        }

        public SubitemZaltano BuscarSubitemZaltano(string interno, string codArticulo)
        {
            return db.SubitemZaltano
                .First(s => s.interno == interno && s.IDARTICULO == codArticulo);
        }

        public List<SubitemZaltano> BuscarSubitemsInternoZaltano(string interno)
        {
            return db.SubitemZaltano
                .Where(s => s.interno == interno)
                .ToList();
        }

        public List<ItemLiqZaltano> ReporteItemLiq(DateTime FechaDesde, DateTime FechaHasta)
        {
            // The date range is half-open, so 1 and 2 March select only rows registered on 1
            // March. Rows also need a CaratulaSelderix entry, and the DESPACHO filter drops rows
            // with no CARATULA_CARATULA match in PROCESOXML despite the LEFT JOIN.
            return db.Database.SqlQuery<ItemLiqZaltano>(@"SELECT liq.*, cc.DESPACHO FROM itemliq AS liq 
            INNER JOIN caratula AS c ON liq.interno=c.interno 
            LEFT JOIN [PROCESOXML].[dbo].[CARATULA_CARATULA] cc on cc.IDENTIFICADOR_PROPIO = liq.interno 
            INNER JOIN CaratulaSelderix ca ON ca.Interno=liq.interno
            WHERE c.fechaalta>=@FechaDesde AND c.fechaalta<@FechaHasta
            AND cc.DESPACHO LIKE('%SIMI%')
            ORDER BY liq.interno,iditem",
                new SqlParameter("@FechaDesde", FechaDesde), new SqlParameter("@FechaHasta", FechaHasta))
            .ToList();
        }

        public void Dispose()
        {
            // The context is released here, so the instance must not be used after Dispose.
            db.Dispose();
        }
    }
}
