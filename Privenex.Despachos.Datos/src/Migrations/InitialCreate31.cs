/*
 * Applies and reverts one Entity Framework 6 schema step. Up adds an Actualizacion table that
 * links to three name-only lookup tables, adds two nullable dates to Despacho, and rebuilds the
 * composite primary keys of Despacho_Documentos and Item_Cancelaciones. Down undoes these changes
 * in roughly reverse order. Each key rebuild drops the old key, reshapes its columns, then adds
 * the new key.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate31 : DbMigration
    {
        public override void Up()
        {
            // Both old keys must go before their columns are altered or dropped, since SQL Server
            // will not change or remove a column that a primary key constraint uses.
            DropPrimaryKey("dbo.Despacho_Documentos");
            DropPrimaryKey("dbo.Item_Cancelaciones");
            // Actualizacion has three non-nullable foreign keys to the lookup tables, and each
            // foreign key column gets its own index.
            CreateTable(
                "dbo.Actualizacion",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Correos = c.String(),
                        ProcesoActualizacionID = c.Int(nullable: false),
                        TablaActualizacionID = c.Int(nullable: false),
                        TipoActualizacionID = c.Int(nullable: false),
                        Inicio = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.ID)
                .ForeignKey("dbo.ProcesoActualizacion", t => t.ProcesoActualizacionID)
                .ForeignKey("dbo.TablaActualizacion", t => t.TablaActualizacionID)
                .ForeignKey("dbo.TipoActualizacion", t => t.TipoActualizacionID)
                .Index(t => t.ProcesoActualizacionID)
                .Index(t => t.TablaActualizacionID)
                .Index(t => t.TipoActualizacionID);
            
            CreateTable(
                "dbo.ProcesoActualizacion",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Nombre = c.String(),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "dbo.TablaActualizacion",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Nombre = c.String(),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "dbo.TipoActualizacion",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Nombre = c.String(),
                    })
                .PrimaryKey(t => t.ID);
            
            // Both dates are nullable, so existing Despacho rows need no value.
            AddColumn("dbo.Despacho", "FechaRecepcion", c => c.DateTime());
            AddColumn("dbo.Despacho", "FechaEndo", c => c.DateTime());
            // The new key columns are non-nullable and capped at 128 characters, because SQL
            // Server key columns cannot be null or nvarchar(max).
            AddColumn("dbo.Item_Cancelaciones", "SubItemCancelado", c => c.String(nullable: false, maxLength: 128));
            AddColumn("dbo.Item_Cancelaciones", "ItemCancelado", c => c.String(nullable: false, maxLength: 128));
            // NroLinea leaves the key, so it is relaxed to an unbounded nullable string.
            AlterColumn("dbo.Despacho_Documentos", "NroLinea", c => c.String());
            AlterColumn("dbo.Despacho_Documentos", "Codigo", c => c.String(nullable: false, maxLength: 128));
            AlterColumn("dbo.Despacho_Documentos", "Referencia", c => c.String(nullable: false, maxLength: 128));
            AlterColumn("dbo.Item_Cancelaciones", "NroDespacho", c => c.String(nullable: false, maxLength: 128));
            AlterColumn("dbo.Item_Cancelaciones", "Item", c => c.String(nullable: false, maxLength: 128));
            AlterColumn("dbo.Item_Cancelaciones", "DeclaracionCancelada", c => c.String(nullable: false, maxLength: 128));
            // The new keys use only columns made non-nullable and bounded above.
            AddPrimaryKey("dbo.Despacho_Documentos", new[] { "NroDespacho", "Codigo", "Referencia" });
            AddPrimaryKey("dbo.Item_Cancelaciones", new[] { "NroDespacho", "Item", "DeclaracionCancelada", "SubItemCancelado", "ItemCancelado" });
            // ID can only be dropped after its key is replaced at 99. SubItem's data is discarded
            // here.
            DropColumn("dbo.Item_Cancelaciones", "ID");
            DropColumn("dbo.Item_Cancelaciones", "SubItem");
        }
        
        /// <summary>
        /// Down returns the schema to its shape before Up, but not its data.
        /// </summary>
        public override void Down()
        {
            // SubItem comes back empty and nullable. ID comes back as an identity column so that
            // it can become the key again at 130.
            AddColumn("dbo.Item_Cancelaciones", "SubItem", c => c.String());
            AddColumn("dbo.Item_Cancelaciones", "ID", c => c.Int(nullable: false, identity: true));
            // The foreign keys and their indexes are removed before the tables at 126 are dropped.
            DropForeignKey("dbo.Actualizacion", "TipoActualizacionID", "dbo.TipoActualizacion");
            DropForeignKey("dbo.Actualizacion", "TablaActualizacionID", "dbo.TablaActualizacion");
            DropForeignKey("dbo.Actualizacion", "ProcesoActualizacionID", "dbo.ProcesoActualizacion");
            DropIndex("dbo.Actualizacion", new[] { "TipoActualizacionID" });
            DropIndex("dbo.Actualizacion", new[] { "TablaActualizacionID" });
            DropIndex("dbo.Actualizacion", new[] { "ProcesoActualizacionID" });
            // The composite keys are dropped before their columns are loosened back to nullable
            // strings.
            DropPrimaryKey("dbo.Item_Cancelaciones");
            DropPrimaryKey("dbo.Despacho_Documentos");
            AlterColumn("dbo.Item_Cancelaciones", "DeclaracionCancelada", c => c.String());
            AlterColumn("dbo.Item_Cancelaciones", "Item", c => c.String());
            AlterColumn("dbo.Item_Cancelaciones", "NroDespacho", c => c.String());
            AlterColumn("dbo.Despacho_Documentos", "Referencia", c => c.String());
            AlterColumn("dbo.Despacho_Documentos", "Codigo", c => c.String());
            // NroLinea regains the non-null bounded form it needs to rejoin the key at 131.
            AlterColumn("dbo.Despacho_Documentos", "NroLinea", c => c.String(nullable: false, maxLength: 128));
            DropColumn("dbo.Item_Cancelaciones", "ItemCancelado");
            DropColumn("dbo.Item_Cancelaciones", "SubItemCancelado");
            DropColumn("dbo.Despacho", "FechaEndo");
            DropColumn("dbo.Despacho", "FechaRecepcion");
            DropTable("dbo.TipoActualizacion");
            DropTable("dbo.TablaActualizacion");
            DropTable("dbo.ProcesoActualizacion");
            DropTable("dbo.Actualizacion");
            // The old keys are restored last, once every column they use exists in a form a key
            // accepts.
            AddPrimaryKey("dbo.Item_Cancelaciones", "ID");
            AddPrimaryKey("dbo.Despacho_Documentos", new[] { "NroLinea", "NroDespacho" });
        }
    }
}
