/*
 * Creates a lookup table, dbo.TipoConsultaMOA, and dbo.ConsultaMOA, where each row must point to
 * one lookup row. Down removes the link first, then both tables.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate3 : DbMigration
    {
        public override void Up()
        {
            // With cascadeDelete on, deleting a TipoConsultaMOA row also deletes every ConsultaMOA
            // row that points to it. The index covers the foreign key column.
            CreateTable(
                "dbo.ConsultaMOA",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        MOAMessageDateTimeSent = c.DateTime(nullable: false),
                        MOAMessageDateTimeReceived = c.DateTime(nullable: false),
                        FechaSistema = c.DateTime(nullable: false),
                        TipoConsultaMOAID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ID)
                .ForeignKey("dbo.TipoConsultaMOA", t => t.TipoConsultaMOAID, cascadeDelete: true)
                .Index(t => t.TipoConsultaMOAID);
            
            CreateTable(
                "dbo.TipoConsultaMOA",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Descripcion = c.String(),
                    })
                .PrimaryKey(t => t.ID);
            
        }
        
        public override void Down()
        {
            // The foreign key and its index are removed before any table is dropped, so
            // TipoConsultaMOA can be dropped while ConsultaMOA still exists.
            DropForeignKey("dbo.ConsultaMOA", "TipoConsultaMOAID", "dbo.TipoConsultaMOA");
            DropIndex("dbo.ConsultaMOA", new[] { "TipoConsultaMOAID" });
            DropTable("dbo.TipoConsultaMOA");
            DropTable("dbo.ConsultaMOA");
        }
    }
}
