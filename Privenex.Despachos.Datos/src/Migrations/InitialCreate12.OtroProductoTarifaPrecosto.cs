namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class InitialCreate12 : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            AddColumn("dbo.bc_tarifa_precosto_detalle", "uvt_transporte", c => c.Double(nullable: false));
            AddColumn("dbo.bc_tarifa_precosto_detalle", "tipo_precosto_id", c => c.Int(nullable: false));
            AddColumn("dbo.bc_tarifa_precosto_detalle", "cantidad", c => c.Double(nullable: false));
            AddColumn("dbo.bc_tarifa_precosto_detalle", "valor_base", c => c.Double(nullable: false));
            AddColumn("dbo.bc_tarifa_precosto_detalle", "porcentaje_recobrar", c => c.Double(nullable: false));
            AddColumn("dbo.bc_tarifa_precosto_detalle", "detalle", c => c.String(nullable: false, unicode: false));
            AddColumn("dbo.bc_tarifa_precosto_detalle", "vigencia", c => c.Int(nullable: false));            
        }
        
        public override void Down()
        {
                DropColumn("dbo.bc_tarifa_precosto_detalle", "vigencia");
                DropColumn("dbo.bc_tarifa_precosto_detalle", "detalle");
                DropColumn("dbo.bc_tarifa_precosto_detalle", "porcentaje_recobrar");
                DropColumn("dbo.bc_tarifa_precosto_detalle", "valor_base");
                DropColumn("dbo.bc_tarifa_precosto_detalle", "cantidad");
                DropColumn("dbo.bc_tarifa_precosto_detalle", "tipo_precosto_id");
                DropColumn("dbo.bc_tarifa_precosto_detalle", "uvt_transporte");
        }
    }
}
