/*
 * Gives Entity Framework access to the main database, where each public DbSet property puts one
 * entity class into the model: Despacho and Item records, Maestras tables, Rensatix tables,
 * update-tracking tables and the GOP pending lists. Either constructor sets a 120-second timeout
 * on the EF commands of that instance. Through Dapper's static settings it also sets one on raw
 * Dapper queries elsewhere in the process. On first use, the context builds its model through
 * OnModelCreating, and EF6 caches that model for every later instance of the type, so table naming
 * stays fixed for the life of the process.
 */
using Privenex.Despachos.Modelo.Model.Despacho;
using Privenex.Despachos.Modelo.Model.Maestras;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace Privenex.Despachos.Datos
{
	/// <summary>
	/// Entity Framework context for the main database. With the parameterless base constructor, EF
	/// looks up a connection string named after this type. That is the same "DespachosContext"
	/// entry that ConnectionString.Despachos() reads.
	/// </summary>
	public class DespachosContext : System.Data.Entity.DbContext
	{
		/// <summary>
		/// EF commands on this context get 120 seconds instead of the provider default.
		/// </summary>
		public DespachosContext()
		{
			((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.CommandTimeout = 120; //tiempo sql (DATABASE)
			// Dapper's settings are static, so building any context sets the default timeout for
			// every Dapper query in the process to 120 seconds. Queries that pass commandTimeout,
			// such as the 240-second MOA reads, still override it.
			Dapper.SqlMapper.Settings.CommandTimeout = 120; //timeout dapper
		}
		/// <summary>
		/// The same settings over an open connection that the caller keeps, so that the context
		/// can join a transaction of that connection.
		/// </summary>
		public DespachosContext(System.Data.Common.DbConnection Conexion) : base(Conexion, false)
		{
			((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.CommandTimeout = 120; //tiempo sql (DATABASE)
			// This assignment changes process-wide state, so the most recently constructed context
			// decides Dapper's default. Any other code that sets SqlMapper.Settings.CommandTimeout
			// to a different value is reset the next time either constructor runs.
			Dapper.SqlMapper.Settings.CommandTimeout = 120; //timeout dapper
		}
        /// <summary>
        /// Table names come only from the simple class name, so the namespace (Maestras or
        /// Despacho) plays no part: Aduanas maps to table Aduanas and Conceptos to table Conceptos.
        /// Adding a property here brings its class into the model, and EF then expects a matching
        /// table when the set is queried or saved.
        /// </summary>
        public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Maestras.Aduanas> Aduanas { get; set; }
        public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Maestras.Conceptos> Conceptos { get; set; }        
        /// <summary>
        /// The property, the class and its namespace segment are all named Despacho, and the table
        /// is Despacho as well.
        /// </summary>
        public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Despacho.Despacho> Despacho { get; set; }	
		public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Despacho.Despacho_BeneficioReintegro> Despacho_BeneficioReintegro { get; set; }	
		public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Despacho.Despacho_Bultos> Despacho_Bultos { get; set; }	
		public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Despacho.Despacho_Documentos> Despacho_Documentos { get; set; }	
		/// <summary>
		/// Despacho_Garantia and the Garantia class further down are separate classes, so they map
		/// to separate tables, Despacho_Garantia and Garantia.
		/// </summary>
		public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Despacho.Despacho_Garantia> Despacho_Garantia { get; set; }	
		public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Despacho.Despacho_HistorialEstados> Despacho_HistorialEstados { get; set; }	
		public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Despacho.Despacho_InformacionComplementaria> Despacho_InformacionComplementaria { get; set; }	
		public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Despacho.Despacho_IngresosBrutos> Despacho_IngresosBrutos { get; set; }	
		public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Despacho.Despacho_IngresosBrutosItem> Despacho_IngresosBrutosItem { get; set; }	
		public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Despacho.Despacho_Liquidacion> Despacho_Liquidacion { get; set; }	
		public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Despacho.Despacho_LiquidacionItem> Despacho_LiquidacionItem { get; set; }	
		public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Despacho.Despacho_LiquidacionLinea> Despacho_LiquidacionLinea { get; set; }	
		public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Despacho.Despacho_Terceros> Despacho_Terceros { get; set; }	
		public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Despacho.Despacho_Embarques> Despacho_Embarques { get; set; }
		public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Despacho.Despacho_Reintegros> Despacho_Reintegros { get; set; }
		public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Despacho.Despacho_Bloqueos> Despacho_Bloqueos { get; set; }
		public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Despacho.Despacho_BloqueosAgrupados> Despacho_BloqueosAgrupados { get; set; }	
		public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Despacho.Despacho_ReintegrosBloqueos> Despacho_Reintegros_Bloqueos { get; set; }

		/// <summary>
		/// Each of these maps to a table spelled exactly like its class, underscores included, so
		/// Despacho_Liquidacion_PagLinea is its own table name alongside Despacho_Liquidacion.
		/// </summary>
		public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Despacho.Despacho_LiquidacionTotal> Despacho_LiquidacionTotal { get; set; }
		public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Despacho.Despacho_Liquidacion_PagLinea> Despacho_Liquidacion_PagLinea { get; set; }
		public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Despacho.Despacho_Liquidacion_GarantiaLinea> Despacho_Liquidacion_GarantiaLinea { get; set; }
        /// <summary>
        /// The property is plural and the class singular, so the table EF uses is
        /// Despacho_DocumentacionAdicionalDigitalizacion.
        /// </summary>
        public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Despacho.Despacho_DocumentacionAdicionalDigitalizacion> Despacho_DocumentacionesAdicionalesDigitalizacion { get; set; }
        public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Maestras.Divisas> Divisas { get; set; }	
		public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Maestras.Estados> Estados { get; set; }	
		/// <summary>
		/// Property EstadosDeclaraciones reads table EstadosDeclaracion, the class name; a table
		/// named like the property would not be found.
		/// </summary>
		public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Despacho.EstadosDeclaracion> EstadosDeclaraciones { get; set; }
        public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Maestras.EstadosWebService> EstadosWebService { get; set; }
        /// <summary>
        /// In the same way, EstadosPSAD maps to table EstadoPSAD.
        /// </summary>
        public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Despacho.EstadoPSAD> EstadosPSAD { get; set; }
        public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Despacho.FechasReadyPendientes> FechasReadyPendientes { get; set; }
        public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Despacho.Item> Item { get; set; }
		public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Despacho.Item_Documentos> Item_Documentos { get; set; }
		public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Despacho.Item_InformacionComplementaria> Item_InformacionComplementaria { get; set; }
		public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Despacho.Item_Liquidacion> Item_Liquidacion { get; set; }
		public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Despacho.Item_Subitems> Item_Subitems { get; set; }	
		public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Despacho.Item_Ventajas> Item_Ventajas { get; set; }		
		public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Despacho.Item_Cancelaciones> Item_Cancelaciones { get; set; }		
		public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Despacho.Item_Beneficios> Item_Beneficios { get; set; }
        public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Maestras.MarcaModeloVersion> MarcaModeloVersion { get; set; }
        public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Maestras.Obligaciones> Obligaciones { get; set; }        
		public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Maestras.Paises> Paises { get; set; }
        public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Despacho.RelacionesNoMostrar> RelacionesNoMostrar { get; set; }
        public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Despacho.ReportesCampos> ReportesCampos { get; set; }
        public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Maestras.STA> STA { get; set; }
        public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Maestras.UnidadesMedida> UnidadesMedida { get; set; }
        public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Maestras.UnidadesNegocio> UnidadesNegocio { get; set; }
        public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Maestras.Ventajas> Ventajas { get; set; }
		public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Maestras.ViasTransporte> ViasTransporte { get; set; }
		/// <summary>
		/// ArchivosEstados maps to table ArchivoEstados: the class puts the plural on the second
		/// word, the property on the first, and only the class spelling matters.
		/// </summary>
		public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Despacho.ArchivoEstados> ArchivosEstados { get; set; }
        /// <summary>
        /// DespachosPendientesAFIP and CuitsLoginAFIP map to tables DespachoPendienteAFIP and
        /// CuitLoginAFIP.
        /// </summary>
        public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Despacho.DespachoPendienteAFIP> DespachosPendientesAFIP { get; set; }
        public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Maestras.CuitLoginAFIP> CuitsLoginAFIP { get; set; }
        /// <summary>
        /// Despite MOA in its name, CuitLoginMOA is read through this context's connection, not
        /// through the ConnectionString.MOA() connection that the Dapper readers open.
        /// </summary>
        public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Maestras.CuitLoginMOA> CuitsLoginMOA { get; set; }
        public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Maestras.AduanaLugarOperativo> AduanasLugaresOperativos { get; set; }
        public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Despacho.DespachoHistorico> DespachosHistoricos { get; set; }
        /// <summary>
        /// ConsultasMOA, TiposConsultaMOA and HistorialConsultaMOA also live on this context's
        /// connection; their tables are ConsultaMOA, TipoConsultaMOA and HistorialConsultaMOA.
        /// </summary>
        public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Despacho.ConsultaMOA> ConsultasMOA { get; set; }
        public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Despacho.TipoConsultaMOA> TiposConsultaMOA { get; set; }
        public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Despacho.HistorialConsultaMOA> HistorialConsultaMOA { get; set; }
		public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Despacho.Garantia> Garantias { get; set; }
        /// <summary>
        /// This entity is separate from MOA_DepositosAfectacionesSaldoALaFecha, which is loaded
        /// from the MOA connection with Dapper. SaldosSubtotales, which TraerSaldos refills, has no
        /// set in this context, so it is reached through SQL rather than through a DbSet.
        /// </summary>
        public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Despacho.DepositosAfectaciones> DepositosAfectaciones { get; set; }
        /// <summary>
        /// Finanzas and Finanzas2 sit directly in the Model namespace; their tables are named
        /// exactly Finanzas and Finanzas2.
        /// </summary>
        public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Finanzas> Finanzas { get; set; }
        public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Finanzas2> Finanzas2 { get; set; }
        /// <summary>
        /// These sets belong to this context, so their tables are in the main database, not the MOA
        /// one.
        /// </summary>
        public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Rensatix.Rensatix_ART> Rensatix_ART { get; set; }
        public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Rensatix.Rensatix_BUL> Rensatix_BUL { get; set; }
        public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Rensatix.Rensatix_CCM> Rensatix_CCM { get; set; }
        public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Rensatix.Rensatix_CIB> Rensatix_CIB { get; set; }
        public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Rensatix.Rensatix_CPL> Rensatix_CPL { get; set; }
        public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Rensatix.Rensatix_DCN> Rensatix_DCN { get; set; }
        public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Rensatix.Rensatix_DDT> Rensatix_DDT { get; set; }
        public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Rensatix.Rensatix_DHA> Rensatix_DHA { get; set; }
        public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Rensatix.Rensatix_DIB> Rensatix_DIB { get; set; }
        public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Rensatix.Rensatix_DVD> Rensatix_DVD { get; set; }
        public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Rensatix.Rensatix_IMP> Rensatix_IMP { get; set; }
        public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Rensatix.Rensatix_LIT> Rensatix_LIT { get; set; }
        public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Rensatix.Rensatix_LPP> Rensatix_LPP { get; set; }
        public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Rensatix.Rensatix_LQA> Rensatix_LQA { get; set; }
        public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Rensatix.Rensatix_SBT> Rensatix_SBT { get; set; }
        public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Rensatix.Rensatix_SRG> Rensatix_SRG { get; set; }
        public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Rensatix.Rensatix_IEXTS> Rensatix_IEXTS { get; set; }
        /// <summary>
        /// Actualizaciones maps to table Actualizacion, and the three sets below map to
        /// ProcesoActualizacion, TipoActualizacion and TablaActualizacion.
        /// </summary>
        public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Actualizaciones.Actualizacion> Actualizaciones { get; set; }
        public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Maestras.ProcesoActualizacion> ProcesosActualizacion { get; set; }
        public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Maestras.TipoActualizacion> TiposActualizacion { get; set; }
        public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Maestras.TablaActualizacion> TablasActualizacion { get; set; }
		/// <summary>
		/// ListasPendientesGOPCaratula (table ListaPendientesGOPCaratula) and
		/// DespachosListaPendientesGOPCaratula (table DespachosListaPendientesGOPCaratula) are
		/// distinct classes and tables that differ only by their prefix. The same holds for the two
		/// Estados sets below, whose tables are ListaPendientesGOPEstados and
		/// DespachosListaPendientesGOPEstados.
		/// </summary>
		public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Despacho.ListaPendientesGOPCaratula> ListasPendientesGOPCaratula { get; set; }
        public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Despacho.ListaPendientesGOPEstados> ListasPendientesGOPEstados { get; set; }
        public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Despacho.DespachosListaPendientesGOPCaratula> DespachosListaPendientesGOPCaratula { get; set; }
		public System.Data.Entity.DbSet<Privenex.Despachos.Modelo.Model.Despacho.DespachosListaPendientesGOPEstados> DespachosListaPendientesGOPEstados { get; set; }

		/// <summary>
		/// Only the pluralization convention is changed; all other EF defaults for keys and columns
		/// still apply.
		/// </summary>
		protected override void OnModelCreating(System.Data.Entity.DbModelBuilder modelBuilder)
        {          
            // Without this, EF would expect plural table names, for example Items for class Item.
            // With it, every table is named exactly like its entity class, and the set property
            // name plays no part. So Garantias maps to table Garantia, DespachosHistoricos to
            // DespachoHistorico, and Despacho_Reintegros_Bloqueos to Despacho_ReintegrosBloqueos.
            // Renaming a class changes the table EF expects.
            modelBuilder.Conventions.Remove<System.Data.Entity.ModelConfiguration.Conventions.PluralizingTableNameConvention>();
        }
    }    
}
