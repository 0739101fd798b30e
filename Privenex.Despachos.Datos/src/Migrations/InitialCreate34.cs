/*
 * Extends dbo.Item with eleven optional text columns, each capped at 50 characters, and removes
 * the same eleven on rollback. Down drops them in the exact reverse of the order Up adds them, so
 * the two methods stay inverses. A column added to one list must also be added to the other.
 * Because the columns are nullable strings, existing rows need no default value and simply read
 * null after the upgrade.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate34 : DbMigration
    {
        public override void Up()
        {
            // maxLength: 50 gives a bounded column, such as nvarchar(50) on SQL Server, so values
            // longer than 50 characters will not fit.
            AddColumn("dbo.Item", "CantidadEspecifica", c => c.String(maxLength: 50));
            AddColumn("dbo.Item", "PrecioOficialDOL", c => c.String(maxLength: 50));
            AddColumn("dbo.Item", "CodigoAcuerdo", c => c.String(maxLength: 50));
            AddColumn("dbo.Item", "NroItemCancelar", c => c.String(maxLength: 50));
            AddColumn("dbo.Item", "DeclaracionCancelar", c => c.String(maxLength: 50));
            AddColumn("dbo.Item", "Autoliquidacion", c => c.String(maxLength: 50));
            AddColumn("dbo.Item", "UnidadEspecifica", c => c.String(maxLength: 50));
            AddColumn("dbo.Item", "PosicionGatNaladisa", c => c.String(maxLength: 50));
            AddColumn("dbo.Item", "IdentificadorPropio", c => c.String(maxLength: 50));
            AddColumn("dbo.Item", "CodigoProducto", c => c.String(maxLength: 50));
            AddColumn("dbo.Item", "ReferenciaAutoLiquidacion", c => c.String(maxLength: 50));
        }
        
        public override void Down()
        {
            // Dropping a column discards its stored data, so running Down and then Up again leaves
            // all eleven columns null.
            DropColumn("dbo.Item", "ReferenciaAutoLiquidacion");
            DropColumn("dbo.Item", "CodigoProducto");
            DropColumn("dbo.Item", "IdentificadorPropio");
            DropColumn("dbo.Item", "PosicionGatNaladisa");
            DropColumn("dbo.Item", "UnidadEspecifica");
            DropColumn("dbo.Item", "Autoliquidacion");
            DropColumn("dbo.Item", "DeclaracionCancelar");
            DropColumn("dbo.Item", "NroItemCancelar");
            DropColumn("dbo.Item", "CodigoAcuerdo");
            DropColumn("dbo.Item", "PrecioOficialDOL");
            DropColumn("dbo.Item", "CantidadEspecifica");
        }
    }
}
