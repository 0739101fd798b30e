/*
 * Creates the NotificacionRensatix table, whose rows each point at one HistorialAcciones row; Down
 * drops it again.
 */
namespace Privenex.LanviTix.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate52 : DbMigration
    {
        public override void Up()
        {
            // Identity key plus a required foreign key with cascade delete, so removing an
            // HistorialAcciones row also removes its notifications; the index covers that key.
            CreateTable(
                "dbo.NotificacionRensatix",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Mensaje = c.String(),
                        HistorialAccionesID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ID)
                .ForeignKey("dbo.HistorialAcciones", t => t.HistorialAccionesID, cascadeDelete: true)
                .Index(t => t.HistorialAccionesID);
            
        }
        
        public override void Down()
        {
            // Constraint and index go before the table, reversing Up.
            DropForeignKey("dbo.NotificacionRensatix", "HistorialAccionesID", "dbo.HistorialAcciones");
            DropIndex("dbo.NotificacionRensatix", new[] { "HistorialAccionesID" });
            DropTable("dbo.NotificacionRensatix");
        }
    }
}
