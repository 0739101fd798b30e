/*
 * Defines an Entity Framework 6 schema migration that builds seven tables and can remove them
 * again. Up creates each table with its columns and primary key, and links cfgMunicipios to
 * cfgDepartamentos through a cascading foreign key on an indexed CodigoDepartamento column. Down
 * reverses Up by removing that foreign key and its index before dropping all seven tables.
 */
using System;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
 
namespace Privenex.Despachos.Datos.Migrations
{
    public sealed partial class InitialCreate : DbMigration, IMigrationMetadata
    {
        /// <summary>
        /// Runs when the migration is applied. Columns built with no nullable argument, such as
        /// each c.DateTime() and c.Single(), are created as nullable.
        /// </summary>
        public override void Up()
        {
            // Id is an identity column, so the database assigns its values. IdUsuario is capped at
            // 128 characters, while the other string columns have no maxLength and so have no
            // length limit.
            CreateTable(
                "dbo.Cargos",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        IdUsuario = c.String(maxLength: 128),
                        Cargo = c.String(),
                        Descripcion = c.String(),
                        Observaciones = c.String(),
                        FechaCreacion = c.DateTime(),
                        FechaModificacion = c.DateTime(),
                        IdUsuarioRegistro = c.String(),
                        FechaEliminacion = c.DateTime(),
                        IdUsuarioModificacion = c.String(),
                    })
                .PrimaryKey(t => t.Id);
            
            // The string key and CodigoDepartamento are capped at 128 characters because SQL
            // Server cannot use an unlimited-length string column as a primary key or index it.
            // With cascadeDelete, deleting a cfgDepartamentos row also deletes every municipio row
            // that references it.
            CreateTable(
                "dbo.cfgMunicipios",
                c => new
                    {
                        IdMunicipio = c.String(nullable: false, maxLength: 128),
                        CodigoDepartamento = c.String(nullable: false, maxLength: 128),
                        NombreMunicipio = c.String(),
                        Latitud = c.Single(),
                        Longitud = c.Single(),
                        CodigoMunicipio = c.String(),
                        CompuestoMunicipio = c.String(),
                    })
                .PrimaryKey(t => t.IdMunicipio)
                .ForeignKey("dbo.cfgDepartamentos", t => t.CodigoDepartamento, cascadeDelete: true)
                .Index(t => t.CodigoDepartamento);
            
            // cfgDepartamentos is the parent side of the foreign key declared on cfgMunicipios.
            // NombreDepartamento is required and limited to 128 characters. The other text columns
            // are optional and unbounded.
            CreateTable(
                "dbo.cfgDepartamentos",
                c => new
                    {
                        IdDepartamento = c.String(nullable: false, maxLength: 128),
                        NombreDepartamento = c.String(nullable: false, maxLength: 128),
                        CodigoDepartamento = c.String(),
                        CompuestoDepartamento = c.String(),
                        IdUsuario = c.String(),
                    })
                .PrimaryKey(t => t.IdDepartamento);
            
            // TipoVehiculoId is a plain unbounded string with no foreign key or index, so the
            // database does not check it against TipoVehiculos.
            CreateTable(
                "dbo.Vehiculos",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        IdUsuario = c.String(maxLength: 128),
                        Matricula = c.String(),
                        Modelo = c.String(),
                        TipoVehiculoId = c.String(),
                        FechaSoat = c.DateTime(),
                        FechaTecnomecania = c.DateTime(),
                        FechaProximoCambioAceite = c.DateTime(),
                        FechaProximoCambioExtractores = c.DateTime(),
                        FechaProximoTanqueGas = c.DateTime(),
                        FechaProximoRevisionDireccion = c.DateTime(),
                        FechaProximoRevisionFrenos = c.DateTime(),
                        IdUsuarioRegistro = c.String(),
                        FechaProximaRevisionReglaje = c.DateTime(),
                        FechaProximaRevisionAlineacion = c.DateTime(),
                        FechaCrea = c.DateTime(),
                        FechaModifica = c.DateTime(),
                    })
                .PrimaryKey(t => t.Id);
            
            // ValorMinimo and ValorMaximo are the only non-nullable columns here besides the key,
            // so every insert must supply both. Nothing in the schema requires the minimum to be
            // below the maximum.
            CreateTable(
                "dbo.TipoEstadosVehiculos",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        IdUsuario = c.String(maxLength: 128),
                        TipoEstadoVehiculo = c.String(),
                        ValorMinimo = c.Double(nullable: false),
                        ValorMaximo = c.Double(nullable: false),
                        Descripcion = c.String(),
                        IdUsuarioRegistro = c.String(),
                    })
                .PrimaryKey(t => t.Id);
            
            // Its key is an identity integer that the database generates. Its text columns are
            // optional.
            CreateTable(
                "dbo.TipoEstadosDespachos",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        IdUsuario = c.String(maxLength: 128),
                        TipoEstadoDespacho = c.String(),
                        Descripcion = c.String(),
                        IdUsuarioRegistro = c.String(),
                    })
                .PrimaryKey(t => t.Id);
            
            // Unlike most tables here, the key is a caller-supplied string of up to 128 characters
            // rather than an identity number, and TipoVehiculo is required.
            CreateTable(
                "dbo.TipoVehiculos",
                c => new
                    {
                        Id = c.String(nullable: false, maxLength: 128),
                        TipoVehiculo = c.String(nullable: false, maxLength: 128),
                        Capacidad = c.Single(),
                        Descripcion = c.String(),
                        IdUsuario = c.String(),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        /// <summary>
        /// Runs when the migration is rolled back and removes everything Up created.
        /// </summary>
        public override void Down()
        {
            // The foreign key is removed first because SQL Server refuses to drop cfgDepartamentos
            // while a constraint still references it.
            DropForeignKey("dbo.cfgMunicipios", "CodigoDepartamento", "dbo.cfgDepartamentos");
            DropIndex("dbo.cfgMunicipios", new[] { "CodigoDepartamento" });
            // After the constraint and index are gone, the remaining tables have no dependencies
            // on one another, so they can be dropped in any order.
            DropTable("dbo.TipoVehiculos");
            DropTable("dbo.Vehiculos");
            DropTable("dbo.TipoEstadosVehiculos");
            DropTable("dbo.TipoEstadosDespachos");
            DropTable("dbo.cfgDepartamentos");
            DropTable("dbo.cfgMunicipios");
            DropTable("dbo.Cargos");
        }
    }
}
