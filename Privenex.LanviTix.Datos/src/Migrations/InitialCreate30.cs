/*
 * Replaces the single HistorialAcciones_ID link on RespuestaVentanaRensatix with the join table
 * HistorialAccionesRespuestas, so one answer can be tied to several HistorialAcciones rows. It
 * also adds Cancelado and Error to HistorialAcciones. Up removes the old constraint and index
 * before it drops the column, and Down rebuilds them in the reverse order.
 */
namespace Privenex.LanviTix.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;

    public partial class InitialCreate30 : DbMigration
    {
        public override void Up()
        {
            // The foreign key and index must be removed before the column is dropped at the end of
            // Up.
            DropForeignKey("dbo.RespuestaVentanaRensatix", "HistorialAcciones_ID", "dbo.HistorialAcciones");
            DropIndex("dbo.RespuestaVentanaRensatix", new[] { "HistorialAcciones_ID" });
            // The composite key allows each pairing once, and the cascading deletes remove a
            // pairing when either side is deleted.
            CreateTable(
                "dbo.HistorialAccionesRespuestas",
                c => new
                {
                    HistorialAccionesID = c.Int(nullable: false),
                    RespuestaVentanaRensatixID = c.Int(nullable: false),
                    Creado = c.DateTime(nullable: false),
                    UsuarioID = c.Int(),
                })
                .PrimaryKey(t => new { t.HistorialAccionesID, t.RespuestaVentanaRensatixID })
                .ForeignKey("dbo.RespuestaVentanaRensatix", t => t.RespuestaVentanaRensatixID, cascadeDelete: true)
                .ForeignKey("dbo.HistorialAcciones", t => t.HistorialAccionesID, cascadeDelete: true)
                .Index(t => t.HistorialAccionesID)
                .Index(t => t.RespuestaVentanaRensatixID);
            
            AddColumn("dbo.HistorialAcciones", "Cancelado", c => c.Boolean(nullable: false, defaultValue: false));
            AddColumn("dbo.HistorialAcciones", "Error", c => c.String());
            // Values in this column are not copied into the new join table before it is dropped.
            DropColumn("dbo.RespuestaVentanaRensatix", "HistorialAcciones_ID");
        }
        
        public override void Down()
        {
            // The column comes back first, so the index and foreign key recreated at the end of
            // Down have a column to use.
            AddColumn("dbo.RespuestaVentanaRensatix", "HistorialAcciones_ID", c => c.Int(nullable: false));
            DropForeignKey("dbo.HistorialAccionesRespuestas", "HistorialAccionesID", "dbo.HistorialAcciones");
            DropForeignKey("dbo.HistorialAccionesRespuestas", "RespuestaVentanaRensatixID", "dbo.RespuestaVentanaRensatix");
            DropIndex("dbo.HistorialAccionesRespuestas", new[] { "RespuestaVentanaRensatixID" });
            DropIndex("dbo.HistorialAccionesRespuestas", new[] { "HistorialAccionesID" });
            DropColumn("dbo.HistorialAcciones", "Error");
            DropColumn("dbo.HistorialAcciones", "Cancelado");
            DropTable("dbo.HistorialAccionesRespuestas");
            CreateIndex("dbo.RespuestaVentanaRensatix", "HistorialAcciones_ID");
            AddForeignKey("dbo.RespuestaVentanaRensatix", "HistorialAcciones_ID", "dbo.HistorialAcciones", "ID", cascadeDelete: true);
        }
    }
}
