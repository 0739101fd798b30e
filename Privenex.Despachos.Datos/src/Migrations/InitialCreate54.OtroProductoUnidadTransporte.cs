/*
 * Entity Framework migration that adds the BaseDatos.UnidadTrasporte table, tied to
 * BaseDatos.Usuario, and removes it again on rollback.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate54 : DbMigration
    {
        public override void Up()
        {
            // Codigo is an identity primary key, and CodigoUsuario is a required foreign key to
            // BaseDatos.Usuario with its own index.
            CreateTable(
                "BaseDatos.UnidadTrasporte",
                c => new
                    {
                        Codigo = c.Int(nullable: false, identity: true),
                        NumeroTarjetaProducto = c.String(),
                        CodigoUsuario = c.Int(nullable: false),
                        FechaAsignacion = c.DateTime(nullable: false),
                        FechaInicialAsignada = c.DateTime(nullable: false),
                        FechaFinalAsignada = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.Codigo)
                .ForeignKey("BaseDatos.Usuario", t => t.CodigoUsuario)
                .Index(t => t.CodigoUsuario);
            
           
        }
        
        public override void Down()
        {
            // Reverses Up in the opposite order: the foreign key and the index on CodigoUsuario go
            // before the table itself.
            DropForeignKey("BaseDatos.UnidadTrasporte", "CodigoUsuario", "BaseDatos.Usuario");
            DropIndex("BaseDatos.UnidadTrasporte", new[] { "CodigoUsuario" });
            DropTable("BaseDatos.UnidadTrasporte");
        }
    }
}
