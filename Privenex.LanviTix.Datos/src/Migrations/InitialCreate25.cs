/*
 * Defines one Entity Framework 6 migration that adds the tables for actions, window types, windows
 * with their buttons and options, window profiles, per-user profile settings, responses and action
 * history. Up creates each table with an identity or composite primary key, then chains its
 * foreign keys and single-column indexes onto it. Down removes the same objects in a fixed order:
 * first the foreign keys, then the indexes, then the tables. The migration id and target model
 * come from the designer part of the same partial class, which the migrations runner reads
 * together with these two methods.
 */
namespace Privenex.LanviTix.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate25 : DbMigration
    {
        /// <summary>
        /// Every foreign key column gets its own index through Index. The nullable key columns
        /// BotonVentanaRensatixID, OpcionVentanaRensatixID and HistorialAcciones_ID make those
        /// links optional. The non-null ones need a matching parent row when a row is inserted.
        /// </summary>
        public override void Up()
        {
            // Deleting an Accion also deletes its history rows. That delete is refused while any
            // response still points to one of those history rows through HistorialAcciones_ID,
            // because that key does not cascade.
            CreateTable(
                "dbo.Accion",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Nombre = c.String(),
                    })
                .PrimaryKey(t => t.ID);
            
            // A button must belong to exactly one window: VentanaRensatixID is non-null, and
            // deleting the window deletes its buttons. The index on VentanaRensatixID serves
            // lookups of a window's buttons and the cascading delete.
            CreateTable(
                "dbo.BotonVentanaRensatix",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Nombre = c.String(),
                        VentanaRensatixID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ID)
                .ForeignKey("dbo.VentanaRensatix", t => t.VentanaRensatixID, cascadeDelete: true)
                .Index(t => t.VentanaRensatixID);
            
            // Every window needs a type. Deleting one TipoVentanaRensatix row deletes all of its
            // windows. Through their own cascading keys, it then deletes those windows' buttons,
            // options and responses.
            CreateTable(
                "dbo.VentanaRensatix",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Nombre = c.String(),
                        Descripcion = c.String(),
                        TipoVentanaRensatixID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ID)
                .ForeignKey("dbo.TipoVentanaRensatix", t => t.TipoVentanaRensatixID, cascadeDelete: true)
                .Index(t => t.TipoVentanaRensatixID);
            
            // Same shape and delete rule as the button table: each option has one required window
            // and is removed with it.
            CreateTable(
                "dbo.OpcionVentanaRensatix",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Nombre = c.String(),
                        VentanaRensatixID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ID)
                .ForeignKey("dbo.VentanaRensatix", t => t.VentanaRensatixID, cascadeDelete: true)
                .Index(t => t.VentanaRensatixID);
            
            // Only VentanaRensatixID cascades here. The keys to button, option and profile do not, so
            // deleting one of those is refused while a response still points to it. A second
            // cascade path from VentanaRensatix through BotonVentanaRensatix or OpcionVentanaRensatix would
            // also be rejected by SQL Server as multiple cascade paths.
            CreateTable(
                "dbo.RespuestaVentanaRensatix",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Nombre = c.String(),
                        BotonVentanaRensatixID = c.Int(),
                        PerfilVentanasRensatixID = c.Int(nullable: false),
                        OpcionVentanaRensatixID = c.Int(),
                        MostrarDialogWindow = c.Int(),
                        VentanaRensatixID = c.Int(nullable: false),
                        HistorialAcciones_ID = c.Int(),
                    })
                .PrimaryKey(t => t.ID)
                .ForeignKey("dbo.BotonVentanaRensatix", t => t.BotonVentanaRensatixID)
                .ForeignKey("dbo.OpcionVentanaRensatix", t => t.OpcionVentanaRensatixID)
                .ForeignKey("dbo.PerfilVentanasRensatix", t => t.PerfilVentanasRensatixID)
                .ForeignKey("dbo.VentanaRensatix", t => t.VentanaRensatixID, cascadeDelete: true)
                .ForeignKey("dbo.HistorialAcciones", t => t.HistorialAcciones_ID)
                .Index(t => t.PerfilVentanasRensatixID)
                .Index(t => t.VentanaRensatixID)
                .Index(t => t.OpcionVentanaRensatixID)
                .Index(t => t.BotonVentanaRensatixID)
                .Index(t => t.HistorialAcciones_ID);
            
            // PathGeneracionPlano is a required date-time column and PathEjecucionesAutomatizador
            // an optional one. DuracionSegundos is a required integer. Both responses and per-user
            // settings rows reference this table.
            CreateTable(
                "dbo.PerfilVentanasRensatix",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Nombre = c.String(),
                        PathGeneracionPlano = c.DateTime(nullable: false),
                        PathEjecucionesAutomatizador = c.DateTime(),
                        DuracionSegundos = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ID);
            
            // The composite primary key (PerfilVentanasRensatixID, UserId) allows at most one
            // settings row per user and profile, so inserting the same pair twice fails. UserId
            // and UltimaVentanaRensatix are plain integers with no foreign key here, so the
            // database does not check them against any table. Deleting a profile deletes its user
            // rows.
            CreateTable(
                "dbo.UsuarioPerfilVentanasRensatix",
                c => new
                    {
                        PerfilVentanasRensatixID = c.Int(nullable: false),
                        UserId = c.Int(nullable: false),
                        ValidacionesFinTest = c.Boolean(nullable: false),
                        NrosAleatorios = c.Boolean(nullable: false),
                        NrosDefault = c.Boolean(nullable: false),
                        JustificarToFecha = c.Boolean(nullable: false),
                        UltimaVentanaRensatix = c.Int(nullable: false),
                        UltimaUltimaFecha = c.DateTime(),
                    })
                .PrimaryKey(t => new { t.PerfilVentanasRensatixID, t.UserId })
                .ForeignKey("dbo.PerfilVentanasRensatix", t => t.PerfilVentanasRensatixID, cascadeDelete: true)
                .Index(t => t.PerfilVentanasRensatixID);
            
            // Only VentanaRensatix.TipoVentanaRensatixID references this table, and that key
            // cascades as described at the window table.
            CreateTable(
                "dbo.TipoVentanaRensatix",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Nombre = c.String(),
                    })
                .PrimaryKey(t => t.ID);
            
            // This table has a foreign key to dbo.LanviTix_DDT, which this migration
            // never creates, so that table must already exist when Up runs. Deleting an Accion or
            // LanviTix_DDT row cascades to its history rows.
            CreateTable(
                "dbo.HistorialAcciones",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        AccionID = c.Int(nullable: false),
                        LanviTix_DDTID = c.Int(nullable: false),
                        FechaInicio = c.DateTime(),
                        FechaFin = c.DateTime(),
                        TipoResultado = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ID)
                .ForeignKey("dbo.Accion", t => t.AccionID, cascadeDelete: true)
                .ForeignKey("dbo.LanviTix_DDT", t => t.LanviTix_DDTID, cascadeDelete: true)
                .Index(t => t.LanviTix_DDTID)
                .Index(t => t.AccionID);
            
        }
        
        /// <summary>
        /// Reverses Up. The foreign keys go first, so no constraint from this migration still
        /// references a table when DropTable runs. The indexes on the key columns go next, then the
        /// nine tables. dbo.LanviTix_DDT is not dropped, since Up never created it.
        /// </summary>
        public override void Down()
        {
            // This key belongs to the responses table but points at HistorialAcciones, so it must
            // be dropped before either of those tables.
            DropForeignKey("dbo.RespuestaVentanaRensatix", "HistorialAcciones_ID", "dbo.HistorialAcciones");
            // Only the constraint is removed; dbo.LanviTix_DDT and its rows stay in place.
            DropForeignKey("dbo.HistorialAcciones", "LanviTix_DDTID", "dbo.LanviTix_DDT");
            DropForeignKey("dbo.HistorialAcciones", "AccionID", "dbo.Accion");
            DropForeignKey("dbo.VentanaRensatix", "TipoVentanaRensatixID", "dbo.TipoVentanaRensatix");
            DropForeignKey("dbo.RespuestaVentanaRensatix", "VentanaRensatixID", "dbo.VentanaRensatix");
            DropForeignKey("dbo.UsuarioPerfilVentanasRensatix", "PerfilVentanasRensatixID", "dbo.PerfilVentanasRensatix");
            DropForeignKey("dbo.RespuestaVentanaRensatix", "PerfilVentanasRensatixID", "dbo.PerfilVentanasRensatix");
            DropForeignKey("dbo.RespuestaVentanaRensatix", "OpcionVentanaRensatixID", "dbo.OpcionVentanaRensatix");
            DropForeignKey("dbo.RespuestaVentanaRensatix", "BotonVentanaRensatixID", "dbo.BotonVentanaRensatix");
            DropForeignKey("dbo.OpcionVentanaRensatix", "VentanaRensatixID", "dbo.VentanaRensatix");
            DropForeignKey("dbo.BotonVentanaRensatix", "VentanaRensatixID", "dbo.VentanaRensatix");
            // Each index is named by its table and column list, matching the single-column Index
            // calls in Up.
            DropIndex("dbo.HistorialAcciones", new[] { "AccionID" });
            DropIndex("dbo.HistorialAcciones", new[] { "LanviTix_DDTID" });
            DropIndex("dbo.UsuarioPerfilVentanasRensatix", new[] { "PerfilVentanasRensatixID" });
            DropIndex("dbo.RespuestaVentanaRensatix", new[] { "HistorialAcciones_ID" });
            DropIndex("dbo.RespuestaVentanaRensatix", new[] { "BotonVentanaRensatixID" });
            DropIndex("dbo.RespuestaVentanaRensatix", new[] { "OpcionVentanaRensatixID" });
            DropIndex("dbo.RespuestaVentanaRensatix", new[] { "VentanaRensatixID" });
            DropIndex("dbo.RespuestaVentanaRensatix", new[] { "PerfilVentanasRensatixID" });
            DropIndex("dbo.OpcionVentanaRensatix", new[] { "VentanaRensatixID" });
            DropIndex("dbo.VentanaRensatix", new[] { "TipoVentanaRensatixID" });
            DropIndex("dbo.BotonVentanaRensatix", new[] { "VentanaRensatixID" });
            // All eleven foreign keys added in Up are gone by this point, so the order of the
            // table drops no longer depends on references between these tables.
            DropTable("dbo.HistorialAcciones");
            DropTable("dbo.TipoVentanaRensatix");
            DropTable("dbo.UsuarioPerfilVentanasRensatix");
            DropTable("dbo.PerfilVentanasRensatix");
            DropTable("dbo.RespuestaVentanaRensatix");
            DropTable("dbo.OpcionVentanaRensatix");
            DropTable("dbo.VentanaRensatix");
            DropTable("dbo.BotonVentanaRensatix");
            DropTable("dbo.Accion");
        }
    }
}
