/*
 * Defines the Entity Framework 6 context that reads and writes the Selderix export and import
 * trees, the Zaltano header, item and subitem tables, catalog and lookup tables, and the row types
 * from the Excel namespace. The constructors choose the connection, switch off database
 * initialization and lift the command timeout. OnModelCreating turns off table-name pluralization,
 * forces datetime columns, and sets decimal precision, varchar and fixed-length columns and the
 * parent-child relations. EF caches the model it builds. SaveChanges is overridden so that
 * validation failures are logged one line per error before the exception reaches the caller. This
 * class never creates or alters the schema, so the database must already match the mapping.
 */
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration.Conventions;
using System.Data.Entity.Validation;
using System.Linq;
using Privenex.LibProcesoSelderix.Entidades;
using Privenex.LibProcesoSelderix.Entidades.Excel;
namespace Privenex.LibProcesoSelderix
{
    /// <summary>
    /// Together with the mapping in OnModelCreating, the DbSet properties below set which tables
    /// this context reads and writes. Property names such as CaratulasZaltano or Paises are not the
    /// table names; the tables follow the entity class names.
    /// </summary>
    public class ContextoDb : DbContext
    {
        /// <summary>
        /// Takes the connection string named ContextoDb from the application configuration file.
        /// The name= form makes EF look only there and fail if the entry is missing, instead of
        /// treating the text as a database name.
        /// </summary>
        public ContextoDb()
            : base("name=ContextoDb")
        {
            // Passing null removes any initializer for this context type. EF then never creates,
            // drops or migrates the database and does not check that the model matches it. A table
            // or column that the mapping names but the database lacks shows up only as a SQL error
            // when a query or save first touches it.
            Database.SetInitializer<ContextoDb>(null);
            // CommandTimeout is in seconds. At int.MaxValue (2147483647 seconds, about 68 years) a
            // command practically never times out, so a blocked query holds the calling thread and
            // its connection until the server ends it.
            Database.CommandTimeout = int.MaxValue;
        }
        /// <summary>
        /// Same setup as the parameterless constructor, but the caller supplies the connection.
        /// DbContext accepts either a full connection string or a name=... entry here, so passing
        /// "name=ContextoDb" behaves like the other constructor.
        /// </summary>
        public ContextoDb(string ConnectionString)
            : base(ConnectionString)
        {
            // Repeated here because this constructor does not chain to the parameterless one. If
            // this is the first constructor used in the process, leaving it out would leave EF's
            // default initializer in place, and that initializer creates the database when it does
            // not find one.
            Database.SetInitializer<ContextoDb>(null);
            Database.CommandTimeout = int.MaxValue;
        }
        /// <summary>
        /// Returns the number of state entries written, as DbContext.SaveChanges does. Only
        /// DbEntityValidationException is intercepted; EF raises it during its own validation
        /// before any SQL is sent. Database errors such as DbUpdateException pass through this
        /// method without being logged here.
        /// </summary>
        public override int SaveChanges()
        {
            try
            {
                return base.SaveChanges();
            }
            catch (DbEntityValidationException e)
            {
                // Flattens the errors of every failing entity into one message per property error.
                // For one entity with two invalid properties, such as a string that is too long
                // and a missing required value, this yields two messages: "Error de validacion
                // en", then the property name and EF's message. The query is lazy and is
                // enumerated once, by the loop below.
                var newException = e.EntityValidationErrors.SelectMany(m => m.ValidationErrors.Select(v => string.Format("Error de validacion en {0}: {1}", v.PropertyName, v.ErrorMessage)));
                foreach (var ex in newException)
                {
                    // Each message is logged on its own. The text holds the property name but not
                    // the entity type or its key, so the log shows which property failed but not
                    // which row.
                    Logs.logger.Error(ex);
                }
                // throw; rethrows the original exception with its stack trace and its full
                // EntityValidationErrors, so the caller still sees the failure. Validation fails
                // before any write, so nothing from this call reaches the database.
                throw;
            }
        }
        #region Tablas SELDERIX

        /// <summary>
        /// Root of the export tree. OnModelCreating links it optionally to CaratulaSelderix and
        /// then, through required one-to-many relations, down through customs_document,
        /// shipping_process, invoice and invoice_line to the additional items, the details and
        /// their child rows.
        /// </summary>
        public virtual DbSet<SelderixExpo> SelderixExpo { get; set; }
        public virtual DbSet<SelderixExpoCustomsDocLine> SelderixExpoCustomsDocLine { get; set; }
        public virtual DbSet<SelderixExpoCustomsDocument> SelderixExpoCustomsDocument { get; set; }
        public virtual DbSet<SelderixExpoExporter> SelderixExpoExporter { get; set; }
        public virtual DbSet<SelderixExpoInvoice> SelderixExpoInvoice { get; set; }
        public virtual DbSet<SelderixExpoInvoiceDates> SelderixExpoInvoiceDates { get; set; }
        public virtual DbSet<SelderixExpoInvoiceLine> SelderixExpoInvoiceLine { get; set; }
        public virtual DbSet<SelderixExpoInvoiceLineAdditionalItem> SelderixExpoInvoiceLineAdditionalItem { get; set; }
        public virtual DbSet<SelderixExpoInvoiceLineAdditionalItemAdditionalData> SelderixExpoInvoiceLineAdditionalItemAdditionalData { get; set; }
        public virtual DbSet<SelderixExpoInvoiceLineAdditionalItemDescriptionData> SelderixExpoInvoiceLineAdditionalItemDescriptionData { get; set; }
        public virtual DbSet<SelderixExpoInvoiceLineAdditionalItemMarks> SelderixExpoInvoiceLineAdditionalItemMarks { get; set; }
        public virtual DbSet<SelderixExpoInvoiceLineAdditionalItemOtherDocs> SelderixExpoInvoiceLineAdditionalItemOtherDocs { get; set; }
        public virtual DbSet<SelderixExpoInvoiceLineAdditionalItemSuffix> SelderixExpoInvoiceLineAdditionalItemSuffix { get; set; }
        public virtual DbSet<SelderixExpoInvoiceLineDates> SelderixExpoInvoiceLineDates { get; set; }
        public virtual DbSet<SelderixExpoInvoiceLineDetail> SelderixExpoInvoiceLineDetail { get; set; }
        public virtual DbSet<SelderixExpoInvoiceLineDetailDates> SelderixExpoInvoiceLineDetailDates { get; set; }
        public virtual DbSet<SelderixExpoInvoiceLineDetailPartners> SelderixExpoInvoiceLineDetailPartners { get; set; }
        public virtual DbSet<SelderixExpoInvoiceLineDetailText> SelderixExpoInvoiceLineDetailText { get; set; }
        public virtual DbSet<SelderixExpoInvoiceLineDetailValues> SelderixExpoInvoiceLineDetailValues { get; set; }
        public virtual DbSet<SelderixExpoInvoiceLinePartners> SelderixExpoInvoiceLinePartners { get; set; }
        public virtual DbSet<SelderixExpoInvoiceLineText> SelderixExpoInvoiceLineText { get; set; }
        public virtual DbSet<SelderixExpoInvoiceLineValues> SelderixExpoInvoiceLineValues { get; set; }
        public virtual DbSet<SelderixExpoInvoicePartners> SelderixExpoInvoicePartners { get; set; }
        public virtual DbSet<SelderixExpoInvoiceText> SelderixExpoInvoiceText { get; set; }
        public virtual DbSet<SelderixExpoInvoiceValues> SelderixExpoInvoiceValues { get; set; }
        public virtual DbSet<SelderixExpoShippingProcess> SelderixExpoShippingProcess { get; set; }
        public virtual DbSet<SelderixExpoShippingProcessDates> SelderixExpoShippingProcessDates { get; set; }
        public virtual DbSet<SelderixExpoShippingProcessPartners> SelderixExpoShippingProcessPartners { get; set; }
        public virtual DbSet<SelderixExpoShippingProcessText> SelderixExpoShippingProcessText { get; set; }
        public virtual DbSet<SelderixExpoShippingProcessValues> SelderixExpoShippingProcessValues { get; set; }

