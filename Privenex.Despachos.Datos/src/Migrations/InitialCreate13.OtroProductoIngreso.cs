/*
 * Extends the dbo.Ingreso table with 151 new columns through an Entity Framework 6 code-first
 * migration, and removes them again on rollback. Up adds them in fixed families: twelve measures
 * each spread over the suffixes Pqa, Bloque, Lote, Hijo, Vientre and Total, then four measures
 * each paired with the letters A, P, B, L, H, V and T, then seven more six-suffix families, and
 * finally nine standalone columns. Down drops exactly the same names in the reverse order of Up,
 * so the two methods have to be edited together. Every added column accepts NULL, so existing rows
 * are left untouched.
 */
namespace Privenex.Despachos.Datos.Migrations {
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class InitialCreate13 : DbMigration {
        /// <summary>
        /// Runs when the database is migrated forward past this migration; the AddColumn calls only
        /// queue operations that are turned into ALTER TABLE statements afterwards, so nothing here
        /// reads the database or its rows. No builder passes nullable: false or a default value, so
        /// each new column is created nullable and every existing Ingreso row gets NULL in it; an
        /// entity property mapped to one of these columns as a non-nullable double or DateTime
        /// would fail to materialize those older rows.
        /// </summary>
        public override void Up() {
            // First of twelve families, each written as one measure name followed by Pqa, Bloque,
            // Lote, Hijo, Vientre and Total in that order. The Total column is stored alongside
            // the parts, not computed by the database, so whatever writes the row keeps it
            // consistent. c.Double() becomes SQL Server float, an 8-byte binary floating-point
            // type, so values are approximate: 0.1 plus 0.2 in double is 0.30000000000000004, and
            // equality checks against such sums need a tolerance.
            AddColumn("dbo.Ingreso", "PrecioPqa", c => c.Double());
            AddColumn("dbo.Ingreso", "PrecioBloque", c => c.Double());
            AddColumn("dbo.Ingreso", "PrecioLote", c => c.Double());
            AddColumn("dbo.Ingreso", "PrecioHijo", c => c.Double());
            AddColumn("dbo.Ingreso", "PrecioVientre", c => c.Double());
            AddColumn("dbo.Ingreso", "PrecioTotal", c => c.Double());
            AddColumn("dbo.Ingreso", "GastosPqa", c => c.Double());
            AddColumn("dbo.Ingreso", "GastosBloque", c => c.Double());
            AddColumn("dbo.Ingreso", "GastosLote", c => c.Double());
            AddColumn("dbo.Ingreso", "GastosHijo", c => c.Double());
            AddColumn("dbo.Ingreso", "GastosVientre", c => c.Double());
            AddColumn("dbo.Ingreso", "GastosTotal", c => c.Double());
            AddColumn("dbo.Ingreso", "DctosPqa", c => c.Double());
            AddColumn("dbo.Ingreso", "DctosBloque", c => c.Double());
            AddColumn("dbo.Ingreso", "DctosLote", c => c.Double());
            AddColumn("dbo.Ingreso", "DctosHijo", c => c.Double());
            AddColumn("dbo.Ingreso", "DctosVientre", c => c.Double());
            AddColumn("dbo.Ingreso", "DctosTotal", c => c.Double());
            // The name is spelled Pesopqa with a lowercase p, unlike the Pqa suffix in the other
            // families; the column is created with exactly this casing and Down drops the same
            // literal, so any entity mapping or rename has to keep the strings identical.
            AddColumn("dbo.Ingreso", "Pesopqa", c => c.Double());
            AddColumn("dbo.Ingreso", "PesoBloque", c => c.Double());
            AddColumn("dbo.Ingreso", "PesoLote", c => c.Double());
            AddColumn("dbo.Ingreso", "PesoHijo", c => c.Double());
            AddColumn("dbo.Ingreso", "PesoVientre", c => c.Double());
            AddColumn("dbo.Ingreso", "PesoTotal", c => c.Double());
            AddColumn("dbo.Ingreso", "RendimientoPqa", c => c.Double());
            AddColumn("dbo.Ingreso", "RendimientoBloque", c => c.Double());
            AddColumn("dbo.Ingreso", "RendimientoLote", c => c.Double());
            AddColumn("dbo.Ingreso", "RendimientoHijo", c => c.Double());
            AddColumn("dbo.Ingreso", "RendimientoVientre", c => c.Double());
            AddColumn("dbo.Ingreso", "RendimientoTotal", c => c.Double());
            AddColumn("dbo.Ingreso", "ImpuestoPqa", c => c.Double());
            AddColumn("dbo.Ingreso", "ImpuestoBloque", c => c.Double());
            AddColumn("dbo.Ingreso", "ImpuestoLote", c => c.Double());
            AddColumn("dbo.Ingreso", "ImpuestoHijo", c => c.Double());
            AddColumn("dbo.Ingreso", "ImpuestoVientre", c => c.Double());
            AddColumn("dbo.Ingreso", "ImpuestoTotal", c => c.Double());
            // ImporteImpuesto and ImporteContador below repeat the Impuesto and Contador names
            // with an Importe prefix and the same six suffixes, so each of these two measures ends
            // up with two parallel sets of six columns on the same row.
            AddColumn("dbo.Ingreso", "ContadorPqa", c => c.Double());
            AddColumn("dbo.Ingreso", "ContadorBloque", c => c.Double());
            AddColumn("dbo.Ingreso", "ContadorLote", c => c.Double());
            AddColumn("dbo.Ingreso", "ContadorHijo", c => c.Double());
            AddColumn("dbo.Ingreso", "ContadorVientre", c => c.Double());
            AddColumn("dbo.Ingreso", "ContadorTotal", c => c.Double());
            AddColumn("dbo.Ingreso", "ImporteImpuestoPqa", c => c.Double());
            AddColumn("dbo.Ingreso", "ImporteImpuestoBloque", c => c.Double());
            AddColumn("dbo.Ingreso", "ImporteImpuestoLote", c => c.Double());
            AddColumn("dbo.Ingreso", "ImporteImpuestoHijo", c => c.Double());
            AddColumn("dbo.Ingreso", "ImporteImpuestoVientre", c => c.Double());
            AddColumn("dbo.Ingreso", "ImporteImpuestoTotal", c => c.Double());
            AddColumn("dbo.Ingreso", "ImporteContadorPqa", c => c.Double());
            AddColumn("dbo.Ingreso", "ImporteContadorBloque", c => c.Double());
            AddColumn("dbo.Ingreso", "ImporteContadorLote", c => c.Double());
            AddColumn("dbo.Ingreso", "ImporteContadorHijo", c => c.Double());
            AddColumn("dbo.Ingreso", "ImporteContadorVientre", c => c.Double());
            AddColumn("dbo.Ingreso", "ImporteContadorTotal", c => c.Double());
            AddColumn("dbo.Ingreso", "RetenidoPqa", c => c.Double());
            AddColumn("dbo.Ingreso", "RetenidoBloque", c => c.Double());
            AddColumn("dbo.Ingreso", "RetenidoLote", c => c.Double());
            AddColumn("dbo.Ingreso", "RetenidoHijo", c => c.Double());
            AddColumn("dbo.Ingreso", "RetenidoVientre", c => c.Double());
            AddColumn("dbo.Ingreso", "RetenidoTotal", c => c.Double());
            AddColumn("dbo.Ingreso", "NetoPqa", c => c.Double());
            AddColumn("dbo.Ingreso", "NetoBloque", c => c.Double());
            AddColumn("dbo.Ingreso", "NetoLote", c => c.Double());
            AddColumn("dbo.Ingreso", "NetoHijo", c => c.Double());
            AddColumn("dbo.Ingreso", "NetoVientre", c => c.Double());
            AddColumn("dbo.Ingreso", "NetoTotal", c => c.Double());
            // Last of the twelve word-suffixed families; the next block switches to single-letter
            // suffixes.
            AddColumn("dbo.Ingreso", "CmvPqa", c => c.Double());
            AddColumn("dbo.Ingreso", "CmvBloque", c => c.Double());
            AddColumn("dbo.Ingreso", "CmvLote", c => c.Double());
            AddColumn("dbo.Ingreso", "CmvHijo", c => c.Double());
            AddColumn("dbo.Ingreso", "CmvVientre", c => c.Double());
            AddColumn("dbo.Ingreso", "CmvTotal", c => c.Double());
            // Four measures, Flete, Margen, NetoFlete and NetoCorral, repeated for the seven
            // letters A, P, B, L, H, V and T, giving 28 columns. There are seven letters against
            // six word suffixes elsewhere, so code that maps between the two naming schemes cannot
            // pair them one to one by position.
            AddColumn("dbo.Ingreso", "FleteA", c => c.Double());
            AddColumn("dbo.Ingreso", "MargenA", c => c.Double());
            AddColumn("dbo.Ingreso", "NetoFleteA", c => c.Double());
            AddColumn("dbo.Ingreso", "NetoCorralA", c => c.Double());
            AddColumn("dbo.Ingreso", "FleteP", c => c.Double());
            AddColumn("dbo.Ingreso", "MargenP", c => c.Double());
            AddColumn("dbo.Ingreso", "NetoFleteP", c => c.Double());
            AddColumn("dbo.Ingreso", "NetoCorralP", c => c.Double());
            AddColumn("dbo.Ingreso", "FleteB", c => c.Double());
            AddColumn("dbo.Ingreso", "MargenB", c => c.Double());
            AddColumn("dbo.Ingreso", "NetoFleteB", c => c.Double());
            AddColumn("dbo.Ingreso", "NetoCorralB", c => c.Double());
            AddColumn("dbo.Ingreso", "FleteL", c => c.Double());
            AddColumn("dbo.Ingreso", "MargenL", c => c.Double());
            AddColumn("dbo.Ingreso", "NetoFleteL", c => c.Double());
            AddColumn("dbo.Ingreso", "NetoCorralL", c => c.Double());
            AddColumn("dbo.Ingreso", "FleteH", c => c.Double());
            AddColumn("dbo.Ingreso", "MargenH", c => c.Double());
            AddColumn("dbo.Ingreso", "NetoFleteH", c => c.Double());
            AddColumn("dbo.Ingreso", "NetoCorralH", c => c.Double());
            AddColumn("dbo.Ingreso", "FleteV", c => c.Double());
            AddColumn("dbo.Ingreso", "MargenV", c => c.Double());
            AddColumn("dbo.Ingreso", "NetoFleteV", c => c.Double());
            AddColumn("dbo.Ingreso", "NetoCorralV", c => c.Double());
            // The T group closes the letter-suffixed block; like the Total columns it is a plain
            // stored value with no database-side link to the other six letters.
            AddColumn("dbo.Ingreso", "FleteT", c => c.Double());
            AddColumn("dbo.Ingreso", "MargenT", c => c.Double());
            AddColumn("dbo.Ingreso", "NetoFleteT", c => c.Double());
            AddColumn("dbo.Ingreso", "NetoCorralT", c => c.Double());
            // Seven more six-suffix families follow, Pc, UMPeso, Promedio, ImporteFlete,
            // ImporteMargen, UnitarioFlete and UnitarioMargen, 42 columns in all, again ordered
            // Pqa, Bloque, Lote, Hijo, Vientre, Total.
            AddColumn("dbo.Ingreso", "PcPqa", c => c.Double());
            AddColumn("dbo.Ingreso", "PcBloque", c => c.Double());
            AddColumn("dbo.Ingreso", "PcLote", c => c.Double());
            AddColumn("dbo.Ingreso", "PcHijo", c => c.Double());
            AddColumn("dbo.Ingreso", "PcVientre", c => c.Double());
            AddColumn("dbo.Ingreso", "PcTotal", c => c.Double());
            AddColumn("dbo.Ingreso", "UMPesoPqa", c => c.Double());
            AddColumn("dbo.Ingreso", "UMPesoBloque", c => c.Double());
            AddColumn("dbo.Ingreso", "UMPesoLote", c => c.Double());
            AddColumn("dbo.Ingreso", "UMPesoHijo", c => c.Double());
            AddColumn("dbo.Ingreso", "UMPesoVientre", c => c.Double());
            AddColumn("dbo.Ingreso", "UMPesoTotal", c => c.Double());
            AddColumn("dbo.Ingreso", "PromedioPqa", c => c.Double());
            AddColumn("dbo.Ingreso", "PromedioBloque", c => c.Double());
            AddColumn("dbo.Ingreso", "PromedioLote", c => c.Double());
            AddColumn("dbo.Ingreso", "PromedioHijo", c => c.Double());
            AddColumn("dbo.Ingreso", "PromedioVientre", c => c.Double());
            AddColumn("dbo.Ingreso", "PromedioTotal", c => c.Double());
            // ImporteFlete and ImporteMargen, and UnitarioFlete and UnitarioMargen further down,
            // sit beside the letter-suffixed Flete and Margen columns rather than replacing them,
            // so both naming schemes for these measures exist on the same row.
            AddColumn("dbo.Ingreso", "ImporteFletePqa", c => c.Double());
            AddColumn("dbo.Ingreso", "ImporteFleteBloque", c => c.Double());
            AddColumn("dbo.Ingreso", "ImporteFleteLote", c => c.Double());
            AddColumn("dbo.Ingreso", "ImporteFleteHijo", c => c.Double());
            AddColumn("dbo.Ingreso", "ImporteFleteVientre", c => c.Double());
            AddColumn("dbo.Ingreso", "ImporteFleteTotal", c => c.Double());
            AddColumn("dbo.Ingreso", "ImporteMargenPqa", c => c.Double());
            AddColumn("dbo.Ingreso", "ImporteMargenBloque", c => c.Double());
            AddColumn("dbo.Ingreso", "ImporteMargenLote", c => c.Double());
            AddColumn("dbo.Ingreso", "ImporteMargenHijo", c => c.Double());
            AddColumn("dbo.Ingreso", "ImporteMargenVientre", c => c.Double());
            AddColumn("dbo.Ingreso", "ImporteMargenTotal", c => c.Double());
            AddColumn("dbo.Ingreso", "UnitarioFletePqa", c => c.Double());
            AddColumn("dbo.Ingreso", "UnitarioFleteBloque", c => c.Double());
            AddColumn("dbo.Ingreso", "UnitarioFleteLote", c => c.Double());
            AddColumn("dbo.Ingreso", "UnitarioFleteHijo", c => c.Double());
            AddColumn("dbo.Ingreso", "UnitarioFleteVientre", c => c.Double());
            AddColumn("dbo.Ingreso", "UnitarioFleteTotal", c => c.Double());
            AddColumn("dbo.Ingreso", "UnitarioMargenPqa", c => c.Double());
            AddColumn("dbo.Ingreso", "UnitarioMargenBloque", c => c.Double());
            AddColumn("dbo.Ingreso", "UnitarioMargenLote", c => c.Double());
            AddColumn("dbo.Ingreso", "UnitarioMargenHijo", c => c.Double());
            AddColumn("dbo.Ingreso", "UnitarioMargenVientre", c => c.Double());
            AddColumn("dbo.Ingreso", "UnitarioMargenTotal", c => c.Double());
            // Nine standalone columns close Up and, unlike the families above, mix types:
            // SucursalDestino, Tramo and Aduana are int, KmFlete is double, Despachante is text
            // and the last four are date-times. No foreign key or index is created for the int
            // columns, so the database does not check that their values refer to rows in any other
            // table.
            AddColumn("dbo.Ingreso", "SucursalDestino", c => c.Int());
            AddColumn("dbo.Ingreso", "Tramo", c => c.Int());
            AddColumn("dbo.Ingreso", "KmFlete", c => c.Double());
            // c.String() without a maxLength becomes nvarchar(max) on SQL Server, which cannot
            // serve as an index key column; giving a length here would change the generated type.
            AddColumn("dbo.Ingreso", "Despachante", c => c.String());
            AddColumn("dbo.Ingreso", "Aduana", c => c.Int());
            // c.DateTime() maps to the SQL Server datetime type, whose range is narrower than .NET
            // DateTime, so writing default(DateTime), whose year is 1, into this or the next three
            // columns fails with an out-of-range conversion error, while NULL is accepted.
            AddColumn("dbo.Ingreso", "ControlLLega", c => c.DateTime());
            AddColumn("dbo.Ingreso", "ChoferLLega", c => c.DateTime());
            AddColumn("dbo.Ingreso", "FechaEntrada", c => c.DateTime());
            AddColumn("dbo.Ingreso", "EntradaCorral", c => c.DateTime());
        }
        
        /// <summary>
        /// Runs when migrating back to a point before this migration; it removes every column Up
        /// added, and with them any data they hold, so a rollback loses data even though Up lost
        /// none. Each name must match Up's string exactly: a column added in Up but missing here
        /// would survive the rollback and make the next Up fail when it tries to add that column
        /// again.
        /// </summary>
        public override void Down() {
            // The standalone columns go first because Up added them last; DropColumn takes no
            // type, so only the name has to agree with Up.
            DropColumn("dbo.Ingreso", "EntradaCorral");
            DropColumn("dbo.Ingreso", "FechaEntrada");
            DropColumn("dbo.Ingreso", "ChoferLLega");
            DropColumn("dbo.Ingreso", "ControlLLega");
            DropColumn("dbo.Ingreso", "Aduana");
            DropColumn("dbo.Ingreso", "Despachante");
            DropColumn("dbo.Ingreso", "KmFlete");
            DropColumn("dbo.Ingreso", "Tramo");
            DropColumn("dbo.Ingreso", "SucursalDestino");
            // Reverse of the seven trailing six-suffix families, from UnitarioMargen back to Pc,
            // each dropped Total first down to Pqa.
            DropColumn("dbo.Ingreso", "UnitarioMargenTotal");
            DropColumn("dbo.Ingreso", "UnitarioMargenVientre");
            DropColumn("dbo.Ingreso", "UnitarioMargenHijo");
            DropColumn("dbo.Ingreso", "UnitarioMargenLote");
            DropColumn("dbo.Ingreso", "UnitarioMargenBloque");
            DropColumn("dbo.Ingreso", "UnitarioMargenPqa");
            DropColumn("dbo.Ingreso", "UnitarioFleteTotal");
            DropColumn("dbo.Ingreso", "UnitarioFleteVientre");
            DropColumn("dbo.Ingreso", "UnitarioFleteHijo");
            DropColumn("dbo.Ingreso", "UnitarioFleteLote");
            DropColumn("dbo.Ingreso", "UnitarioFleteBloque");
            DropColumn("dbo.Ingreso", "UnitarioFletePqa");
            DropColumn("dbo.Ingreso", "ImporteMargenTotal");
            DropColumn("dbo.Ingreso", "ImporteMargenVientre");
            DropColumn("dbo.Ingreso", "ImporteMargenHijo");
            DropColumn("dbo.Ingreso", "ImporteMargenLote");
            DropColumn("dbo.Ingreso", "ImporteMargenBloque");
            DropColumn("dbo.Ingreso", "ImporteMargenPqa");
            DropColumn("dbo.Ingreso", "ImporteFleteTotal");
            DropColumn("dbo.Ingreso", "ImporteFleteVientre");
            DropColumn("dbo.Ingreso", "ImporteFleteHijo");
            DropColumn("dbo.Ingreso", "ImporteFleteLote");
            DropColumn("dbo.Ingreso", "ImporteFleteBloque");
            DropColumn("dbo.Ingreso", "ImporteFletePqa");
            DropColumn("dbo.Ingreso", "PromedioTotal");
            DropColumn("dbo.Ingreso", "PromedioVientre");
            DropColumn("dbo.Ingreso", "PromedioHijo");
            DropColumn("dbo.Ingreso", "PromedioLote");
            DropColumn("dbo.Ingreso", "PromedioBloque");
            DropColumn("dbo.Ingreso", "PromedioPqa");
            DropColumn("dbo.Ingreso", "UMPesoTotal");
            DropColumn("dbo.Ingreso", "UMPesoVientre");
            DropColumn("dbo.Ingreso", "UMPesoHijo");
            DropColumn("dbo.Ingreso", "UMPesoLote");
            DropColumn("dbo.Ingreso", "UMPesoBloque");
            DropColumn("dbo.Ingreso", "UMPesoPqa");
            DropColumn("dbo.Ingreso", "PcTotal");
            DropColumn("dbo.Ingreso", "PcVientre");
            DropColumn("dbo.Ingreso", "PcHijo");
            DropColumn("dbo.Ingreso", "PcLote");
            DropColumn("dbo.Ingreso", "PcBloque");
            DropColumn("dbo.Ingreso", "PcPqa");
            // The 28 letter-suffixed columns are dropped T first and, within each letter,
            // NetoCorral before NetoFlete, Margen and Flete, the exact reverse of how Up added
            // them.
            DropColumn("dbo.Ingreso", "NetoCorralT");
            DropColumn("dbo.Ingreso", "NetoFleteT");
            DropColumn("dbo.Ingreso", "MargenT");
            DropColumn("dbo.Ingreso", "FleteT");
            DropColumn("dbo.Ingreso", "NetoCorralV");
            DropColumn("dbo.Ingreso", "NetoFleteV");
            DropColumn("dbo.Ingreso", "MargenV");
            DropColumn("dbo.Ingreso", "FleteV");
            DropColumn("dbo.Ingreso", "NetoCorralH");
            DropColumn("dbo.Ingreso", "NetoFleteH");
            DropColumn("dbo.Ingreso", "MargenH");
            DropColumn("dbo.Ingreso", "FleteH");
            DropColumn("dbo.Ingreso", "NetoCorralL");
            DropColumn("dbo.Ingreso", "NetoFleteL");
            DropColumn("dbo.Ingreso", "MargenL");
            DropColumn("dbo.Ingreso", "FleteL");
            DropColumn("dbo.Ingreso", "NetoCorralB");
            DropColumn("dbo.Ingreso", "NetoFleteB");
            DropColumn("dbo.Ingreso", "MargenB");
            DropColumn("dbo.Ingreso", "FleteB");
            DropColumn("dbo.Ingreso", "NetoCorralP");
            DropColumn("dbo.Ingreso", "NetoFleteP");
            DropColumn("dbo.Ingreso", "MargenP");
            DropColumn("dbo.Ingreso", "FleteP");
            DropColumn("dbo.Ingreso", "NetoCorralA");
            DropColumn("dbo.Ingreso", "NetoFleteA");
            DropColumn("dbo.Ingreso", "MargenA");
            DropColumn("dbo.Ingreso", "FleteA");
            // From here the twelve word-suffixed families are removed, Cmv first and Precio last.
            DropColumn("dbo.Ingreso", "CmvTotal");
            DropColumn("dbo.Ingreso", "CmvVientre");
            DropColumn("dbo.Ingreso", "CmvHijo");
            DropColumn("dbo.Ingreso", "CmvLote");
            DropColumn("dbo.Ingreso", "CmvBloque");
            DropColumn("dbo.Ingreso", "CmvPqa");
            DropColumn("dbo.Ingreso", "NetoTotal");
            DropColumn("dbo.Ingreso", "NetoVientre");
            DropColumn("dbo.Ingreso", "NetoHijo");
            DropColumn("dbo.Ingreso", "NetoLote");
            DropColumn("dbo.Ingreso", "NetoBloque");
            DropColumn("dbo.Ingreso", "NetoPqa");
            DropColumn("dbo.Ingreso", "RetenidoTotal");
            DropColumn("dbo.Ingreso", "RetenidoVientre");
            DropColumn("dbo.Ingreso", "RetenidoHijo");
            DropColumn("dbo.Ingreso", "RetenidoLote");
            DropColumn("dbo.Ingreso", "RetenidoBloque");
            DropColumn("dbo.Ingreso", "RetenidoPqa");
            DropColumn("dbo.Ingreso", "ImporteContadorTotal");
            DropColumn("dbo.Ingreso", "ImporteContadorVientre");
            DropColumn("dbo.Ingreso", "ImporteContadorHijo");
            DropColumn("dbo.Ingreso", "ImporteContadorLote");
            DropColumn("dbo.Ingreso", "ImporteContadorBloque");
            DropColumn("dbo.Ingreso", "ImporteContadorPqa");
            DropColumn("dbo.Ingreso", "ImporteImpuestoTotal");
            DropColumn("dbo.Ingreso", "ImporteImpuestoVientre");
            DropColumn("dbo.Ingreso", "ImporteImpuestoHijo");
            DropColumn("dbo.Ingreso", "ImporteImpuestoLote");
            DropColumn("dbo.Ingreso", "ImporteImpuestoBloque");
            DropColumn("dbo.Ingreso", "ImporteImpuestoPqa");
            DropColumn("dbo.Ingreso", "ContadorTotal");
            DropColumn("dbo.Ingreso", "ContadorVientre");
            DropColumn("dbo.Ingreso", "ContadorHijo");
            DropColumn("dbo.Ingreso", "ContadorLote");
            DropColumn("dbo.Ingreso", "ContadorBloque");
            DropColumn("dbo.Ingreso", "ContadorPqa");
            DropColumn("dbo.Ingreso", "ImpuestoTotal");
            DropColumn("dbo.Ingreso", "ImpuestoVientre");
            DropColumn("dbo.Ingreso", "ImpuestoHijo");
            DropColumn("dbo.Ingreso", "ImpuestoLote");
            DropColumn("dbo.Ingreso", "ImpuestoBloque");
            DropColumn("dbo.Ingreso", "ImpuestoPqa");
            DropColumn("dbo.Ingreso", "RendimientoTotal");
            DropColumn("dbo.Ingreso", "RendimientoVientre");
            DropColumn("dbo.Ingreso", "RendimientoHijo");
            DropColumn("dbo.Ingreso", "RendimientoLote");
            DropColumn("dbo.Ingreso", "RendimientoBloque");
            DropColumn("dbo.Ingreso", "RendimientoPqa");
            DropColumn("dbo.Ingreso", "PesoTotal");
            DropColumn("dbo.Ingreso", "PesoVientre");
            DropColumn("dbo.Ingreso", "PesoHijo");
            DropColumn("dbo.Ingreso", "PesoLote");
            DropColumn("dbo.Ingreso", "PesoBloque");
            // Same lowercase-p spelling as in Up; identifier matching follows the database
            // collation, so a differently cased name would still match under a case-insensitive
            // collation but fail under a case-sensitive one.
            DropColumn("dbo.Ingreso", "Pesopqa");
            DropColumn("dbo.Ingreso", "DctosTotal");
            DropColumn("dbo.Ingreso", "DctosVientre");
            DropColumn("dbo.Ingreso", "DctosHijo");
            DropColumn("dbo.Ingreso", "DctosLote");
            DropColumn("dbo.Ingreso", "DctosBloque");
            DropColumn("dbo.Ingreso", "DctosPqa");
            DropColumn("dbo.Ingreso", "GastosTotal");
            DropColumn("dbo.Ingreso", "GastosVientre");
            DropColumn("dbo.Ingreso", "GastosHijo");
            DropColumn("dbo.Ingreso", "GastosLote");
            DropColumn("dbo.Ingreso", "GastosBloque");
            DropColumn("dbo.Ingreso", "GastosPqa");
            // Precio is the first family Up added, so it is the last dropped; once PrecioPqa is
            // gone, none of the columns this migration introduced remain on dbo.Ingreso.
            DropColumn("dbo.Ingreso", "PrecioTotal");
            DropColumn("dbo.Ingreso", "PrecioVientre");
            DropColumn("dbo.Ingreso", "PrecioHijo");
            DropColumn("dbo.Ingreso", "PrecioLote");
            DropColumn("dbo.Ingreso", "PrecioBloque");
            DropColumn("dbo.Ingreso", "PrecioPqa");
        }
    }
}
