/*
 * Creates the Clases.TablaClase table when the migration is applied and removes it when the
 * migration is rolled back. Entity Framework's migrator calls Up to move the database forward and
 * Down to move it back, so the two methods must stay mirror images. Down removes the whole table
 * rather than individual columns, so any column added to Up is dropped along with it.
 */
namespace Privenex.LanviTix.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate : DbMigration
    {
        /// <summary>
        /// Describes the table through the DbMigration fluent API; these calls only queue
        /// operations, which the migrator later turns into SQL for the target database.
        /// </summary>
        public override void Up()
        {
            // The first argument is schema-qualified, so the table goes into the Clases schema
            // rather than the default one. IdClase is the only non-nullable column, and as an
            // identity its value is produced by the database on insert. Every other column is
            // nullable, with strings left unbounded because no maxLength is given, and AnoVigencia
            // is the single date column.
            CreateTable(
                "Clases.TablaClase",
                c => new
                    {
                        IdClase = c.Int(nullable: false, identity: true),
                        Id = c.String(),
                        Tabla = c.String(),
                        Descripcion = c.String(),
                        Comentario = c.String(),
                        Categoria = c.String(),
                        TipoRetencion = c.String(),
                        Prefijo = c.String(),
                        Activo = c.String(),
                        Estado = c.String(),
                        Campo01 = c.String(),
                        Campo02 = c.String(),
                        Campo03 = c.String(),
                        Campo04 = c.String(),
                        Campo05 = c.String(),
                        Campo06 = c.String(),
                        Campo07 = c.String(),
                        Campo08 = c.String(),
                        Campo09 = c.String(),
                        Campo10 = c.String(),
                        Campo11 = c.String(),
                        Campo12 = c.String(),
                        Campo13 = c.String(),
                        Campo14 = c.String(),
                        Campo15 = c.String(),
                        Campo16 = c.String(),
                        Campo17 = c.String(),
                        Campo18 = c.String(),
                        Campo19 = c.String(),
                        Campo20 = c.String(),
                        Campo21 = c.String(),
                        Campo22 = c.String(),
                        Campo23 = c.String(),
                        Campo24 = c.String(),
                        Campo25 = c.String(),
                        Campo26 = c.String(),
                        Campo27 = c.String(),
                        Campo28 = c.String(),
                        Campo29 = c.String(),
                        Campo30 = c.String(),
                        Campo31 = c.String(),
                        Campo32 = c.String(),
                        Campo33 = c.String(),
                        Campo34 = c.String(),
                        Campo35 = c.String(),
                        Campo36 = c.String(),
                        Campo37 = c.String(),
                        Campo38 = c.String(),
                        Campo39 = c.String(),
                        Campo40 = c.String(),
                        Campo41 = c.String(),
                        Campo42 = c.String(),
                        Campo43 = c.String(),
                        Campo44 = c.String(),
                        Campo45 = c.String(),
                        Campo46 = c.String(),
                        Campo47 = c.String(),
                        Campo48 = c.String(),
                        Campo49 = c.String(),
                        Campo50 = c.String(),
                        Campo51 = c.String(),
                        Campo52 = c.String(),
                        Campo53 = c.String(),
                        Campo54 = c.String(),
                        Campo55 = c.String(),
                        Campo56 = c.String(),
                        Campo57 = c.String(),
                        Campo58 = c.String(),
                        AnoVigencia = c.DateTime(),
                        Campo59 = c.String(),
                        Campo60 = c.String(),
                    })
                .PrimaryKey(t => t.IdClase);
            
        }
        
        /// <summary>
        /// Reverses Up; running it deletes the table together with every row it holds.
        /// </summary>
        public override void Down()
        {
            // The name must match the one passed to CreateTable exactly, schema included, or the
            // drop targets a different or missing table.
            DropTable("Clases.TablaClase");
        }
    }
}