        /// <summary>
        /// Root of the import tree. dados_embarque hangs from it; aduana and the agente_*,
        /// embalaje, flete, importador, seguro and transportista sets hang from that; and
        /// lineas_documento, articulos and their descriptions continue below. Every one of these
        /// links is required.
        /// </summary>
        public virtual DbSet<SelderixImpo> SelderixImpo { get; set; }
        public virtual DbSet<SelderixImpoDadosEmbaqueAduanaDocumentoOrigem> SelderixImpoDadosEmbaqueAduanaDocumentoOrigem { get; set; }
        public virtual DbSet<SelderixImpoDadosEmbarque> SelderixImpoDadosEmbarque { get; set; }
        public virtual DbSet<SelderixImpoDadosEmbarqueAduana> SelderixImpoDadosEmbarqueAduana { get; set; }
        public virtual DbSet<SelderixImpoDadosEmbarqueAduanaLineasDocumento> SelderixImpoDadosEmbarqueAduanaLineasDocumento { get; set; }
        public virtual DbSet<SelderixImpoDadosEmbarqueAduanaLineasDocumentoMaterial> SelderixImpoDadosEmbarqueAduanaLineasDocumentoMaterial { get; set; }
        public virtual DbSet<SelderixImpoDadosEmbarqueAduanaLineasDocumentoMaterialDatosAdicionales> SelderixImpoDadosEmbarqueAduanaLineasDocumentoMaterialDatosAdicionales { get; set; }
        public virtual DbSet<SelderixImpoDadosEmbarqueAduanaLineasDocumentoMaterialDescripcion> SelderixImpoDadosEmbarqueAduanaLineasDocumentoMaterialDescripcion { get; set; }
        public virtual DbSet<SelderixImpoDadosEmbarqueAgenteAduanal> SelderixImpoDadosEmbarqueAgenteAduanal { get; set; }
        public virtual DbSet<SelderixImpoDadosEmbarqueAgenteCarga> SelderixImpoDadosEmbarqueAgenteCarga { get; set; }
        public virtual DbSet<SelderixImpoDadosEmbarqueAgenteResp> SelderixImpoDadosEmbarqueAgenteResp { get; set; }
        public virtual DbSet<SelderixImpoDadosEmbarqueEmbalaje> SelderixImpoDadosEmbarqueEmbalaje { get; set; }
        public virtual DbSet<SelderixImpoDadosEmbarqueFlete> SelderixImpoDadosEmbarqueFlete { get; set; }
        public virtual DbSet<SelderixImpoDadosEmbarqueImportador> SelderixImpoDadosEmbarqueImportador { get; set; }
        public virtual DbSet<SelderixImpoDadosEmbarqueSeguro> SelderixImpoDadosEmbarqueSeguro { get; set; }
        public virtual DbSet<SelderixImpoDadosEmbarqueTransportista> SelderixImpoDadosEmbarqueTransportista { get; set; }
        public virtual DbSet<SelderixImpoDadosEmbarqueValorFlete> SelderixImpoDadosEmbarqueValorFlete { get; set; }

        /// <summary>
        /// Among these sets, only CaratulaSelderix takes part in a relation configured in
        /// OnModelCreating, as parent of SelderixImpo and SelderixExpo. Some of the others get only
        /// column settings there, and MapeoPaisSelderix, MapeoUnidadSelderix, EstadoMercaderia,
        /// Sufijo, Subregimen, PAIS and unidades get none.
        /// </summary>
        public virtual DbSet<ArticuloSelderix> ArticuloSelderix { get; set; }
        public virtual DbSet<CaratulaZaltano> CaratulasZaltano { get; set; }
        public virtual DbSet<CaratulaSelderix> CaratulasSelderix { get; set; }
        public virtual DbSet<Catalogo> Catalogos { get; set; }
        public virtual DbSet<ArticuloCatalogo> ArticuloCatalogo { get; set; }
        public virtual DbSet<ItemZaltano> ItemsZaltano { get; set; }
        public virtual DbSet<SubitemZaltano> SubitemZaltano { get; set; }
        public virtual DbSet<MapeoPaisSelderix> MapeoPaisSelderix { get; set; }
        public virtual DbSet<MapeoUnidadSelderix> MapeoUnidadSelderix { get; set; }
        public virtual DbSet<EstadoMercaderia> EstadosMercaderia { get; set; }
        public virtual DbSet<ncm> Ncm { get; set; }
        public virtual DbSet<Sufijo> Sufijos { get; set; }
        public virtual DbSet<Subregimen> Subregimenes { get; set; }
        public virtual DbSet<PAIS> Paises { get; set; }
        public virtual DbSet<unidades> Unidades { get; set; }

