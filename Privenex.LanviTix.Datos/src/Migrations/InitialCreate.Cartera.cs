/*
 * Defines the schema for the InitialCreate migration. Up builds nine tables with CreateTable, and
 * Down removes the same nine with DropTable in reverse order. Each table has an integer ID key,
 * identity-generated in all tables except VW_CarteraCompleta. No foreign keys or indexes are
 * declared, so rows in different tables relate only through matching values such as IDUNICO,
 * IDCLIENTE and SOCIEDAD. Entity Framework's migration runner calls Up when applying the migration
 * and Down when rolling back past it, using the Id and Target model supplied by the Designer part
 * of this partial class.
 */
namespace Privenex.LanviTix.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Infrastructure.Annotations;
    using System.Data.Entity.Migrations.Builders;
    using System.Data.Entity.Migrations.Model;
    
    /// <summary>
    /// Migración inicial que crea las tablas del modelo.
    /// </summary>
    public partial class InitialCreate : DbMigration
    {
        /// <summary>
        /// Only creates tables. Any table added here also needs a matching DropTable in Down, or a
        /// rollback leaves it behind.
        /// </summary>
        public override void Up()
        {
            // Every column except ID and FECHACAPTURA is a nullable string with no declared
            // maxLength, MONTO included. Amounts are therefore stored as text and must be
            // converted before numeric comparison or sums.
            CreateTable(
                "dbo.CarteraMovimiento",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        CENTROT = c.String(),
                        CO = c.String(),
                        CANAL = c.String(),
                        FORMAPAGO = c.String(),
                        CONTRATO = c.String(),
                        SOCIEDAD = c.String(),
                        CLASE = c.String(),
                        IDUNICO = c.String(),
                        IDCLIENTE = c.String(),
                        IDCLIENTEPAGADOR = c.String(),
                        MONEDA = c.String(),
                        MONTO = c.String(),
                        ESTADO = c.String(),
                        FECHACAPTURA = c.DateTime(),
                        DETALLE = c.String(),
                        ESTADOENVIO = c.String(),
                    })
                .PrimaryKey(t => t.ID);
            
            // Shares IDUNICO, IDCLIENTE and SOCIEDAD with the other Cartera tables. As in
            // CarteraMovimiento, MONTO is text and the date column, FECHAPAGO here, is nullable.
            CreateTable(
                "dbo.CarteraPago",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        IDUNICO = c.String(),
                        IDCLIENTE = c.String(),
                        SOCIEDAD = c.String(),
                        MONEDA = c.String(),
                        MONTO = c.String(),
                        ESTADO = c.String(),
                        FECHAPAGO = c.DateTime(),
                        DETALLE = c.String(),
                        ESTADOENVIO = c.String(),
                    })
                .PrimaryKey(t => t.ID);
            
            // Holds a CODIGO and MENSAJE pair plus FECHARESPUESTA. ESTADOENVIO appears in all four
            // Cartera tables and in VW_CarteraCompleta.
            CreateTable(
                "dbo.CarteraRespuesta",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        IDUNICO = c.String(),
                        IDCLIENTE = c.String(),
                        SOCIEDAD = c.String(),
                        CODIGO = c.String(),
                        MENSAJE = c.String(),
                        FECHARESPUESTA = c.DateTime(),
                        DETALLE = c.String(),
                        ESTADOENVIO = c.String(),
                    })
                .PrimaryKey(t => t.ID);
            
            // Same layout as CarteraRespuesta, with MOTIVO added alongside CODIGO and FECHARECHAZO
            // as the date.
            CreateTable(
                "dbo.CarteraRechazo",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        IDUNICO = c.String(),
                        IDCLIENTE = c.String(),
                        SOCIEDAD = c.String(),
                        MOTIVO = c.String(),
                        CODIGO = c.String(),
                        FECHARECHAZO = c.DateTime(),
                        DETALLE = c.String(),
                        ESTADOENVIO = c.String(),
                    })
                .PrimaryKey(t => t.ID);
            
            // Every column beyond ID except FECHACREACION is nullable text without a maxLength,
            // including ANO and MES. Ordering on those two is textual: for example, '10' sorts
            // before '2'.
            CreateTable(
                "dbo.Cliente",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        ACCOUNT = c.String(),
                        TELEFONO = c.String(),
                        TELEFONO2 = c.String(),
                        MAIL1 = c.String(),
                        NOMBRE = c.String(),
                        RUTCOMPLETO = c.String(),
                        DIRECCION = c.String(),
                        COMUNA = c.String(),
                        CODCOMUNA = c.String(),
                        EMPRESA = c.String(),
                        PATERNO = c.String(),
                        EJECUTIVO = c.String(),
                        SENDING = c.String(),
                        ANO = c.String(),
                        MES = c.String(),
                        FOLDER = c.String(),
                        IDUNICO = c.String(),
                        SOCIEDAD = c.String(),
                        REGION = c.String(),
                        PARENTACOUNT = c.String(),
                        GESTORCALLE = c.String(),
                        STATUS = c.String(),
                        STATUSCODE = c.String(),
                        FECHACREACION = c.DateTime(),
                        IDCARGA = c.String(),
                        TIPO = c.String(),
                    })
                .PrimaryKey(t => t.ID);
            
            // Unlike the Cartera and Cliente tables, Empresa caps each string at 255 characters,
            // so longer values do not fit. FECHACREACION has precision 0, so only whole seconds
            // are kept.
            CreateTable(
                "dbo.Empresa",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        RUT = c.String(maxLength: 255),
                        RAZONSOCIAL = c.String(maxLength: 255),
                        ACTIVO = c.String(maxLength: 255),
                        NOMBREFANTASIA = c.String(maxLength: 255),
                        DIRECCION = c.String(maxLength: 255),
                        COMUNA = c.String(maxLength: 255),
                        PROVINCIA = c.String(maxLength: 255),
                        REGION = c.String(maxLength: 255),
                        GIRO = c.String(maxLength: 255),
                        TELEFONO = c.String(maxLength: 255),
                        TIPO = c.String(maxLength: 255),
                        FECHACREACION = c.DateTime(precision: 0),
                    })
                .PrimaryKey(t => t.ID);
            
            // Stores VALOR, MANIOBRA and TIPOESTADOQUIEBRE as 255-character strings. There is no
            // uniqueness constraint, so identical rows can coexist.
            CreateTable(
                "dbo.ManiobraAcepta",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        VALOR = c.String(maxLength: 255),
                        MANIOBRA = c.String(maxLength: 255),
                        TIPOESTADOQUIEBRE = c.String(maxLength: 255),
                    })
                .PrimaryKey(t => t.ID);
            
            // FECHA is stored as text, not DateTime. RUT, RUTRAIZ and RUTDV are separate unbounded
            // strings with no constraint tying them together.
            CreateTable(
                "dbo.TemporadaEmpresa",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        RUT = c.String(),
                        FECHA = c.String(),
                        ALIAS = c.String(),
                        RUTRAIZ = c.String(),
                        RUTDV = c.String(),
                        RAZONSOCIAL = c.String(),
                        TELEFONO = c.String(),
                        FAX = c.String(),
                        DIRECCION = c.String(),
                        COMUNA = c.String(),
                        REGION = c.String(),
                        NOMBREREPRESENTANTELEGAL = c.String(),
                        RUTREPRESENTANTELEGAL = c.String(),
                    })
                .PrimaryKey(t => t.ID);
            
            // ID has no identity here, so every insert must supply it. The columns repeat
            // CarteraMovimiento minus MONTO, plus RUT and EMPRESA, each capped at 255. The primary
            // key is composite over ID and every column except RUT and EMPRESA, so two rows clash
            // only when all sixteen of those values match.
            CreateTable(
                "dbo.VW_CarteraCompleta",
                c => new
                    {
                        ID = c.Int(nullable: false),
                        CENTROT = c.String(maxLength: 255),
                        CO = c.String(maxLength: 255),
                        CANAL = c.String(maxLength: 255),
                        FORMAPAGO = c.String(maxLength: 255),
                        CONTRATO = c.String(maxLength: 255),
                        SOCIEDAD = c.String(maxLength: 255),
                        CLASE = c.String(maxLength: 255),
                        IDUNICO = c.String(maxLength: 255),
                        IDCLIENTE = c.String(maxLength: 255),
                        IDCLIENTEPAGADOR = c.String(maxLength: 255),
                        MONEDA = c.String(maxLength: 255),
                        ESTADO = c.String(maxLength: 255),
                        FECHACAPTURA = c.DateTime(precision: 0),
                        DETALLE = c.String(maxLength: 255),
                        ESTADOENVIO = c.String(maxLength: 255),
                        RUT = c.String(maxLength: 255),
                        EMPRESA = c.String(maxLength: 255),
                    })
                .PrimaryKey(t => new { t.ID, t.CENTROT, t.CO, t.CANAL, t.FORMAPAGO, t.CONTRATO, t.SOCIEDAD, t.CLASE, t.IDUNICO, t.IDCLIENTE, t.IDCLIENTEPAGADOR, t.MONEDA, t.ESTADO, t.FECHACAPTURA, t.DETALLE, t.ESTADOENVIO });
            
        }
        
        /// <summary>
        /// Reverses Up: each DropTable deletes the table with all its rows, so running this loses
        /// data. No foreign keys link these tables, so no constraint forces the order, but it
        /// mirrors Up in reverse.
        /// </summary>
        public override void Down()
        {
            // Eliminar tablas
            DropTable("dbo.VW_CarteraCompleta");
            // TemporadaEmpresa and ManiobraAcepta carry no relation to the Cartera tables, so they
            // can go before them.
            DropTable("dbo.TemporadaEmpresa");
            DropTable("dbo.ManiobraAcepta");
            DropTable("dbo.Empresa");
            DropTable("dbo.Cliente");
            DropTable("dbo.CarteraRechazo");
            DropTable("dbo.CarteraRespuesta");
            DropTable("dbo.CarteraPago");
            // CarteraMovimiento, the first table Up creates, is dropped last.
            DropTable("dbo.CarteraMovimiento");
        }
    }
}
