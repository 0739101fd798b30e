/*
 * Schema migration that adds two pairs of tables and four completion flags to
 * dbo.DespachoPendienteAFIP. For both Caratula and Estados, Up creates a list table holding Cuit,
 * DespachoID and a timestamp. It also creates a table that links DespachoID strings to a list row
 * by its integer key. Down undoes every step of Up in reverse dependency order, returning the
 * schema to its prior state.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate41 : DbMigration
    {
        public override void Up()
        {
            // Each row ties one DespachoID to a ListaPendientesGOPCaratula row. With
            // cascadeDelete, deleting list row 7 also deletes every link row whose
            // ListaPendientesGOPCaratulaID is 7. The index covers that foreign key column.
            CreateTable(
                "dbo.DespachosListaPendientesGOPCaratula",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        DespachoID = c.String(),
                        ListaPendientesGOPCaratulaID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ID)
                .ForeignKey("dbo.ListaPendientesGOPCaratula", t => t.ListaPendientesGOPCaratulaID, cascadeDelete: true)
                .Index(t => t.ListaPendientesGOPCaratulaID);
            
            // DespachoID and Cuit are nullable strings and FechaHora is required. ID is the
            // identity key that the link table above references.
            CreateTable(
                "dbo.ListaPendientesGOPCaratula",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Cuit = c.String(),
                        DespachoID = c.String(),
                        FechaHora = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.ID);
            
            // Mirrors the Caratula pair, with the same columns, cascade delete and foreign key
            // index, but points at ListaPendientesGOPEstados.
            CreateTable(
                "dbo.DespachosListaPendientesGOPEstados",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        DespachoID = c.String(),
                        ListaPendientesGOPEstadosID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ID)
                .ForeignKey("dbo.ListaPendientesGOPEstados", t => t.ListaPendientesGOPEstadosID, cascadeDelete: true)
                .Index(t => t.ListaPendientesGOPEstadosID);
            
            CreateTable(
                "dbo.ListaPendientesGOPEstados",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Cuit = c.String(),
                        DespachoID = c.String(),
                        FechaHora = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.ID);
            
            // These four flags are non-nullable, so rows already in DespachoPendienteAFIP need a
            // value when each column is added. The SQL Server generator supplies the bool default,
            // false.
            AddColumn("dbo.DespachoPendienteAFIP", "FinConsultaCaratula", c => c.Boolean(nullable: false));
            AddColumn("dbo.DespachoPendienteAFIP", "FinConsultaEstados", c => c.Boolean(nullable: false));
            AddColumn("dbo.DespachoPendienteAFIP", "FinConsultaBloqueos", c => c.Boolean(nullable: false));
            AddColumn("dbo.DespachoPendienteAFIP", "FinConsultaLiquidaciones", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            // Foreign keys go first because a table still referenced by a constraint cannot be
            // dropped. The indexes on those columns are removed before their tables.
            DropForeignKey("dbo.DespachosListaPendientesGOPEstados", "ListaPendientesGOPEstadosID", "dbo.ListaPendientesGOPEstados");
            DropForeignKey("dbo.DespachosListaPendientesGOPCaratula", "ListaPendientesGOPCaratulaID", "dbo.ListaPendientesGOPCaratula");
            DropIndex("dbo.DespachosListaPendientesGOPEstados", new[] { "ListaPendientesGOPEstadosID" });
            DropIndex("dbo.DespachosListaPendientesGOPCaratula", new[] { "ListaPendientesGOPCaratulaID" });
            // Columns are dropped in the reverse of the order Up added them.
            DropColumn("dbo.DespachoPendienteAFIP", "FinConsultaLiquidaciones");
            DropColumn("dbo.DespachoPendienteAFIP", "FinConsultaBloqueos");
            DropColumn("dbo.DespachoPendienteAFIP", "FinConsultaEstados");
            DropColumn("dbo.DespachoPendienteAFIP", "FinConsultaCaratula");
            // Once the constraints are gone, no foreign key ties these four tables together, so
            // they can be dropped.
            DropTable("dbo.ListaPendientesGOPEstados");
            DropTable("dbo.DespachosListaPendientesGOPEstados");
            DropTable("dbo.ListaPendientesGOPCaratula");
            DropTable("dbo.DespachosListaPendientesGOPCaratula");
        }
    }
}