        /// <summary>
        /// None of these sets is configured in OnModelCreating. Their keys, column types and
        /// relations come from the entity classes and EF conventions, with the global datetime and
        /// no-pluralization rules still applied.
        /// </summary>
        public virtual DbSet<DespachosDevueltosSelderix> DespachosDevueltos { get; set; }
        public virtual DbSet<TipoIntervencionSelderix> TiposIntervencion { get; set; }
        public virtual DbSet<IntervencionSelderix> Intervenciones { get; set; }
        public virtual DbSet<ParametrosProcesoSelderix> Parametros { get; set; }
        public virtual DbSet<NcmEstampillaSelderix> NcmsEstampillaSelderix { get; set; }
        public virtual DbSet<ArticuloProhibidoSelderix> ArticulosProhibidosSelderix { get; set; }
        public virtual DbSet<EventoCaratulaSelderix> EventosCaratulaSelderix { get; set; }
        public virtual DbSet<AlertaIntervencion> AlertasIntervenciones { get; set; }

        #endregion

        #region Tablas Excel
        /// <summary>
        /// Row types from the Excel namespace are mapped like any other entity. Each one needs a
        /// table named after its class and a key that EF can find, and none of them is configured
        /// in OnModelCreating.
        /// </summary>
        public virtual DbSet<FilaReporteATAOF> ReporteATAOF { get; set; }
        public virtual DbSet<FilaReporteDiarioExpo> ReporteDiarioExpo { get; set; }
        public virtual DbSet<FilaReporteEntregado> ReporteEntregado { get; set; }
        public virtual DbSet<FilaReporteExpoItem> ReporteExpoItem { get; set; }
        public virtual DbSet<FilaReporteExtrazona> ReporteExtrazona { get; set; }
        public virtual DbSet<FilaReporteImpo> ReporteImpoPorCarpeta { get; set; }
        public virtual DbSet<FilaReporteImpoItem> ReporteImpoPorItem { get; set; }
        public virtual DbSet<FilaReporteIntervencion> ReporteIntervencion { get; set; }
        public virtual DbSet<FilaReporteLIBEGA> ReporteLIBEGA { get; set; }
        public virtual DbSet<FilaReporteOFLIB> ReporteOFLIB { get; set; }
        public virtual DbSet<FilaReporteReqFondos> ReporteReqFondos { get; set; }
        public virtual DbSet<FilaReporteStatusSIMI> ReporteStatusSIMI { get; set; }
        public virtual DbSet<FilaReporteVEP> ReporteVEP { get; set; }
        #endregion

        /// <summary>
        /// Kept outside both regions and mapped only by convention, like the sets above it.
        /// </summary>
        public virtual DbSet<ErrorUsuarioDRAVARIOSelderix> ErroresUsuarioDRAVARIO { get; set; }

        /// <summary>
        /// A change here affects only processes started after it, because EF caches the model for
        /// this context type. Initialization is disabled in the constructors, so nothing here
        /// alters the database. Each setting below must match a column that already exists, or
        /// reads and writes fail at run time.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            
            // Registered before the explicit HasPrecision calls below, which still decide the
            // precision for the properties they name, because EF6 lets fluent configuration of a
            // property override conventions. A decimal property with neither setting keeps EF's
            // default of (18, 2).
            modelBuilder.Conventions.Add(new DecimalPrecisionAttributeConvention());
            // With pluralization removed, each table name is the entity class name exactly, for
            // example SelderixExpo rather than SelderixExpoes. Renaming a class therefore renames
            // the table it maps to.
            modelBuilder.Conventions.Remove<PluralizingTableNameConvention>();
            // Maps every DateTime property to SQL Server datetime. datetime cannot hold
            // DateTime.MinValue, so saving a non-nullable DateTime left at its default value
            // fails. It also stores time in steps of about 3.33 ms, so a value ending in .001
            // seconds reads back as .000.
            modelBuilder.Properties<System.DateTime>().Configure(c => c.HasColumnType("datetime"));

            // Both relations from CaratulaSelderix are optional, so an import or export row can
            // exist without a header. Deleting a header still deletes its linked rows in the
            // database, because cascade delete is switched on for both.
            modelBuilder.Entity<CaratulaSelderix>()
                .HasMany(e => e.SelderixImpo)
                .WithOptional(e => e.CaratulaSelderix)
                .WillCascadeOnDelete(true);

            // Together with the cascade that EF's convention adds to the required relations below,
            // the model cascades deletes from one CaratulaSelderix through SelderixExpo, customs
            // document, shipping process, invoice, invoice line and additional item down to the
            // marks rows. That makes eight levels, counting the header.
            modelBuilder.Entity<CaratulaSelderix>()
                .HasMany(e => e.SelderixExpo)
                .WithOptional(e => e.CaratulaSelderix)
                .WillCascadeOnDelete(true);



            // (19, 5) allows 14 digits before the decimal point and 5 after. A price of 12.345678
            // therefore loses its sixth decimal when it is stored.
            modelBuilder.Entity<ItemZaltano>()
                .Property(e => e.Preciounitario)
                .HasPrecision(19, 5);

            // IsUnicode(false) maps the string to varchar instead of nvarchar. Characters outside
            // the column's code page are not stored as typed. EF also sends query parameters for
            // these properties as varchar, so a filter on them compares without converting the
            // column to Unicode.
            modelBuilder.Entity<ItemZaltano>()
                .Property(e => e.ITFILLER)
                .IsUnicode(false);

            modelBuilder.Entity<ItemZaltano>()
                .Property(e => e.ONCCACategoria)
                .IsUnicode(false);

