namespace Privenex.LanviTix.Datos.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class InitialCreate11 : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            AddColumn("dbo._GestionarCategorias_NotaCredito", "PreciarFacturaSabado", c => c.Boolean(nullable: false));
            AddColumn("dbo._GestionarCategorias_NotaCredito", "PreciarFacturaDomingo", c => c.Boolean(nullable: false));
            AddColumn("dbo._GestionarCategorias_NotaCredito", "PreciarFacturaLunes", c => c.Boolean(nullable: false));
            AddColumn("dbo._GestionarCategorias_NotaCredito", "PreciarFacturaMartes", c => c.Boolean(nullable: false));
            AddColumn("dbo._GestionarCategorias_NotaCredito", "PreciarFacturaMiercoles", c => c.Boolean(nullable: false));
            AddColumn("dbo._GestionarCategorias_NotaCredito", "PreciarFacturaJueves", c => c.Boolean(nullable: false));
            AddColumn("dbo._GestionarCategorias_NotaCredito", "PreciarFacturaViernes", c => c.Boolean(nullable: false));
            AddColumn("dbo._GestionarCategorias_NotaCredito", "PreciarFacturaFeriados", c => c.Boolean(nullable: false));
            AddColumn("dbo._GestionarCategorias_NotaCredito", "Forzar_ConsultarPrecioSabado", c => c.Boolean(nullable: false));
            AddColumn("dbo._GestionarCategorias_NotaCredito", "Forzar_ConsultarPrecioDomingo", c => c.Boolean(nullable: false));
            AddColumn("dbo._GestionarCategorias_NotaCredito", "Forzar_ConsultarPrecioLunes", c => c.Boolean(nullable: false));
            AddColumn("dbo._GestionarCategorias_NotaCredito", "Forzar_ConsultarPrecioMartes", c => c.Boolean(nullable: false));
            AddColumn("dbo._GestionarCategorias_NotaCredito", "Forzar_ConsultarPrecioMiercoles", c => c.Boolean(nullable: false));
            AddColumn("dbo._GestionarCategorias_NotaCredito", "Forzar_ConsultarPrecioJueves", c => c.Boolean(nullable: false));
            AddColumn("dbo._GestionarCategorias_NotaCredito", "Forzar_ConsultarPrecioViernes", c => c.Boolean(nullable: false));
            AddColumn("dbo._GestionarCategorias_NotaCredito", "Forzar_ConsultarPrecioFeriados", c => c.Boolean(nullable: false));
            AddColumn("dbo._GestionarCategorias_NotaCredito", "Preferente_ConsultarPrecioSabado", c => c.Boolean(nullable: false));
            AddColumn("dbo._GestionarCategorias_NotaCredito", "Preferente_ConsultarPrecioDomingo", c => c.Boolean(nullable: false));
            AddColumn("dbo._GestionarCategorias_NotaCredito", "Preferente_ConsultarPrecioLunes", c => c.Boolean(nullable: false));
            AddColumn("dbo._GestionarCategorias_NotaCredito", "Preferente_ConsultarPrecioMartes", c => c.Boolean(nullable: false));
            AddColumn("dbo._GestionarCategorias_NotaCredito", "Preferente_ConsultarPrecioMiercoles", c => c.Boolean(nullable: false));
            AddColumn("dbo._GestionarCategorias_NotaCredito", "Preferente_ConsultarPrecioJueves", c => c.Boolean(nullable: false));
            AddColumn("dbo._GestionarCategorias_NotaCredito", "Preferente_ConsultarPrecioViernes", c => c.Boolean(nullable: false));
            AddColumn("dbo._GestionarCategorias_NotaCredito", "Preferente_ConsultarPrecioFeriados", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo._GestionarCategorias_NotaCredito", "Preferente_ConsultarPrecioFeriados");
            DropColumn("dbo._GestionarCategorias_NotaCredito", "Preferente_ConsultarPrecioViernes");
            DropColumn("dbo._GestionarCategorias_NotaCredito", "Preferente_ConsultarPrecioJueves");
            DropColumn("dbo._GestionarCategorias_NotaCredito", "Preferente_ConsultarPrecioMiercoles");
            DropColumn("dbo._GestionarCategorias_NotaCredito", "Preferente_ConsultarPrecioMartes");
            DropColumn("dbo._GestionarCategorias_NotaCredito", "Preferente_ConsultarPrecioLunes");
            DropColumn("dbo._GestionarCategorias_NotaCredito", "Preferente_ConsultarPrecioDomingo");
            DropColumn("dbo._GestionarCategorias_NotaCredito", "Preferente_ConsultarPrecioSabado");
            DropColumn("dbo._GestionarCategorias_NotaCredito", "Forzar_ConsultarPrecioFeriados");
            DropColumn("dbo._GestionarCategorias_NotaCredito", "Forzar_ConsultarPrecioViernes");
            DropColumn("dbo._GestionarCategorias_NotaCredito", "Forzar_ConsultarPrecioJueves");
            DropColumn("dbo._GestionarCategorias_NotaCredito", "Forzar_ConsultarPrecioMiercoles");
            DropColumn("dbo._GestionarCategorias_NotaCredito", "Forzar_ConsultarPrecioMartes");
            DropColumn("dbo._GestionarCategorias_NotaCredito", "Forzar_ConsultarPrecioLunes");
            DropColumn("dbo._GestionarCategorias_NotaCredito", "Forzar_ConsultarPrecioDomingo");
            DropColumn("dbo._GestionarCategorias_NotaCredito", "Forzar_ConsultarPrecioSabado");
            DropColumn("dbo._GestionarCategorias_NotaCredito", "PreciarFacturaFeriados");
            DropColumn("dbo._GestionarCategorias_NotaCredito", "PreciarFacturaViernes");
            DropColumn("dbo._GestionarCategorias_NotaCredito", "PreciarFacturaJueves");
            DropColumn("dbo._GestionarCategorias_NotaCredito", "PreciarFacturaMiercoles");
            DropColumn("dbo._GestionarCategorias_NotaCredito", "PreciarFacturaMartes");
            DropColumn("dbo._GestionarCategorias_NotaCredito", "PreciarFacturaLunes");
            DropColumn("dbo._GestionarCategorias_NotaCredito", "PreciarFacturaDomingo");
            DropColumn("dbo._GestionarCategorias_NotaCredito", "PreciarFacturaSabado");
        }
    }
}
