/*
 * Adds four columns across three tables when applied, and Down drops the same four in reverse
 * order so the schema returns to its earlier shape.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate45 : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.EstadosDeclaracion", "TransferidoReintegros", c => c.DateTime());
            AddColumn("dbo.Item", "Ventajas", c => c.String(maxLength: 4000));
            // The column is non-nullable, so the explicit false default gives every existing Item
            // row a value when the column is added.
            AddColumn("dbo.Item", "TieneCertificadoOrigen", c => c.Boolean(nullable: false, defaultValue: false));
            AddColumn("dbo.Item_Ventajas", "TransferidoItem", c => c.DateTime());
        }
        
        public override void Down()
        {
            DropColumn("dbo.Item_Ventajas", "TransferidoItem");
            DropColumn("dbo.Item", "TieneCertificadoOrigen");
            DropColumn("dbo.Item", "Ventajas");
            DropColumn("dbo.EstadosDeclaracion", "TransferidoReintegros");
        }
    }
}
