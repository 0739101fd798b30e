/*
 * Entity Framework migration that creates a lookup table of token states and a token table whose
 * rows each point at one state. Down removes both tables. The token table is dropped first,
 * because it holds the reference to the state table.
 */
namespace Privenex.LanviTix.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate34 : DbMigration
    {
        public override void Up()
        {
            CreateTable(
                "dbo.EstadoTokenDespachante",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Nombre = c.String(),
                    })
                .PrimaryKey(t => t.ID);
            
            // The state column is required and uses cascade delete, so deleting a row in
            // EstadoTokenDespachante also deletes every token that refers to it.
            CreateTable(
                "dbo.TokenDespachante",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Token = c.String(),
                        FechaInicio = c.DateTime(nullable: false),
                        MinutosDuracion = c.Int(nullable: false),
                        CorreoElectronicoDespachante = c.String(),
                        EstadoTokenDespachanteID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ID)
                .ForeignKey("dbo.EstadoTokenDespachante", t => t.EstadoTokenDespachanteID, cascadeDelete: true)
                .Index(t => t.EstadoTokenDespachanteID);
            
        }
        
        public override void Down()
        {
            // The foreign key and its index go before the tables, and the referencing table goes
            // before the one it points to.
            DropForeignKey("dbo.TokenDespachante", "EstadoTokenDespachanteID", "dbo.EstadoTokenDespachante");
            DropIndex("dbo.TokenDespachante", new[] { "EstadoTokenDespachanteID" });
            DropTable("dbo.TokenDespachante");
            DropTable("dbo.EstadoTokenDespachante");
        }
    }
}