            modelBuilder.Entity<ItemZaltano>()
                .Property(e => e.ONCCACortes)
                .IsUnicode(false);

            modelBuilder.Entity<ItemZaltano>()
                .Property(e => e.ONCCAAcuerdo)
                .IsUnicode(false);

            modelBuilder.Entity<ItemZaltano>()
                .Property(e => e.ONCCAElaborador)
                .IsUnicode(false);

            modelBuilder.Entity<ItemZaltano>()
                .Property(e => e.ONCCAEspecie)
                .IsUnicode(false);

            modelBuilder.Entity<ItemZaltano>()
                .Property(e => e.ONCCAFaneador)
                .IsUnicode(false);

            modelBuilder.Entity<ItemZaltano>()
                .Property(e => e.ONCCAMatadero)
                .IsUnicode(false);

            modelBuilder.Entity<ItemZaltano>()
                .Property(e => e.ONCCAMeccoorgbio)
                .IsUnicode(false);

            modelBuilder.Entity<ItemZaltano>()
                .Property(e => e.ONCCARes3106)
                .IsUnicode(false);

            modelBuilder.Entity<ItemZaltano>()
                .Property(e => e.ONCCASisPro)
                .IsUnicode(false);

            modelBuilder.Entity<ItemZaltano>()
                .Property(e => e.tipoitem)
                .IsUnicode(false);

            modelBuilder.Entity<ItemZaltano>()
                .Property(e => e.itemasociado)
                .IsUnicode(false);

            // idpaisproc is varchar on ItemZaltano, ArticuloCatalogo and SubitemZaltano alike, so
            // the three columns can be compared with no Unicode conversion between them.
            modelBuilder.Entity<ItemZaltano>()
                .Property(e => e.idpaisproc)
                .IsUnicode(false);

            modelBuilder.Entity<ItemZaltano>()
                .Property(e => e.OpcionesIVa)
                .IsUnicode(false);

            modelBuilder.Entity<ItemZaltano>()
                .Property(e => e.OpcionesGanancias)
                .IsUnicode(false);

            modelBuilder.Entity<ItemZaltano>()
                .Property(e => e.mineria)
                .IsUnicode(false);

            modelBuilder.Entity<ItemZaltano>()
                .Property(e => e.itventajas)
                .IsUnicode(false);

            // codigoean is varchar here and on SubitemZaltano.
            modelBuilder.Entity<ItemZaltano>()
                .Property(e => e.codigoean)
                .IsUnicode(false);

            // The ncm columns C068 to C076 are also varchar, and no other ncm property is
            // configured in this method.
            modelBuilder.Entity<ncm>()
                .Property(e => e.C068)
                .IsUnicode(false);

            modelBuilder.Entity<ncm>()
                .Property(e => e.C069)
                .IsUnicode(false);

            modelBuilder.Entity<ncm>()
                .Property(e => e.C070)
                .IsUnicode(false);

            modelBuilder.Entity<ncm>()
                .Property(e => e.C071)
                .IsUnicode(false);

            modelBuilder.Entity<ncm>()
                .Property(e => e.C072)
                .IsUnicode(false);

            modelBuilder.Entity<ncm>()
                .Property(e => e.C073)
                .IsUnicode(false);

            modelBuilder.Entity<ncm>()
                .Property(e => e.C074)
                .IsUnicode(false);

            modelBuilder.Entity<ncm>()
                .Property(e => e.C075)
                .IsUnicode(false);

            modelBuilder.Entity<ncm>()
                .Property(e => e.C076)
                .IsUnicode(false);


            // WithRequired makes the child's foreign key non-nullable, so a customs document
            // cannot be saved without its SelderixExpo. EF's convention for required one-to-many
            // relations also turns on cascade delete from parent to child.
            modelBuilder.Entity<SelderixExpo>()
            .HasMany(e => e.customs_document)
            .WithRequired(e => e.SelderixExpo);

            // A customs document has two child collections, its lines and its shipping processes.
            // Among the relations configured here, the export tree continues only through
            // shipping_process, which leads on to exporter and invoice.
            modelBuilder.Entity<SelderixExpoCustomsDocument>()
                .HasMany(e => e.customs_doc_line)
                        .WithRequired(e => e.SelderixExpoCustomsDocument);

            modelBuilder.Entity<SelderixExpoCustomsDocument>()
                .HasMany(e => e.shipping_process)
                    .WithRequired(e => e.SelderixExpoCustomsDocument);

            // An invoice belongs to one shipping process, as configured further down, and owns
            // five collections: date, invoice_line, partners, text and value. Invoice lines and
            // details have date, partners and text collections of their own, each with its own
            // table.
            modelBuilder.Entity<SelderixExpoInvoice>()
                .HasMany(e => e.date)
                .WithRequired(e => e.SelderixExpoInvoice);

            modelBuilder.Entity<SelderixExpoInvoice>()
                .HasMany(e => e.invoice_line)
                .WithRequired(e => e.SelderixExpoInvoice);

            modelBuilder.Entity<SelderixExpoInvoice>()
                .HasMany(e => e.partners)
                .WithRequired(e => e.SelderixExpoInvoice);

            modelBuilder.Entity<SelderixExpoInvoice>()
                .HasMany(e => e.text)
                .WithRequired(e => e.SelderixExpoInvoice);

            modelBuilder.Entity<SelderixExpoInvoice>()
                .HasMany(e => e.value)
                .WithRequired(e => e.SelderixExpoInvoice);

            // This block names the foreign key property explicitly, so the column is
            // SelderixExpoInvoiceLineId. Relations without HasForeignKey use a column name that
            // Entity Framework builds by convention.
            modelBuilder.Entity<SelderixExpoInvoiceLine>()
                .HasMany(e => e.additional_item)
                .WithRequired(e => e.SelderixExpoInvoiceLine)
                .HasForeignKey(e => e.SelderixExpoInvoiceLineId);

            modelBuilder.Entity<SelderixExpoInvoiceLine>()
                .HasMany(e => e.date)
                .WithRequired(e => e.SelderixExpoInvoiceLine)
                .HasForeignKey(e => e.SelderixExpoInvoiceLineId);

