/*
 * Builds and tears down the whole relational schema of the dispatch data store as an Entity
 * Framework 6 Code First migration. Up creates 21 tables with their primary keys, 28 foreign keys
 * and one index per foreign-key column. Down removes the same 28 constraints, then the 28 indexes,
 * then the tables in exact reverse creation order. The migrator identifies this migration through
 * the IMigrationMetadata members on the same class, which return its Id, a null Source and a
 * Target model read from the resource named Target. Neither method holds state; each only queues
 * schema operations that the migrator later turns into SQL.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate1 : DbMigration
    {
        /// <summary>
        /// Each CreateTable call maps the anonymous type's properties to columns. Property names
        /// become column names, nullable:false gives NOT NULL, and maxLength sizes the column; a
        /// string without maxLength stays unbounded. PrimaryKey, ForeignKey and Index chained on
        /// the result add further operations for that table. Several foreign keys name tables
        /// declared further down, such as Marcas pointing at Lineas, so the order of the calls here
        /// is not the order of the references.
        /// </summary>
        public override void Up()
        {
            // Codigo is an int identity, so the database assigns it. Despachos and Rutas refer to
            // it through required int columns with cascade delete, so removing a row here also
            // deletes the dispatches and routes that use it. The whole delete fails if any of
            // those routes still has rows in RutaPreciosCargas, whose key to Rutas does not
            // cascade.
            CreateTable(
                "dbo.TiposCarga",
                c => new
                    {
                        Codigo = c.Int(nullable: false, identity: true),
                        Nombre = c.String(),
                    })
                .PrimaryKey(t => t.Codigo);
            
            // The brand name is itself the primary key, capped at 128 characters so it can be
            // indexed and referenced; Vehiculos.MarcaNombre carries the same length for the same
            // reason. LineasLineaId is nullable, so a brand may have no line, and it references
            // Lineas, which is created below.
            CreateTable(
                "dbo.Marcas",
                c => new
                    {
                        Nombre = c.String(nullable: false, maxLength: 128),
                        Descripcion = c.String(),
                        LineasLineaId = c.String(maxLength: 128),
                    })
                .PrimaryKey(t => t.Nombre)
                .ForeignKey("dbo.Lineas", t => t.LineasLineaId)
                .Index(t => t.LineasLineaId);
            
            // Referenced from both Marcas and Vehiculos through separate optional keys; nothing in
            // the schema forces a vehicle's line to equal its brand's line.
            CreateTable(
                "dbo.Lineas",
                c => new
                    {
                        LineaId = c.String(nullable: false, maxLength: 128),
                        Nombre = c.String(),
                        Descripcion = c.String(),
                    })
                .PrimaryKey(t => t.LineaId);
            
            // Stands alone: no foreign key in this migration points to it or out of it, so its
            // rows are linked to nothing at the database level.
            CreateTable(
                "dbo.ConceptoCompras",
                c => new
                    {
                        ConceptoCompraId = c.String(nullable: false, maxLength: 128),
                        Nombre = c.String(),
                        Descripcion = c.String(),
                    })
                .PrimaryKey(t => t.ConceptoCompraId);
            
            // VehiculoId and ProveedorId are both nullable strings with no cascade. A purchase may
            // therefore lack either one, and a vehicle or supplier that still has purchases cannot
            // be deleted until these rows are cleared or re-pointed. Fecha and ValorTotal are
            // required, and ValorTotal is stored as a floating-point double.
            CreateTable(
                "dbo.Compras",
                c => new
                    {
                        CompraId = c.String(nullable: false, maxLength: 128),
                        Nombre = c.String(),
                        Descripcion = c.String(),
                        Fecha = c.DateTime(nullable: false),
                        ValorTotal = c.Double(nullable: false),
                        VehiculoId = c.String(maxLength: 128),
                        ProveedorId = c.String(maxLength: 128),
                    })
                .PrimaryKey(t => t.CompraId)
                .ForeignKey("dbo.Vehiculos", t => t.VehiculoId)
                .ForeignKey("dbo.Proveedores", t => t.ProveedorId)
                .Index(t => t.VehiculoId)
                .Index(t => t.ProveedorId);
            
            // Only TipoVehiculoCodigo is a required reference, and it cascades. Deleting a vehicle
            // type deletes its vehicles, and that delete fails if any of them is still referenced
            // from Compras or Despachos, which do not cascade. The color, brand and line keys are
            // optional. EstadoVehiculo and Referencia are sized to 128 characters but carry no
            // constraint.
            CreateTable(
                "dbo.Vehiculos",
                c => new
                    {
                        VehiculoId = c.String(nullable: false, maxLength: 128),
                        AgenciaCotizacion = c.String(),
                        DescripcionImportacion = c.String(),
                        EstadoVehiculo = c.String(maxLength: 128),
                        TipoVehiculoCodigo = c.Int(nullable: false),
                        ColorNombre = c.String(maxLength: 128),
                        Importado = c.Boolean(nullable: false),
                        ModeloPlan = c.Int(nullable: false),
                        ModeloRegistro = c.Int(nullable: false),
                        PrecioLista = c.Double(nullable: false),
                        PrecioOferta = c.Double(nullable: false),
                        PrecioRegistrado = c.Double(nullable: false),
                        Referencia = c.String(maxLength: 128),
                        Serie = c.String(),
                        MarcaNombre = c.String(maxLength: 128),
                        LineaId = c.String(maxLength: 128),
                    })
                .PrimaryKey(t => t.VehiculoId)
                .ForeignKey("dbo.TiposVehiculo", t => t.TipoVehiculoCodigo, cascadeDelete: true)
                .ForeignKey("dbo.Colores", t => t.ColorNombre)
                .ForeignKey("dbo.Marcas", t => t.MarcaNombre)
                .ForeignKey("dbo.Lineas", t => t.LineaId)
                .Index(t => t.TipoVehiculoCodigo)
                .Index(t => t.ColorNombre)
                .Index(t => t.MarcaNombre)
                .Index(t => t.LineaId);
            
            // Identity int key, like TiposCarga. Three tables point here with cascade delete
            // (Vehiculos, RutaFletes and Rutas), so one delete here can remove rows in all three.
            CreateTable(
                "dbo.TiposVehiculo",
                c => new
                    {
                        Codigo = c.Int(nullable: false, identity: true),
                        Nombre = c.String(),
                    })
                .PrimaryKey(t => t.Codigo);
            
            // Suppliers are keyed by a string of up to 128 characters, and only Compras refers to
            // them.
            CreateTable(
                "dbo.Proveedores",
                c => new
                    {
                        ProveedorId = c.String(nullable: false, maxLength: 128),
                        Nombre = c.String(),
                        Descripcion = c.String(),
                    })
                .PrimaryKey(t => t.ProveedorId);
            
            // Origin and destination both reference Ciudades, which takes two distinct constraints
            // and two indexes on the same target table. All four dates are NOT NULL, so every row
            // must hold the planned and the actual start and end values when it is inserted.
            CreateTable(
                "dbo.Correrias",
                c => new
                    {
                        CorreriaId = c.String(nullable: false, maxLength: 128),
                        Nombre = c.String(),
                        Descripcion = c.String(),
                        FechaInicioPlaneada = c.DateTime(nullable: false),
                        FechaFinPlaneada = c.DateTime(nullable: false),
                        FechaInicioReal = c.DateTime(nullable: false),
                        FechaFinReal = c.DateTime(nullable: false),
                        OrigenCiudadCodigo = c.String(maxLength: 128),
                        DestinoCiudadCodigo = c.String(maxLength: 128),
                    })
                .PrimaryKey(t => t.CorreriaId)
                .ForeignKey("dbo.Ciudades", t => t.OrigenCiudadCodigo)
                .ForeignKey("dbo.Ciudades", t => t.DestinoCiudadCodigo)
                .Index(t => t.OrigenCiudadCodigo)
                .Index(t => t.DestinoCiudadCodigo);
            
            // Keyed by the string code. CodigoPostal is a required int, while the department key
            // is optional. Correrias, Despachos and Rutas each reference this table twice, once
            // for origin and once for destination.
            CreateTable(
                "dbo.Ciudades",
                c => new
                    {
                        CodigoDaneCiudad = c.String(nullable: false, maxLength: 128),
                        Nombre = c.String(),
                        Descripcion = c.String(),
                        CodigoPostal = c.Int(nullable: false),
                        DepartamentoCodigoDaneDepartamento = c.String(maxLength: 128),
                    })
                .PrimaryKey(t => t.CodigoDaneCiudad)
                .ForeignKey("dbo.Departamentos", t => t.DepartamentoCodigoDaneDepartamento)
                .Index(t => t.DepartamentoCodigoDaneDepartamento);
            
            // Middle link of the Pais, Departamentos, Ciudades chain. A country cannot be deleted
            // while a department points to it, and a department cannot be deleted while a city
            // does.
            CreateTable(
                "dbo.Departamentos",
                c => new
                    {
                        CodigoDaneDepartamento = c.String(nullable: false, maxLength: 128),
                        Nombre = c.String(),
                        Descripcion = c.String(),
                        PaisCodigoDanePais = c.String(maxLength: 128),
                    })
                .PrimaryKey(t => t.CodigoDaneDepartamento)
                .ForeignKey("dbo.Pais", t => t.PaisCodigoDanePais)
                .Index(t => t.PaisCodigoDanePais);
            
            // Top of the geographic chain; it has no outgoing keys.
            CreateTable(
                "dbo.Pais",
                c => new
                    {
                        CodigoDanePais = c.String(nullable: false, maxLength: 128),
                        Nombre = c.String(),
                        Descripcion = c.String(),
                    })
                .PrimaryKey(t => t.CodigoDanePais);
            
            // The widest table and the hub of the schema, with 11 foreign keys, each given its own
            // index. Four of them point at Clientes and two at Ciudades, each as a separate
            // constraint. TipoCargaCodigo is the only required reference and the only one that
            // cascades; every other reference is a nullable string. All dates, weights and price
            // columns are NOT NULL, so inserts must supply every one of them. PrecioTotal is
            // stored like any other column and is not computed by the schema.
            CreateTable(
                "dbo.Despachos",
                c => new
                    {
                        DespachoId = c.String(nullable: false, maxLength: 128),
                        Nombre = c.String(),
                        Descripcion = c.String(),
                        CorreriaCorreriaId = c.String(maxLength: 128),
                        VehiculoVehiculoId = c.String(maxLength: 128),
                        ClienteRemitenteClienteId = c.String(maxLength: 128),
                        ClienteDestinatarioClienteId = c.String(maxLength: 128),
                        FleteClienteRemitenteId = c.String(maxLength: 128),
                        FleteClienteDestinatarioId = c.String(maxLength: 128),
                        TipoMedidaCodigo = c.String(maxLength: 128),
                        TipoCargaCodigo = c.Int(nullable: false),
                        FechaEnvio = c.DateTime(nullable: false),
                        FechaEntrega = c.DateTime(nullable: false),
                        Anticipo = c.Double(nullable: false),
                        Avaluo = c.Double(nullable: false),
                        KilosPagos = c.Int(nullable: false),
                        KilosReales = c.Int(nullable: false),
                        ManifiestoCarga = c.String(),
                        ManifiestoDescargue = c.String(),
                        MantenimientoId = c.String(maxLength: 128),
                        PreotalVehiculo = c.String(),
                        PrecioIcoterm = c.Double(nullable: false),
                        PrecioIva = c.Double(nullable: false),
                        PrecioManejo = c.Double(nullable: false),
                        PrecioTrasporte = c.Double(nullable: false),
                        PrecioCargue = c.Double(nullable: false),
                        PrecioDescargue = c.Double(nullable: false),
                        PrecioDevolucion = c.Double(nullable: false),
                        PrecioMargen = c.Double(nullable: false),
                        PrecioCostoManejo = c.Double(nullable: false),
                        PrecioTotal = c.Double(nullable: false),
                        PreseguroBase = c.Double(nullable: false),
                        PreseguroAdicA = c.Double(nullable: false),
                        PreseguroAdicB = c.Double(nullable: false),
                        PrealistamientoCargue = c.Double(nullable: false),
                        PrealistamientoDescargue = c.Double(nullable: false),
                        CiudadOrigenCodigo = c.String(maxLength: 128),
                        CiudadDestinoCodigo = c.String(maxLength: 128),
                    })
                .PrimaryKey(t => t.DespachoId)
                .ForeignKey("dbo.Correrias", t => t.CorreriaCorreriaId)
                .ForeignKey("dbo.Vehiculos", t => t.VehiculoVehiculoId)
                .ForeignKey("dbo.Clientes", t => t.ClienteRemitenteClienteId)
                .ForeignKey("dbo.Clientes", t => t.ClienteDestinatarioClienteId)
                .ForeignKey("dbo.Clientes", t => t.FleteClienteRemitenteId)
                .ForeignKey("dbo.Clientes", t => t.FleteClienteDestinatarioId)
                .ForeignKey("dbo.TipoMedidas", t => t.TipoMedidaCodigo)
                .ForeignKey("dbo.TiposCarga", t => t.TipoCargaCodigo, cascadeDelete: true)
                .ForeignKey("dbo.Mantenimientos", t => t.MantenimientoId)
                .ForeignKey("dbo.Ciudades", t => t.CiudadOrigenCodigo)
                .ForeignKey("dbo.Ciudades", t => t.CiudadDestinoCodigo)
                .Index(t => t.CorreriaCorreriaId)
                .Index(t => t.VehiculoVehiculoId)
                .Index(t => t.ClienteRemitenteClienteId)
                .Index(t => t.ClienteDestinatarioClienteId)
                .Index(t => t.FleteClienteRemitenteId)
                .Index(t => t.FleteClienteDestinatarioId)
                .Index(t => t.TipoMedidaCodigo)
                .Index(t => t.TipoCargaCodigo)
                .Index(t => t.MantenimientoId)
                .Index(t => t.CiudadOrigenCodigo)
                .Index(t => t.CiudadDestinoCodigo);
            
            // Target of four separate keys from Despachos; a client still named in any of them
            // cannot be deleted.
            CreateTable(
                "dbo.Clientes",
                c => new
                    {
                        ClienteId = c.String(nullable: false, maxLength: 128),
                        NombreCompleto = c.String(),
                        NombreComercial = c.String(),
                        NombreContacto = c.String(),
                        TelefonoContacto = c.String(),
                        EmailContacto = c.String(),
                        Direccion = c.String(),
                    })
                .PrimaryKey(t => t.ClienteId);
            
            // Measure types are keyed by a string code, unlike the int identity codes of
            // TiposCarga and TiposVehiculo, and Despachos.TipoMedidaCodigo is sized to match.
            CreateTable(
                "dbo.TipoMedidas",
                c => new
                    {
                        Codigo = c.String(nullable: false, maxLength: 128),
                        Nombre = c.String(),
                        Descripcion = c.String(),
                    })
                .PrimaryKey(t => t.Codigo);
            
            // Kilometraje is stored as unbounded text, not as a number. Despachos points here
            // through an optional key.
            CreateTable(
                "dbo.Mantenimientos",
                c => new
                    {
                        MantenimientoId = c.String(nullable: false, maxLength: 128),
                        Kilometraje = c.String(),
                        Nombre = c.String(),
                        Descripcion = c.String(),
                        FechaInicio = c.DateTime(nullable: false),
                        FechaFin = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.MantenimientoId);
            
            // The color name is the key, as with Marcas, and Vehiculos.ColorNombre references it.
            CreateTable(
                "dbo.Colores",
                c => new
                    {
                        Nombre = c.String(nullable: false, maxLength: 128),
                        Descripcion = c.String(),
                    })
                .PrimaryKey(t => t.Nombre);
            
            // Like ConceptoCompras, this table has no foreign keys in either direction.
            CreateTable(
                "dbo.RutaDespachos",
                c => new
                    {
                        RutaDespachoId = c.String(nullable: false, maxLength: 128),
                        Nombre = c.String(),
                        Descripcion = c.String(),
                    })
                .PrimaryKey(t => t.RutaDespachoId);
            
            // Its only reference is a required, cascading int key to TiposVehiculo, so deleting a
            // vehicle type deletes these rows too.
            CreateTable(
                "dbo.RutaFletes",
                c => new
                    {
                        RutaFleteId = c.String(nullable: false, maxLength: 128),
                        Nombre = c.String(),
                        Descripcion = c.String(),
                        TipoVehiculoCodigo = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.RutaFleteId)
                .ForeignKey("dbo.TiposVehiculo", t => t.TipoVehiculoCodigo, cascadeDelete: true)
                .Index(t => t.TipoVehiculoCodigo);
            
            // Has two required cascading keys, to TiposCarga and TiposVehiculo, and two optional
            // keys to Ciudades for origin and destination. Distancia is a double and
            // TiempoEstimado an int, and the migration sets no unit for either.
            CreateTable(
                "dbo.Rutas",
                c => new
                    {
                        RutaId = c.String(nullable: false, maxLength: 128),
                        Nombre = c.String(),
                        Descripcion = c.String(),
                        Distancia = c.Double(nullable: false),
                        TiempoEstimado = c.Int(nullable: false),
                        TipoCargaCodigo = c.Int(nullable: false),
                        OrigenCiudadCodigo = c.String(maxLength: 128),
                        DestinoCiudadCodigo = c.String(maxLength: 128),
                        TipoVehiculoCodigo = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.RutaId)
                .ForeignKey("dbo.TiposCarga", t => t.TipoCargaCodigo, cascadeDelete: true)
                .ForeignKey("dbo.Ciudades", t => t.OrigenCiudadCodigo)
                .ForeignKey("dbo.Ciudades", t => t.DestinoCiudadCodigo)
                .ForeignKey("dbo.TiposVehiculo", t => t.TipoVehiculoCodigo, cascadeDelete: true)
                .Index(t => t.TipoCargaCodigo)
                .Index(t => t.OrigenCiudadCodigo)
                .Index(t => t.DestinoCiudadCodigo)
                .Index(t => t.TipoVehiculoCodigo);
            
            // Price rows hang off Rutas through an optional key without cascade. A route with
            // prices therefore cannot be deleted, directly or by cascade from its cargo or vehicle
            // type, until these rows are gone. TipoOperacion and Moneda are plain ints with no
            // referenced table, and FechaInicio and FechaFin are both required.
            CreateTable(
                "dbo.RutaPreciosCargas",
                c => new
                    {
                        RutaPreciosCargaId = c.String(nullable: false, maxLength: 128),
                        TipoOperacion = c.Int(nullable: false),
                        CantidadCarga = c.Int(nullable: false),
                        ValorTransporte = c.Double(nullable: false),
                        RendimientoBase = c.Int(nullable: false),
                        RendimientoAdicional = c.Int(nullable: false),
                        ValorManejo = c.Double(nullable: false),
                        Moneda = c.Int(nullable: false),
                        FechaInicio = c.DateTime(nullable: false),
                        FechaFin = c.DateTime(nullable: false),
                        RutaId = c.String(maxLength: 128),
                    })
                .PrimaryKey(t => t.RutaPreciosCargaId)
                .ForeignKey("dbo.Rutas", t => t.RutaId)
                .Index(t => t.RutaId);
            
        }
        
        /// <summary>
        /// Undoes Up in three passes, and the pass order matters. A table cannot be dropped while a
        /// foreign key elsewhere still references it, so all 28 constraints go first, then the 28
        /// indexes, then the 21 tables.
        /// </summary>
        public override void Down()
        {
            // Each DropForeignKey names the dependent table, its column and the referenced table,
            // matching one ForeignKey call in Up. EF derives the default constraint name from
            // these, so a key changed in Up must change here as well.
            DropForeignKey("dbo.RutaPreciosCargas", "RutaId", "dbo.Rutas");
            DropForeignKey("dbo.RutaFletes", "TipoVehiculoCodigo", "dbo.TiposVehiculo");
            DropForeignKey("dbo.Rutas", "TipoVehiculoCodigo", "dbo.TiposVehiculo");
            DropForeignKey("dbo.Rutas", "DestinoCiudadCodigo", "dbo.Ciudades");
            DropForeignKey("dbo.Rutas", "OrigenCiudadCodigo", "dbo.Ciudades");
            DropForeignKey("dbo.Rutas", "TipoCargaCodigo", "dbo.TiposCarga");
            DropForeignKey("dbo.Despachos", "CiudadDestinoCodigo", "dbo.Ciudades");
            DropForeignKey("dbo.Despachos", "CiudadOrigenCodigo", "dbo.Ciudades");
            DropForeignKey("dbo.Despachos", "MantenimientoId", "dbo.Mantenimientos");
            DropForeignKey("dbo.Despachos", "TipoCargaCodigo", "dbo.TiposCarga");
            DropForeignKey("dbo.Despachos", "TipoMedidaCodigo", "dbo.TipoMedidas");
            DropForeignKey("dbo.Despachos", "FleteClienteDestinatarioId", "dbo.Clientes");
            DropForeignKey("dbo.Despachos", "FleteClienteRemitenteId", "dbo.Clientes");
            DropForeignKey("dbo.Despachos", "ClienteDestinatarioClienteId", "dbo.Clientes");
            DropForeignKey("dbo.Despachos", "ClienteRemitenteClienteId", "dbo.Clientes");
            DropForeignKey("dbo.Despachos", "VehiculoVehiculoId", "dbo.Vehiculos");
            DropForeignKey("dbo.Despachos", "CorreriaCorreriaId", "dbo.Correrias");
            DropForeignKey("dbo.Correrias", "DestinoCiudadCodigo", "dbo.Ciudades");
            DropForeignKey("dbo.Correrias", "OrigenCiudadCodigo", "dbo.Ciudades");
            DropForeignKey("dbo.Ciudades", "DepartamentoCodigoDaneDepartamento", "dbo.Departamentos");
            DropForeignKey("dbo.Departamentos", "PaisCodigoDanePais", "dbo.Pais");
            DropForeignKey("dbo.Compras", "ProveedorId", "dbo.Proveedores");
            DropForeignKey("dbo.Vehiculos", "LineaId", "dbo.Lineas");
            DropForeignKey("dbo.Vehiculos", "MarcaNombre", "dbo.Marcas");
            DropForeignKey("dbo.Vehiculos", "ColorNombre", "dbo.Colores");
            DropForeignKey("dbo.Vehiculos", "TipoVehiculoCodigo", "dbo.TiposVehiculo");
            DropForeignKey("dbo.Compras", "VehiculoId", "dbo.Vehiculos");
            // Last constraint of the first pass; once it is gone, no table in this schema
            // references another. Within this pass the order is free, since dropping one
            // constraint never depends on another.
            DropForeignKey("dbo.Marcas", "LineasLineaId", "dbo.Lineas");
            // Indexes are dropped by table and column list, which resolves to the default IX_ name
            // that Index gave them in Up.
            DropIndex("dbo.RutaPreciosCargas", new[] { "RutaId" });
            DropIndex("dbo.Rutas", new[] { "TipoVehiculoCodigo" });
            DropIndex("dbo.Rutas", new[] { "DestinoCiudadCodigo" });
            DropIndex("dbo.Rutas", new[] { "OrigenCiudadCodigo" });
            DropIndex("dbo.Rutas", new[] { "TipoCargaCodigo" });
            DropIndex("dbo.RutaFletes", new[] { "TipoVehiculoCodigo" });
            DropIndex("dbo.Despachos", new[] { "CiudadDestinoCodigo" });
            DropIndex("dbo.Despachos", new[] { "CiudadOrigenCodigo" });
            DropIndex("dbo.Despachos", new[] { "MantenimientoId" });
            DropIndex("dbo.Despachos", new[] { "TipoCargaCodigo" });
            DropIndex("dbo.Despachos", new[] { "TipoMedidaCodigo" });
            DropIndex("dbo.Despachos", new[] { "FleteClienteDestinatarioId" });
            DropIndex("dbo.Despachos", new[] { "FleteClienteRemitenteId" });
            DropIndex("dbo.Despachos", new[] { "ClienteDestinatarioClienteId" });
            DropIndex("dbo.Despachos", new[] { "ClienteRemitenteClienteId" });
            DropIndex("dbo.Despachos", new[] { "VehiculoVehiculoId" });
            DropIndex("dbo.Despachos", new[] { "CorreriaCorreriaId" });
            DropIndex("dbo.Departamentos", new[] { "PaisCodigoDanePais" });
            DropIndex("dbo.Ciudades", new[] { "DepartamentoCodigoDaneDepartamento" });
            DropIndex("dbo.Correrias", new[] { "DestinoCiudadCodigo" });
            DropIndex("dbo.Correrias", new[] { "OrigenCiudadCodigo" });
            DropIndex("dbo.Vehiculos", new[] { "LineaId" });
            DropIndex("dbo.Vehiculos", new[] { "MarcaNombre" });
            DropIndex("dbo.Vehiculos", new[] { "ColorNombre" });
            DropIndex("dbo.Vehiculos", new[] { "TipoVehiculoCodigo" });
            DropIndex("dbo.Compras", new[] { "ProveedorId" });
            DropIndex("dbo.Compras", new[] { "VehiculoId" });
            DropIndex("dbo.Marcas", new[] { "LineasLineaId" });
            // Tables go in the exact reverse of their creation order in Up. With every constraint
            // already removed, no drop here is blocked by a reference.
            DropTable("dbo.RutaPreciosCargas");
            DropTable("dbo.Rutas");
            DropTable("dbo.RutaFletes");
            DropTable("dbo.RutaDespachos");
            DropTable("dbo.Colores");
            DropTable("dbo.Mantenimientos");
            DropTable("dbo.TipoMedidas");
            DropTable("dbo.Clientes");
            // Despachos is dropped only after Clientes, TipoMedidas and Mantenimientos above,
            // which works here only because its 11 keys were removed in the first pass.
            DropTable("dbo.Despachos");
            DropTable("dbo.Pais");
            DropTable("dbo.Departamentos");
            DropTable("dbo.Ciudades");
            DropTable("dbo.Correrias");
            DropTable("dbo.Proveedores");
            DropTable("dbo.TiposVehiculo");
            DropTable("dbo.Vehiculos");
            DropTable("dbo.Compras");
            DropTable("dbo.ConceptoCompras");
            DropTable("dbo.Lineas");
            DropTable("dbo.Marcas");
            DropTable("dbo.TiposCarga");
        }
    }
}
