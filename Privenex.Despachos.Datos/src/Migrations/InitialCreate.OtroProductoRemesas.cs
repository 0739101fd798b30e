/*
 * Defines an Entity Framework 6 code-based migration whose Up builds the tables dbo.Despacho,
 * dbo.Remesa and dbo.RemesaPaqueteria, and whose Down removes them again. The migrations runner
 * calls Up when it moves the database forward to this migration and Down when it rolls back past
 * it, so Down expects the tables that Up created to be there. No foreign keys or indexes are
 * declared, so the tables stand apart in the database: Remesa.Despa_NumeDespacho is a plain
 * integer column that the database never checks against Despacho.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;

    public sealed partial class InitialCreate : DbMigration, IMigrationMetadata
    {
        /// <summary>
        /// Each CreateTable call takes a column-builder lambda. The property names of its anonymous
        /// type become the column names, and the chained PrimaryKey call picks its key columns from
        /// that same type. Strings are capped at 128 characters, and a column without nullable:
        /// false, such as the c.Single() and c.Double() ones, accepts null.
        /// </summary>
        public override void Up()
        {
            // Despa_NumeDespacho is an identity column, so the database assigns its value on
            // insert and it alone is the key. The other required columns must be filled but play
            // no part in uniqueness, so two rows with the same route, date and agency are still
            // separate rows.
            CreateTable(
                "dbo.Despacho",
                c => new
                {
                    Despa_NumeDespacho = c.Int(nullable: false, identity: true),
                    Despa_RutaDespacho = c.String(nullable: false, maxLength: 128),
                    Despa_PrefDespacho = c.String(nullable: false, maxLength: 128),
                    Despa_TipoDespacho = c.String(nullable: false, maxLength: 128),
                    Despa_FechDespacho = c.DateTime(nullable: false),
                    Despa_EmprTransp = c.String(nullable: false, maxLength: 128),
                    Despa_Agencia = c.String(nullable: false, maxLength: 128),
                    Despa_Cod_Sede_Fisica = c.String(nullable: false, maxLength: 128),
                    Plani_Contrato = c.String(nullable: false, maxLength: 128),
                    Vehic_placa = c.String(maxLength: 128),
                    Manif_Nume = c.String(maxLength: 128),
                    Soc_Codigo = c.String(maxLength: 128),
                })
                .PrimaryKey(t => t.Despa_NumeDespacho);
            
            // The key joins all six non-nullable columns, so only the whole set identifies a row.
            // For example, remesa "A1" in despacho 5 with observation "x" and the same remesa in
            // despacho 5 with observation "y" are two separate rows. Changing any of these six
            // values changes the row's identity. The nullable Tercero_*, Soc_Codigo and Remes_Peso
            // columns stay out of the key, because key columns must be non-null.
            CreateTable(
                "dbo.Remesa",
                c => new
                {
                    Remes_NumeRemesa = c.String(nullable: false, maxLength: 128),
                    Despa_NumeDespacho = c.Int(nullable: false),
                    Custo_CodiCliente = c.String(nullable: false, maxLength: 128),
                    Remit_CodiRemitente = c.String(nullable: false, maxLength: 128),
                    Desti_CodiDestinatario = c.String(nullable: false, maxLength: 128),
                    Remes_Observacion = c.String(nullable: false, maxLength: 128),
                    Tercero_NombreOtro = c.String(maxLength: 128),
                    Tercero_IdentOtro = c.String(maxLength: 128),
                    Tercero_TipoIdentOtro = c.String(maxLength: 128),
                    Soc_Codigo = c.String(maxLength: 128),
                    Remes_Peso = c.Single(),
                })
                .PrimaryKey(t => new { t.Remes_NumeRemesa, t.Despa_NumeDespacho, t.Custo_CodiCliente, t.Remit_CodiRemitente, t.Desti_CodiDestinatario, t.Remes_Observacion });
            
            // Every non-nullable column here, Caduc_Fecha included, is listed in the composite
            // key. Only the nullable Remes_ValDeclarado, Remes_Peso, Tarifa and Soc_Codigo are
            // left out. A changed phone, address or any other listed value therefore gives a new
            // key instead of matching the existing row. An insert hits a key violation only when
            // every listed value repeats an existing row.
            CreateTable(
                "dbo.RemesaPaqueteria",
                c => new
                {
                    Remes_NumeRemesa = c.String(nullable: false, maxLength: 128),
                    Enrut_Codigo = c.String(nullable: false, maxLength: 128),
                    Tipo_Envio = c.String(nullable: false, maxLength: 128),
                    Eenvi_Codigo = c.String(nullable: false, maxLength: 128),
                    Tipo_Empaque = c.String(nullable: false, maxLength: 128),
                    Tipo_Remesa = c.String(nullable: false, maxLength: 128),
                    Clien_DireRemitente = c.String(nullable: false, maxLength: 128),
                    Remit_DireRemitente = c.String(nullable: false, maxLength: 128),
                    Clien_PlanRemitente = c.String(nullable: false, maxLength: 128),
                    Remit_PlanRemitente = c.String(nullable: false, maxLength: 128),
                    Clien_UbicRemitente = c.String(nullable: false, maxLength: 128),
                    Remit_UbicRemitente = c.String(nullable: false, maxLength: 128),
                    Clien_CodiRemitente = c.String(nullable: false, maxLength: 128),
                    Clien_NombRemitente = c.String(nullable: false, maxLength: 128),
                    Clien_TeleRemitente = c.String(nullable: false, maxLength: 128),
                    Remit_NombRemitente = c.String(nullable: false, maxLength: 128),
                    Remit_TeleRemitente = c.String(nullable: false, maxLength: 128),
                    Desti_NombDestinatario = c.String(nullable: false, maxLength: 128),
                    Clien_DireDestinatario = c.String(nullable: false, maxLength: 128),
                    Desti_DireDestinatario = c.String(nullable: false, maxLength: 128),
                    Clien_PlanDestinatario = c.String(nullable: false, maxLength: 128),
                    Desti_PlanDestinatario = c.String(nullable: false, maxLength: 128),
                    Clien_UbicDestinatario = c.String(nullable: false, maxLength: 128),
                    Desti_UbicDestinatario = c.String(nullable: false, maxLength: 128),
                    Clien_TeleDestinatario = c.String(nullable: false, maxLength: 128),
                    Desti_TeleDestinatario = c.String(nullable: false, maxLength: 128),
                    Caduc_Fecha = c.DateTime(nullable: false),
                    Remes_ValDeclarado = c.Double(),
                    Remes_Peso = c.Single(),
                    Clien_CodiRemi = c.String(nullable: false, maxLength: 128),
                    Desti_CodiDest = c.String(nullable: false, maxLength: 128),
                    Remes_Observacion = c.String(nullable: false, maxLength: 128),
                    Remes_RefOrigen = c.String(nullable: false, maxLength: 128),
                    Tipo_Env = c.String(nullable: false, maxLength: 128),
                    Cod_Transportadora = c.String(nullable: false, maxLength: 128),
                    Cod_Ruta = c.String(nullable: false, maxLength: 128),
                    Tip_Ubi_Rem = c.String(nullable: false, maxLength: 128),
                    Ubi_Rem = c.String(nullable: false, maxLength: 128),
                    Dir_Rem = c.String(nullable: false, maxLength: 128),
                    Plan_Rem = c.String(nullable: false, maxLength: 128),
                    Tip_Ubi_Des = c.String(nullable: false, maxLength: 128),
                    Ubi_Des = c.String(nullable: false, maxLength: 128),
                    Dir_Des = c.String(nullable: false, maxLength: 128),
                    Plan_Des = c.String(nullable: false, maxLength: 128),
                    Tip_Ide_Rem = c.String(nullable: false, maxLength: 128),
                    Num_Ide_Rem = c.String(nullable: false, maxLength: 128),
                    Tip_Ide_Des = c.String(nullable: false, maxLength: 128),
                    Num_Ide_Des = c.String(nullable: false, maxLength: 128),
                    Tarifa = c.Double(),
                    Cod_Agencia = c.String(nullable: false, maxLength: 128),
                    Tip_Ide_Rel = c.String(nullable: false, maxLength: 128),
                    Num_Ide_Rel = c.String(nullable: false, maxLength: 128),
                    Nom_Rel = c.String(nullable: false, maxLength: 128),
                    Soc_Codigo = c.String(maxLength: 128),
                })
                .PrimaryKey(t => new { t.Remes_NumeRemesa, t.Enrut_Codigo, t.Tipo_Envio, t.Eenvi_Codigo, t.Tipo_Empaque, t.Tipo_Remesa, t.Clien_DireRemitente, t.Remit_DireRemitente, t.Clien_PlanRemitente, t.Remit_PlanRemitente, t.Clien_UbicRemitente, t.Remit_UbicRemitente, t.Clien_CodiRemitente, t.Clien_NombRemitente, t.Clien_TeleRemitente, t.Remit_NombRemitente, t.Remit_TeleRemitente, t.Desti_NombDestinatario, t.Clien_DireDestinatario, t.Desti_DireDestinatario, t.Clien_PlanDestinatario, t.Desti_PlanDestinatario, t.Clien_UbicDestinatario, t.Desti_UbicDestinatario, t.Clien_TeleDestinatario, t.Desti_TeleDestinatario, t.Caduc_Fecha, t.Clien_CodiRemi, t.Desti_CodiDest, t.Remes_Observacion, t.Remes_RefOrigen, t.Tipo_Env, t.Cod_Transportadora, t.Cod_Ruta, t.Tip_Ide_Rem, t.Num_Ide_Rem, t.Tip_Ide_Des, t.Num_Ide_Des, t.Tip_Ubi_Rem, t.Ubi_Rem, t.Dir_Rem, t.Plan_Rem, t.Tip_Ubi_Des, t.Ubi_Des, t.Dir_Des, t.Plan_Des, t.Cod_Agencia, t.Tip_Ide_Rel, t.Num_Ide_Rel, t.Nom_Rel });
            
        }
        
        /// <summary>
        /// Reverses Up by dropping the three tables in the opposite order from the one they were
        /// created in, and their rows go with them. Calling it on a database where Up never ran
        /// fails at the first DropTable, because the table it names does not exist.
        /// </summary>
        public override void Down()
        {
            // Dropped first because Up created it last, which keeps the two methods mirrored.
            DropTable("dbo.RemesaPaqueteria");
            DropTable("dbo.Remesa");
            // Dropping this table also drops its identity column, so if Up runs again,
            // Despa_NumeDespacho numbering starts afresh from the seed.
            DropTable("dbo.Despacho");
        }
    }
}
