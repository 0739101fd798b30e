/*
 * Declares the Entity Framework 6 context that maps the application's entity classes to tables,
 * plus a static helper that reads connection strings from the application configuration file. EF
 * discovers each entity type through its DbSet property, and OnModelCreating removes pluralization
 * so every table keeps its class name. ConnectionString gives raw strings to code that opens
 * connections without the context.
 */
using Privenex.LanviTix.Modelo.Model;
using System.Configuration;
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration.Conventions;

namespace Privenex.LanviTix.Datos
{
    /// <summary>
    /// Entity Framework context over the declaration, dispatch, licence, state, screen, action,
    /// token and notification tables; by convention it uses the connection string named
    /// LanviTixContext.
    /// </summary>
    public class LanviTixContext : DbContext
    {
        /// <summary>
        /// The Rensatix_ sets keep the record codes as given; each maps to a table named after its
        /// class.
        /// </summary>
        public DbSet<LanviTix_ART> Rensatix_ART { get; set; }
        public DbSet<LanviTix_BUL> Rensatix_BUL { get; set; }
        public DbSet<LanviTix_CCM> Rensatix_CCM { get; set; }
        public DbSet<LanviTix_CIB> Rensatix_CIB { get; set; }
        public DbSet<LanviTix_CPL> Rensatix_CPL { get; set; }
        public DbSet<LanviTix_DCN> Rensatix_DCN { get; set; }
        public DbSet<LanviTix_DDT> Rensatix_DDT { get; set; }
        public DbSet<LanviTix_DHA> Rensatix_DHA { get; set; }
        public DbSet<LanviTix_DIB> Rensatix_DIB { get; set; }
        public DbSet<LanviTix_DVD> Rensatix_DVD { get; set; }
        public DbSet<LanviTix_IMP> Rensatix_IMP { get; set; }
        public DbSet<LanviTix_LIT> Rensatix_LIT { get; set; }
        public DbSet<LanviTix_LPP> Rensatix_LPP { get; set; }
        public DbSet<LanviTix_LQA> Rensatix_LQA { get; set; }
        public DbSet<LanviTix_SBT> Rensatix_SBT { get; set; }
        public DbSet<LanviTix_SRG> Rensatix_SRG { get; set; }
        public DbSet<LanviTix_IEXTS> Rensatix_IEXTS { get; set; }

        /// <summary>
        /// EF takes the table name from the entity class, not from the plural property name, so
        /// ArchivosDespachos reads and writes the table ArchivoDespacho.
        /// </summary>
        public DbSet<ArchivoDespacho> ArchivosDespachos { get; set; }
        public DbSet<ConversionLicencia> ConversionesLicencia { get; set; }
        public DbSet<Proceso> Procesos { get; set; }

        /// <summary>
        /// These sets map the state and validation lookup classes; any new entity needs its own
        /// DbSet or a navigation reference to be included in the model.
        /// </summary>
        public DbSet<EstadoProcesoArchivoDespacho> EstadosProcesoArchivoDespacho { get; set; }
        public DbSet<EstadoProcesoDespacho> EstadosProcesoDespacho { get; set; }
        public DbSet<EstadoProcesoConversionLicencia> EstadosProcesoConversionLicencia { get; set; }
        public DbSet<EstadoValidacion> EstadosValidacion { get; set; }
        public DbSet<EstadoOficializacion> EstadosOficializacion { get; set; }
        public DbSet<EstadoConversionLicencia> EstadosConversionLicencia { get; set; }

        /// <summary>
        /// Renaming a class here renames its mapped table, since the pluralizing convention is
        /// removed and no explicit table names are configured.
        /// </summary>
        public DbSet<PerfilVentanasRensatix> PerfilesVentanasRensatix { get; set; }
        public DbSet<UsuarioPerfilVentanasRensatix> UsuariosPerfilesVentanasRensatix { get; set; }
        public DbSet<VentanaRensatix> VentanasRensatix { get; set; }
        public DbSet<RespuestaVentanaRensatix> RespuestasVentanaRensatix { get; set; }
        public DbSet<TipoVentanaRensatix> TiposVentanasRensatix { get; set; }
        public DbSet<BotonVentanaRensatix> BotonesVentanaRensatix { get; set; }
        public DbSet<OpcionVentanaRensatix> OpcionesVentanaRensatix { get; set; }
        public DbSet<Accion> Acciones { get; set; }
        public DbSet<HistorialAcciones> HistorialAcciones { get; set; }
        public DbSet<HistorialAccionesRespuestas> HistorialAccionesRespuestas { get; set; }
        public DbSet<TokenDespachante> TokensDespachantes { get; set; }
        public DbSet<EstadoTokenDespachante> EstadosTokenDespachante { get; set; }
        public DbSet<NotificacionRensatix> NotificacionesRensatix { get; set; }
        public DbSet<TipoValidacion> TiposValidacion { get; set; }

        /// <summary>
        /// EF runs this once per AppDomain when it first builds the model, then caches the result,
        /// so changes only apply after a restart.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Without this line EF would look for pluralized table names, for example Procesos
            // instead of Proceso, and every query against the existing tables would fail.
            modelBuilder.Conventions.Remove<PluralizingTableNameConvention>();
        }
    }

    /// <summary>
    /// Looks each name up in the connectionStrings section of the running application's config file
    /// on every call, with no caching.
    /// </summary>
    public static class ConnectionString
    {
        public static string LanviTix()
        {
            // Throws NullReferenceException if no connection string is named
            // LanviTixContext, since the indexer returns null for an unknown name; this
            // must stay the same name the context resolves by convention.
            return ConfigurationManager.ConnectionStrings["LanviTixContext"].ConnectionString;
        }
        /// <summary>
        /// Like LanviTix, this throws NullReferenceException when no connection string named Robot
        /// is configured.
        /// </summary>
        public static string Robot()
        {
            return ConfigurationManager.ConnectionStrings["Robot"].ConnectionString;
        }
    }
}