            modelBuilder.Entity<SelderixExpoInvoiceLine>()
                .HasMany(e => e.detail)
                .WithRequired(e => e.SelderixExpoInvoiceLine)
                .HasForeignKey(e => e.SelderixExpoInvoiceLineId);

            modelBuilder.Entity<SelderixExpoInvoiceLine>()
                .HasMany(e => e.partners)
                .WithRequired(e => e.SelderixExpoInvoiceLine)
                .HasForeignKey(e => e.SelderixExpoInvoiceLineId);

            modelBuilder.Entity<SelderixExpoInvoiceLine>()
                .HasMany(e => e.text)
                .WithRequired(e => e.SelderixExpoInvoiceLine)
                .HasForeignKey(e => e.SelderixExpoInvoiceLineId);

            modelBuilder.Entity<SelderixExpoInvoiceLine>()
               .HasMany(e => e.value)
               .WithRequired(e => e.SelderixExpoInvoiceLine)
               .HasForeignKey(e => e.SelderixExpoInvoiceLineId);

            // IsFixedLength maps the property to a fixed-width column, and without
            // IsUnicode(false) that column is nchar. Stored values are padded with spaces to the
            // column length, so a value read back can carry trailing spaces and C# string
            // comparisons should trim. SQL comparisons ignore trailing spaces.
            modelBuilder.Entity<SelderixExpoInvoiceLineAdditionalItem>()
                .Property(e => e.item_tax_specific)
                .IsFixedLength();

            modelBuilder.Entity<SelderixExpoInvoiceLineAdditionalItem>()
                .Property(e => e.item_tax_gas)
                .IsFixedLength();

            modelBuilder.Entity<SelderixExpoInvoiceLineAdditionalItem>()
                .Property(e => e.item_tax_cars)
                .IsFixedLength();

            // Four of the five collections of an additional item name
            // SelderixExpoInvoiceLineAdditionalItemId as their foreign key property.
            modelBuilder.Entity<SelderixExpoInvoiceLineAdditionalItem>()
                .HasMany(e => e.data)
                .WithRequired(e => e.SelderixExpoInvoiceLineAdditionalItem)
                .HasForeignKey(e => e.SelderixExpoInvoiceLineAdditionalItemId);

            modelBuilder.Entity<SelderixExpoInvoiceLineAdditionalItem>()
                .HasMany(e => e.item_additional_description)
                .WithRequired(e => e.SelderixExpoInvoiceLineAdditionalItem)
                .HasForeignKey(e => e.SelderixExpoInvoiceLineAdditionalItemId);

            modelBuilder.Entity<SelderixExpoInvoiceLineAdditionalItem>()
                .HasMany(e => e.item_marks)
                .WithRequired(e => e.SelderixExpoInvoiceLineAdditionalItem)
                .HasForeignKey(e => e.SelderixExpoInvoiceLineAdditionalItemId);

            modelBuilder.Entity<SelderixExpoInvoiceLineAdditionalItem>()
                .HasMany(e => e.item_other_docs)
                .WithRequired(e => e.SelderixExpoInvoiceLineAdditionalItem)
                .HasForeignKey(e => e.SelderixExpoInvoiceLineAdditionalItemId);

            // item_sulffix has no HasForeignKey, unlike the four relations above. Its column name
            // comes from convention, and the child class needs no
            // SelderixExpoInvoiceLineAdditionalItemId property for this relation.
            modelBuilder.Entity<SelderixExpoInvoiceLineAdditionalItem>()
                .HasMany(e => e.item_sulffix)
                .WithRequired(e => e.SelderixExpoInvoiceLineAdditionalItem);

            // Eleven fixed-length properties are configured for the marks rows, from
            // item_internal_tax to item_tariff_max. The space-padding rule noted for the
            // additional item columns applies to each of them.
            modelBuilder.Entity<SelderixExpoInvoiceLineAdditionalItemMarks>()
                .Property(e => e.item_internal_tax)
                .IsFixedLength();

            modelBuilder.Entity<SelderixExpoInvoiceLineAdditionalItemMarks>()
                .Property(e => e.item_stamps)
                .IsFixedLength();

            modelBuilder.Entity<SelderixExpoInvoiceLineAdditionalItemMarks>()
                .Property(e => e.item_label)
                .IsFixedLength();

            modelBuilder.Entity<SelderixExpoInvoiceLineAdditionalItemMarks>()
                .Property(e => e.item_previous_intervention)
                .IsFixedLength();

            modelBuilder.Entity<SelderixExpoInvoiceLineAdditionalItemMarks>()
                .Property(e => e.item_prohibition_restriction)
                .IsFixedLength();

            modelBuilder.Entity<SelderixExpoInvoiceLineAdditionalItemMarks>()
                .Property(e => e.item_antiduping)
                .IsFixedLength();

            modelBuilder.Entity<SelderixExpoInvoiceLineAdditionalItemMarks>()
                .Property(e => e.item_statistic_execution)
                .IsFixedLength();

            modelBuilder.Entity<SelderixExpoInvoiceLineAdditionalItemMarks>()
                .Property(e => e.item_certificate_origin)
                .IsFixedLength();

            modelBuilder.Entity<SelderixExpoInvoiceLineAdditionalItemMarks>()
                .Property(e => e.item_reference_value)
                .IsFixedLength();

            modelBuilder.Entity<SelderixExpoInvoiceLineAdditionalItemMarks>()
                .Property(e => e.item_sanitary_emergency)
                .IsFixedLength();

            modelBuilder.Entity<SelderixExpoInvoiceLineAdditionalItemMarks>()
                .Property(e => e.item_tariff_max)
                .IsFixedLength();

            // item_needs is the only property configured for the other-docs rows.
            modelBuilder.Entity<SelderixExpoInvoiceLineAdditionalItemOtherDocs>()
                .Property(e => e.item_needs)
                .IsFixedLength();

            // A detail row owns date, partners, text and data collections, all keyed by
            // SelderixExpoInvoiceLineDetailId. It sits under its invoice line through the detail
            // relation above.
            modelBuilder.Entity<SelderixExpoInvoiceLineDetail>()
                .HasMany(e => e.date)
                .WithRequired(e => e.SelderixExpoInvoiceLineDetail)
                .HasForeignKey(e => e.SelderixExpoInvoiceLineDetailId);

