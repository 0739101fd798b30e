/*
 * Adds a nullable timestamp column to Item_Documentos and makes TieneCertificadoOrigen nullable;
 * Down restores its non-nullable, false-defaulted definition and removes the column.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate46 : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Item_Documentos", "TransferidoItem", c => c.DateTime());
            AlterColumn("dbo.Item", "TieneCertificadoOrigen", c => c.Boolean());
        }
        
        /// <summary>
        /// Steps run in the reverse order of Up.
        /// </summary>
        public override void Down()
        {
            AlterColumn("dbo.Item", "TieneCertificadoOrigen", c => c.Boolean(nullable: false, defaultValue: false));
            DropColumn("dbo.Item_Documentos", "TransferidoItem");
        }
    }
}
