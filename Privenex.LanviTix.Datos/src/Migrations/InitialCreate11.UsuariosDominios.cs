/*
 * Creates four user and domain-group tables when this Entity Framework 6 migration is applied and
 * removes them when it is reverted. Up defines each table's columns, keys, foreign keys and
 * indexes. Down undoes those steps in reverse dependency order, so no constraint still points at a
 * table being dropped. The other declaration of the partial class supplies the migration Id and
 * the stored target model through IMigrationMetadata. Usuarios is the table the others depend on:
 * UsuariosAccesos and Domains_Groups hold nullable foreign keys to it, while
 * RegUsuarios_Domains_Groups stores user and group ids as plain integers with no constraints.
 */
namespace Privenex.LanviTix.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class InitialCreate11 : DbMigration
    {
        /// <summary>
        /// Runs when the database is migrated up to this migration. Each CreateTable call only
        /// queues operations that Entity Framework turns into SQL, so nothing reaches the database
        /// until the migration runner executes them.
        /// </summary>
        public override void Up()
        {
            // Users table keyed by an identity Id, so the database assigns the value on insert.
            // Columns declared nullable: false reject inserts that leave them out. With
            // fixedLength: true the column is fixed-length and padded to its size, so a
            // one-character flag always holds exactly one character. FechaContrasenia, Fecha and
            // FechaBaja are float columns; FechaUs is the only date column, and it is nullable.
            CreateTable(
                "dbo.Usuarios",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Login = c.String(maxLength: 16),
                        Password = c.String(maxLength: 16),
                        Mail = c.String(maxLength: 8),
                        Estatus = c.String(maxLength: 1, fixedLength: true),
                        Digito = c.String(maxLength: 20),
                        Dedo1 = c.String(nullable: false, maxLength: 16),
                        Dedo2 = c.String(nullable: false, maxLength: 16),
                        Dedo3 = c.String(nullable: false, maxLength: 16),
                        Dedo4 = c.String(nullable: false, maxLength: 16),
                        Dedo5 = c.String(nullable: false, maxLength: 16),
                        Dedo6 = c.String(nullable: false, maxLength: 16),
                        Dedo7 = c.String(nullable: false, maxLength: 3),
                        Dedo8 = c.String(nullable: false, maxLength: 2),
                        Dedo9 = c.String(nullable: false, maxLength: 1, fixedLength: true),
                        Dedo10 = c.String(nullable: false, maxLength: 8, fixedLength: true),
                        Intentos = c.Int(nullable: false),
                        Desde = c.Int(nullable: false),
                        Hasta = c.Int(nullable: false),
                        DiasContrasenia = c.Double(nullable: false),
                        FechaContrasenia = c.Double(nullable: false),
                        FechaUs = c.DateTime(),
                        Fecha = c.Double(nullable: false),
                        Status = c.String(nullable: false, maxLength: 16),
                        Trabajador = c.String(nullable: false, maxLength: 1, fixedLength: true),
                        Eliminado = c.String(nullable: false, maxLength: 1, fixedLength: true),
                        Consulta = c.String(nullable: false, maxLength: 1, fixedLength: true),
                        Accion = c.String(nullable: false, maxLength: 1, fixedLength: true),
                        Modificacion = c.String(nullable: false, maxLength: 1, fixedLength: true),
                        Html = c.String(nullable: false, maxLength: 12, fixedLength: true),
                        Empresa = c.String(nullable: false, maxLength: 1, fixedLength: true),
                        Validar = c.String(maxLength: 1),
                        Ext1 = c.String(nullable: false, maxLength: 1),
                        Ext2 = c.String(nullable: false, maxLength: 1),
                        FondoPantallaEstatus = c.String(maxLength: 1, fixedLength: true),
                        PasswordController = c.String(maxLength: 16, fixedLength: true),
                        FechaBaja = c.Double(nullable: false),
                        Activo = c.String(nullable: false, maxLength: 10),
                        Origen = c.String(nullable: false, maxLength: 16),
                        FingerSign = c.String(nullable: false, maxLength: 100),
                        RenewTime = c.Int(nullable: false),
                        Inconsistencia = c.String(maxLength: 1),
                        Language = c.String(nullable: false, maxLength: 2),
                    })
                .PrimaryKey(t => t.Id);
            
            // Access rows are keyed by UsuarioId with no identity, so the caller supplies the
            // value and each user id can appear in at most one row. Id is an ordinary non-null
            // float column, not the key. Domain_GroupsId and Usuario_Id are nullable, so a row may
            // exist without either link, and each of them is indexed.
            CreateTable(
                "dbo.UsuariosAccesos",
                c => new
                    {
                        UsuarioId = c.Int(nullable: false),
                        Ruta = c.String(nullable: false, maxLength: 100),
                        Accion = c.String(nullable: false, maxLength: 100),
                        Eliminado = c.String(nullable: false, maxLength: 1),
                        Consulta = c.String(nullable: false, maxLength: 1),
                        Modificar = c.String(nullable: false, maxLength: 1),
                        TipoAcceso = c.String(nullable: false, maxLength: 1),
                        Id = c.Double(nullable: false),
                        AccesoEspecial = c.String(maxLength: 1),
                        Domain_GroupsId = c.Int(),
                        Usuario_Id = c.Int(),
                    })
                .PrimaryKey(t => t.UsuarioId)
                .ForeignKey("dbo.Domains_Groups", t => t.Domain_GroupsId)
                .ForeignKey("dbo.Usuarios", t => t.Usuario_Id)
                .Index(t => t.Domain_GroupsId)
                .Index(t => t.Usuario_Id);
            
            // Groups table with an identity Id. RegUsuarios_Id is the nullable foreign key to
            // Usuarios, while UsuarioId is a separate nullable integer with no constraint, so its
            // values are not checked against Usuarios.
            CreateTable(
                "dbo.Domains_Groups",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Codigo = c.String(maxLength: 12),
                        Nombre = c.String(nullable: false, maxLength: 100),
                        Estatus = c.String(nullable: false, maxLength: 1),
                        Explicacion = c.String(nullable: false, maxLength: 40),
                        Eliminado = c.String(nullable: false, maxLength: 1),
                        Origen = c.String(nullable: false, maxLength: 16),
                        Visible = c.String(nullable: false, maxLength: 1),
                        LastModificationDate = c.DateTime(),
                        UsuarioId = c.Int(),
                        RegUsuarios_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Usuarios", t => t.RegUsuarios_Id)
                .Index(t => t.RegUsuarios_Id);
            
            // Link table with its own identity key. Reg_Domains_GroupsId and UsuariosId are
            // required but have no foreign key or index, so the database does not check them
            // against Domains_Groups or Usuarios, and Down can drop this table without removing
            // any constraint first.
            CreateTable(
                "dbo.RegUsuarios_Domains_Groups",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        TipoDominio = c.String(maxLength: 18),
                        Reg_Domains_GroupsId = c.Int(nullable: false),
                        UsuariosId = c.Int(nullable: false),
                        USR_Usr_Date = c.DateTime(nullable: false),
                        Reg_Domains_Groups_Fecha = c.DateTime(nullable: false),
                        Reg_Domains_Groups_Origen = c.String(),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        /// <summary>
        /// Reverses Up when the database is migrated below this migration. Constraints are removed
        /// before tables because SQL Server refuses to drop a table that a foreign key still
        /// references.
        /// </summary>
        public override void Down()
        {
            // Both foreign keys into Usuarios go first, then the one into Domains_Groups, so by
            // the time the tables are dropped none of them is referenced.
            DropForeignKey("dbo.UsuariosAccesos", "Usuario_Id", "dbo.Usuarios");
            DropForeignKey("dbo.Domains_Groups", "RegUsuarios_Id", "dbo.Usuarios");
            DropForeignKey("dbo.UsuariosAccesos", "Domain_GroupsId", "dbo.Domains_Groups");
            // Indexes are dropped after their foreign keys, matching each Index call in Up.
            DropIndex("dbo.Domains_Groups", new[] { "RegUsuarios_Id" });
            DropIndex("dbo.UsuariosAccesos", new[] { "Usuario_Id" });
            DropIndex("dbo.UsuariosAccesos", new[] { "Domain_GroupsId" });
            // Tables are dropped in reverse creation order, and Usuarios comes last because two of
            // the other tables referenced it.
            DropTable("dbo.RegUsuarios_Domains_Groups");
            DropTable("dbo.Domains_Groups");
            DropTable("dbo.UsuariosAccesos");
            DropTable("dbo.Usuarios");
        }
    }
}
