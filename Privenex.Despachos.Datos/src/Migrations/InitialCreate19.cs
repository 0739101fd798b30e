/*
 * Creates the Despacho_ReintegrosBloqueos table, in which each row belongs to one
 * Despacho_Reintegros row, and removes it again on rollback, with Down undoing the steps of Up in
 * reverse.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate19 : DbMigration
    {
        public override void Up()
        {
            // ID is an identity primary key. The foreign key column cannot be null and is indexed,
            // and cascadeDelete removes these rows when their Despacho_Reintegros row is deleted.
            CreateTable(
                "dbo.Despacho_ReintegrosBloqueos",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Despacho_ReintegrosID = c.Int(nullable: false),
                        Detalle = c.String(),
                        Usuario = c.String(),
                        Programa = c.String(),
                        FechaCreacion = c.DateTime(),
                        HoraCreacion = c.DateTime(),
                        Notas = c.String(),
                    })
                .PrimaryKey(t => t.ID)
                .ForeignKey("dbo.Despacho_Reintegros", t => t.Despacho_ReintegrosID, cascadeDelete: true)
                .Index(t => t.Despacho_ReintegrosID);
            
        }
        
        public override void Down()
        {
            // The constraint and index are removed first, in reverse of how Up attached them, and
            // then the table is dropped.
            DropForeignKey("dbo.Despacho_ReintegrosBloqueos", "Despacho_ReintegrosID", "dbo.Despacho_Reintegros");
            DropIndex("dbo.Despacho_ReintegrosBloqueos", new[] { "Despacho_ReintegrosID" });
            DropTable("dbo.Despacho_ReintegrosBloqueos");
        }
    }
}