            modelBuilder.Entity<SelderixExpoInvoiceLineDetail>()
                .HasMany(e => e.partners)
                .WithRequired(e => e.SelderixExpoInvoiceLineDetail)
                .HasForeignKey(e => e.SelderixExpoInvoiceLineDetailId);

            modelBuilder.Entity<SelderixExpoInvoiceLineDetail>()
                .HasMany(e => e.text)
                .WithRequired(e => e.SelderixExpoInvoiceLineDetail)
                .HasForeignKey(e => e.SelderixExpoInvoiceLineDetailId);

            modelBuilder.Entity<SelderixExpoInvoiceLineDetail>()
                .HasMany(e => e.data)
                .WithRequired(e => e.SelderixExpoInvoiceLineDetail)
                .HasForeignKey(e => e.SelderixExpoInvoiceLineDetailId);

            // A shipping process owns exporter and invoice, plus its own date, partners, text and
            // value rows. Because it hangs from a customs document, the export path runs
            // SelderixExpo, customs document, shipping process, invoice, invoice line.
            modelBuilder.Entity<SelderixExpoShippingProcess>()
                .HasMany(e => e.exporter)
                .WithRequired(e => e.SelderixExpoShippingProcess);

            modelBuilder.Entity<SelderixExpoShippingProcess>()
                .HasMany(e => e.invoice)
                .WithRequired(e => e.SelderixExpoShippingProcess);

            modelBuilder.Entity<SelderixExpoShippingProcess>()
                .HasMany(e => e.date)
                .WithRequired(e => e.SelderixExpoShippingProcess);

            modelBuilder.Entity<SelderixExpoShippingProcess>()
                .HasMany(e => e.partners)
                .WithRequired(e => e.SelderixExpoShippingProcess);

            modelBuilder.Entity<SelderixExpoShippingProcess>()
                .HasMany(e => e.text)
                .WithRequired(e => e.SelderixExpoShippingProcess);

            modelBuilder.Entity<SelderixExpoShippingProcess>()
                .HasMany(e => e.value)
                .WithRequired(e => e.SelderixExpoShippingProcess);

            // dados_embarque is the only collection configured on SelderixImpo. Each child row
            // requires its SelderixImpo, and deletes cascade down this tree by convention, as on
            // the export side.
            modelBuilder.Entity<SelderixImpo>()
                .HasMany(e => e.dados_embarque)
                .WithRequired(e => e.SelderixImpo);

            // Nine collections hang from one SelderixImpoDadosEmbarque row: aduana,
            // agente_aduanal, agente_carga, agente_resp, embalaje, flete, importador, seguro and
            // transportista.
            modelBuilder.Entity<SelderixImpoDadosEmbarque>()
                .HasMany(e => e.aduana)
                .WithRequired(e => e.SelderixImpoDadosEmbarque);

            modelBuilder.Entity<SelderixImpoDadosEmbarque>()
                .HasMany(e => e.agente_aduanal)
                .WithRequired(e => e.SelderixImpoDadosEmbarque);

            modelBuilder.Entity<SelderixImpoDadosEmbarque>()
                .HasMany(e => e.agente_carga)
                .WithRequired(e => e.SelderixImpoDadosEmbarque);

            modelBuilder.Entity<SelderixImpoDadosEmbarque>()
                .HasMany(e => e.agente_resp)
                .WithRequired(e => e.SelderixImpoDadosEmbarque);

            modelBuilder.Entity<SelderixImpoDadosEmbarque>()
                .HasMany(e => e.embalaje)
                .WithRequired(e => e.SelderixImpoDadosEmbarque);

            modelBuilder.Entity<SelderixImpoDadosEmbarque>()
                .HasMany(e => e.flete)
                .WithRequired(e => e.SelderixImpoDadosEmbarque);

            modelBuilder.Entity<SelderixImpoDadosEmbarque>()
                .HasMany(e => e.importador)
                .WithRequired(e => e.SelderixImpoDadosEmbarque);

            modelBuilder.Entity<SelderixImpoDadosEmbarque>()
                .HasMany(e => e.seguro)
                .WithRequired(e => e.SelderixImpoDadosEmbarque);

            modelBuilder.Entity<SelderixImpoDadosEmbarque>()
                .HasMany(e => e.transportista)
                .WithRequired(e => e.SelderixImpoDadosEmbarque);

            // Under an aduana row the tree splits into documento_origem, which has no children
            // configured, and lineas_documento, which continues down to articulos.
            modelBuilder.Entity<SelderixImpoDadosEmbarqueAduana>()
                .HasMany(e => e.documento_origem)
                .WithRequired(e => e.SelderixImpoDadosEmbarqueAduana);

            modelBuilder.Entity<SelderixImpoDadosEmbarqueAduana>()
                .HasMany(e => e.lineas_documento)
                .WithRequired(e => e.SelderixImpoDadosEmbarqueAduana);

            // usado_linea is fixed length, so its values come back padded to the column width, as
            // with the fixed-length export columns.
            modelBuilder.Entity<SelderixImpoDadosEmbarqueAduanaLineasDocumento>()
                .Property(e => e.usado_linea)
                .IsFixedLength();

            // The foreign key property is SelderixImpoDadosEmbarqueAduanaLineaDocumentoId, with
            // Linea where the class name has Lineas. Code that sets it directly must use that
            // exact name.
            modelBuilder.Entity<SelderixImpoDadosEmbarqueAduanaLineasDocumento>()
                .HasMany(e => e.articulos)
                .WithRequired(e => e.SelderixImpoDadosEmbarqueAduanaLineasDocumento)
                .HasForeignKey(e => e.SelderixImpoDadosEmbarqueAduanaLineaDocumentoId);

            // This and the next two material properties are fixed length and read back padded with
            // spaces.
            modelBuilder.Entity<SelderixImpoDadosEmbarqueAduanaLineasDocumentoMaterial>()
                .Property(e => e.articulo_derechos_especifico)
                .IsFixedLength();

