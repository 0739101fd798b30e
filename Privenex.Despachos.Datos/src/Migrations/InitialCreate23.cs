/*
 * Creates the dbo.Item_Cancelaciones table on Up and drops it on Down.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class InitialCreate23 : DbMigration
    {
        public override void Up()
        {
            // ID is an identity primary key. Every other column except Cantidad is a nullable
            // string, so dates and quantities here are stored as text, while Cantidad is a
            // required double.
            CreateTable(
                "dbo.Item_Cancelaciones",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Fecha = c.String(),
                        FechaCancelacion = c.String(),
                        usuarioQueCancela = c.String(),
                        CantidadCancelada = c.String(),
                        NoEmbarque = c.String(),
                        EstatusCancel = c.String(),
                        CdOrigen = c.String(),
                        Descripcion = c.String(),
                        Cantidad = c.Double(nullable: false),
                    })
                .PrimaryKey(t => t.ID);
        }
        
        public override void Down()
        {
            // Dropping the table also deletes any rows it holds.
            DropTable("dbo.Item_Cancelaciones");
        }
    }
}
