/*
 * Creates the Item_Beneficios child table keyed by item and line, and adds five columns to Item
 * and one to Item_Subitems. Down undoes this in reverse: the foreign key and its index go first,
 * then the added columns, and the table last, because the constraint has to be removed before its
 * table can be dropped.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate47 : DbMigration
    {
        public override void Up()
        {
            // The foreign key names no principal columns, so it references Item's primary key,
            // which must therefore be the pair NroDespacho, NroItem; NroLinea numbers the benefit
            // lines within one item.
            CreateTable(
                "dbo.Item_Beneficios",
                t => new
                    {
                        NroDespacho = t.String(nullable: false, maxLength: 128),
                        NroItem = t.String(nullable: false, maxLength: 128),
                        NroLinea = t.Int(nullable: false),
                        Beneficio = t.String(),
                        NroBeneficio = t.String(),
                        PorcentajeBeneficio = t.Double(nullable: false),
                    })
                .PrimaryKey(t => new { t.NroDespacho, t.NroItem, t.NroLinea })
                .ForeignKey("dbo.Item", t => new { t.NroDespacho, t.NroItem })
                .Index(t => new { t.NroDespacho, t.NroItem });
            
            // These Item columns are non-nullable and no default is given here, so the value
            // existing rows receive is left to the migration SQL generator.
            AddColumn("dbo.Item", "CantidadCancelar", c => c.Double(nullable: false));
            AddColumn("dbo.Item", "UnidadPrecioOficial", c => c.String());
            AddColumn("dbo.Item", "CoeficienteExportacion", c => c.Double(nullable: false));
            AddColumn("dbo.Item", "MontoDisponibleCancelar", c => c.Double(nullable: false));
            AddColumn("dbo.Item", "PosicionArancelariaCancelada", c => c.String());
            AddColumn("dbo.Item_Subitems", "SubItemRef", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.Item_Beneficios", new[] { "NroDespacho", "NroItem" }, "dbo.Item");
            DropIndex("dbo.Item_Beneficios", new[] { "NroDespacho", "NroItem" });
            DropColumn("dbo.Item_Subitems", "SubItemRef");
            DropColumn("dbo.Item", "PosicionArancelariaCancelada");
            DropColumn("dbo.Item", "MontoDisponibleCancelar");
            DropColumn("dbo.Item", "CoeficienteExportacion");
            DropColumn("dbo.Item", "UnidadPrecioOficial");
            DropColumn("dbo.Item", "CantidadCancelar");
            DropTable("dbo.Item_Beneficios");
        }
    }
}