            modelBuilder.Entity<SelderixImpoDadosEmbarqueAduanaLineasDocumentoMaterial>()
                .Property(e => e.articulo_impuestos_combustibles)
                .IsFixedLength();

            modelBuilder.Entity<SelderixImpoDadosEmbarqueAduanaLineasDocumentoMaterial>()
                .Property(e => e.articulo_Impuestos_veiculos)
                .IsFixedLength();

            // The foreign key column of this relation comes from convention, while
            // descripcion_adicional below names
            // SelderixImpoDadosEmbarqueAduanaLineaDocumentoMaterialId explicitly.
            modelBuilder.Entity<SelderixImpoDadosEmbarqueAduanaLineasDocumentoMaterial>()
                .HasMany(e => e.SelderixImpoDadosEmbarqueAduanaLineasDocumentoMaterialDatosAdicionales)
                .WithRequired(e => e.SelderixImpoDadosEmbarqueAduanaLineasDocumentoMaterial);

            modelBuilder.Entity<SelderixImpoDadosEmbarqueAduanaLineasDocumentoMaterial>()
                .HasMany(e => e.descripcion_adicional)
                .WithRequired(e => e.SelderixImpoDadosEmbarqueAduanaLineasDocumentoMaterial)
                .HasForeignKey(e => e.SelderixImpoDadosEmbarqueAduanaLineaDocumentoMaterialId);

            // valor_flete rows hang from a flete row, so a delete of a SelderixImpoDadosEmbarque
            // row reaches them through two required relations.
            modelBuilder.Entity<SelderixImpoDadosEmbarqueFlete>()
                .HasMany(e => e.valor_flete)
                .WithRequired(e => e.SelderixImpoDadosEmbarqueFlete);

            // With precision (18, 6), the value keeps 12 digits before the decimal point and 6
            // after. This differs from the (19, 5) used for ItemZaltano.Preciounitario.
            modelBuilder.Entity<ArticuloSelderix>()
                .Property(e => e.PrecioUnitario)
                .HasPrecision(18, 6);

            // The CaratulaZaltano settings switch between varchar strings and decimals at (19, 4).
            // None of them configures a relation.
            modelBuilder.Entity<CaratulaZaltano>()
                .Property(e => e.idvendedor)
                .IsUnicode(false);

            // (19, 4) keeps 15 digits before the decimal point and 4 after, so the largest value
            // is 999999999999999.9999 and an amount such as 100.12345 keeps only four decimals.
            // fletedivisas, segurodivisas, seguroporcentaje, valoraprorratear, ajusteincluir and
            // ajustededucir below share this scale.
            modelBuilder.Entity<CaratulaZaltano>()
                .Property(e => e.fobdivisas)
                .HasPrecision(19, 4);

            modelBuilder.Entity<CaratulaZaltano>()
                .Property(e => e.fletedivisas)
                .HasPrecision(19, 4);

            modelBuilder.Entity<CaratulaZaltano>()
                .Property(e => e.segurodivisas)
                .HasPrecision(19, 4);

            modelBuilder.Entity<CaratulaZaltano>()
                .Property(e => e.seguroporcentaje)
                .HasPrecision(19, 4);

            modelBuilder.Entity<CaratulaZaltano>()
                .Property(e => e.valoraprorratear)
                .HasPrecision(19, 4);

            modelBuilder.Entity<CaratulaZaltano>()
                .Property(e => e.ajusteincluir)
                .HasPrecision(19, 4);

            modelBuilder.Entity<CaratulaZaltano>()
                .Property(e => e.ajustededucir)
                .HasPrecision(19, 4);

            modelBuilder.Entity<CaratulaZaltano>()
                .Property(e => e.motivodestsuspensiva)
                .IsUnicode(false);

            modelBuilder.Entity<CaratulaZaltano>()
                .Property(e => e.autorizdestsuspensiva)
                .IsUnicode(false);

            // factorconver is also kept to four decimals, so a factor of 0.123456 is stored with
            // only its first four. Results computed from the stored value can differ from results
            // computed from the full factor.
            modelBuilder.Entity<CaratulaZaltano>()
                .Property(e => e.factorconver)
                .HasPrecision(19, 4);

            modelBuilder.Entity<CaratulaZaltano>()
                .Property(e => e.ONCCAAcuerdo)
                .IsUnicode(false);

            modelBuilder.Entity<CaratulaZaltano>()
                .Property(e => e.ONCCAElaborador)
                .IsUnicode(false);

            modelBuilder.Entity<CaratulaZaltano>()
                .Property(e => e.ONCCAEspecie)
                .IsUnicode(false);

            modelBuilder.Entity<CaratulaZaltano>()
                .Property(e => e.ONCCAFaneador)
                .IsUnicode(false);

            modelBuilder.Entity<CaratulaZaltano>()
                .Property(e => e.ONCCAMatadero)
                .IsUnicode(false);

            modelBuilder.Entity<CaratulaZaltano>()
                .Property(e => e.ONCCAMeccoorgbio)
                .IsUnicode(false);

            modelBuilder.Entity<CaratulaZaltano>()
                .Property(e => e.ONCCARes3106)
                .IsUnicode(false);

            modelBuilder.Entity<CaratulaZaltano>()
                .Property(e => e.ONCCASisPro)
                .IsUnicode(false);

            modelBuilder.Entity<CaratulaZaltano>()
                .Property(e => e.ONCCACategoria)
                .IsUnicode(false);

            modelBuilder.Entity<CaratulaZaltano>()
                .Property(e => e.ONCCACortes)
                .IsUnicode(false);

            modelBuilder.Entity<CaratulaZaltano>()
                .Property(e => e.ONCCAHabilitado)
                .IsUnicode(false);

            modelBuilder.Entity<CaratulaZaltano>()
                .Property(e => e.OpcionesIVa)
                .IsUnicode(false);

            modelBuilder.Entity<CaratulaZaltano>()
                .Property(e => e.OpcionesGanancias)
                .IsUnicode(false);

            modelBuilder.Entity<CaratulaZaltano>()
                .Property(e => e.DATOCOMPRADOR)
                .IsUnicode(false);

            modelBuilder.Entity<CaratulaZaltano>()
                .Property(e => e.NROTRANSINTER)
                .IsUnicode(false);

            modelBuilder.Entity<CaratulaZaltano>()
                .Property(e => e.identificador_externo)
                .IsUnicode(false);

            modelBuilder.Entity<CaratulaZaltano>()
                .Property(e => e.CUITTRANSPORT)
                .IsUnicode(false);

            modelBuilder.Entity<CaratulaZaltano>()
                .Property(e => e.DJAI_FECHA_GIRO_DIV)
                .IsUnicode(false);

            modelBuilder.Entity<CaratulaZaltano>()
                .Property(e => e.DJAI_OTRO_GIRDIV)
                .IsUnicode(false);

            modelBuilder.Entity<CaratulaZaltano>()
                .Property(e => e.DJAI_PORCEN_GIRO)
                .IsUnicode(false);

            modelBuilder.Entity<CaratulaZaltano>()
                .Property(e => e.DJAI_TERCEROCUIT)
                .IsUnicode(false);

            modelBuilder.Entity<CaratulaZaltano>()
                .Property(e => e.MercaderiaImpresionCaratula)
                .IsUnicode(false);

            modelBuilder.Entity<CaratulaZaltano>()
                .Property(e => e.idpaisfacturacion)
                .IsUnicode(false);

            // sufijoAA is the only Catalogo column configured here.
            modelBuilder.Entity<Catalogo>()
                .Property(e => e.sufijoAA)
                .IsUnicode(false);

            // The ArticuloCatalogo strings listed from here on are varchar, and its other
            // properties keep EF's defaults.
            modelBuilder.Entity<ArticuloCatalogo>()
                .Property(e => e.ONCCACategoria)
                .IsUnicode(false);

            modelBuilder.Entity<ArticuloCatalogo>()
                .Property(e => e.ONCCACortes)
                .IsUnicode(false);

            modelBuilder.Entity<ArticuloCatalogo>()
                .Property(e => e.usuario)
                .IsUnicode(false);

            modelBuilder.Entity<ArticuloCatalogo>()
                .Property(e => e.estado)
                .IsUnicode(false);

            modelBuilder.Entity<ArticuloCatalogo>()
                .Property(e => e.idpaisproc)
                .IsUnicode(false);

            modelBuilder.Entity<ArticuloCatalogo>()
                .Property(e => e.naladisa)
                .IsUnicode(false);

            modelBuilder.Entity<ArticuloCatalogo>()
                .Property(e => e.IDNormasOrigenNCM)
                .IsUnicode(false);

            modelBuilder.Entity<ArticuloCatalogo>()
                .Property(e => e.IDNormasOrigenNALADISA)
                .IsUnicode(false);

            modelBuilder.Entity<ArticuloCatalogo>()
                .Property(e => e.anexoSYDELIA)
                .IsUnicode(false);

            modelBuilder.Entity<ArticuloCatalogo>()
                .Property(e => e.anexoLNAanterior)
                .IsUnicode(false);

            // IdCatalogo is a string property stored as varchar.
            modelBuilder.Entity<SubitemZaltano>()
                .Property(e => e.IdCatalogo)
                .IsUnicode(false);

            // Here Preciounitario is (19, 4), while the same property on ItemZaltano is (19, 5).
            // Copying a value from an item to a subitem can lose the fifth decimal place.
            modelBuilder.Entity<SubitemZaltano>()
                .Property(e => e.Preciounitario)
                .HasPrecision(19, 4);

            // valorderesp uses the same (19, 4) scale as the subitem price above.
            modelBuilder.Entity<SubitemZaltano>()
                .Property(e => e.valorderesp)
                .HasPrecision(19, 4);

            modelBuilder.Entity<SubitemZaltano>()
                .Property(e => e.ITFILLER)
                .IsUnicode(false);

            modelBuilder.Entity<SubitemZaltano>()
                .Property(e => e.codigoean)
                .IsUnicode(false);

            modelBuilder.Entity<SubitemZaltano>()
                .Property(e => e.ONCCACategoria)
                .IsUnicode(false);

            modelBuilder.Entity<SubitemZaltano>()
                .Property(e => e.ONCCACortes)
                .IsUnicode(false);

            modelBuilder.Entity<SubitemZaltano>()
                .Property(e => e.certorig)
                .IsUnicode(false);

            modelBuilder.Entity<SubitemZaltano>()
                .Property(e => e.ctit)
                .IsUnicode(false);

            modelBuilder.Entity<SubitemZaltano>()
                .Property(e => e.tipoitem)
                .IsUnicode(false);

            modelBuilder.Entity<SubitemZaltano>()
                .Property(e => e.idpaisproc)
                .IsUnicode(false);

            modelBuilder.Entity<SubitemZaltano>()
                .Property(e => e.naladisa)
                .IsUnicode(false);

            modelBuilder.Entity<SubitemZaltano>()
                .Property(e => e.factura_nro)
                .IsUnicode(false);

            modelBuilder.Entity<SubitemZaltano>()
                .Property(e => e.itventajas)
                .IsUnicode(false);

            // NROITEM and NROSUBITEM are strings stored as varchar, so ordering by them in a query
            // is text ordering. "10" sorts before "9" unless the values are zero-padded to the
            // same width.
            modelBuilder.Entity<SubitemZaltano>()
                .Property(e => e.NROITEM)
                .IsUnicode(false);

            modelBuilder.Entity<SubitemZaltano>()
                .Property(e => e.NROSUBITEM)
                .IsUnicode(false);

            modelBuilder.Entity<SubitemZaltano>()
                .Property(e => e.CodArtAlternativo)
                .IsUnicode(false);

            modelBuilder.Entity<SubitemZaltano>()
                .Property(e => e.IDNormasOrigenNCM)
                .IsUnicode(false);

            // IDNormasOrigenNCM and IDNormasOrigenNALADISA are varchar both here and on
            // ArticuloCatalogo.
            modelBuilder.Entity<SubitemZaltano>()
                .Property(e => e.IDNormasOrigenNALADISA)
                .IsUnicode(false);
        }
    }
}
