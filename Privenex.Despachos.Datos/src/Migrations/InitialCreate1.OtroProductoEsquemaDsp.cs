namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class InitialCreate1 : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(InitialCreate1));
        
        string IMigrationMetadata.Id
        {
            get { return "201610062252350_InitialCreate1"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        public override void Up()
        {
            CreateTable(
                "adm.Ciudad",
                c => new
                    {
                        CIUD_Id = c.Int(nullable: false, identity: true),
                        CIUD_Nombre = c.String(unicode: false),
                    })
                .PrimaryKey(t => t.CIUD_Id);
            
            CreateTable(
                "dsp.Ciudad",
                c => new
                    {
                        CIUD_Id = c.Int(nullable: false, identity: true),
                        CIUD_Nombre = c.String(unicode: false),
                    })
                .PrimaryKey(t => t.CIUD_Id);
            
            CreateTable(
                "adm.Departamento",
                c => new
                    {
                        DEPA_Id = c.Int(nullable: false, identity: true),
                        DEPA_Nombre = c.String(unicode: false),
                        PAIS_Id = c.String(unicode: false),
                    })
                .PrimaryKey(t => t.DEPA_Id);
            
            CreateTable(
                "dsp.Departamento",
                c => new
                    {
                        DEPA_Id = c.Int(nullable: false, identity: true),
                        DEPA_Nombre = c.String(unicode: false),
                        PAIS_Id = c.String(unicode: false),
                    })
                .PrimaryKey(t => t.DEPA_Id);
            
            CreateTable(
                "dsp.Despacho",
                c => new
                    {
                        DSDC_Id = c.Int(nullable: false, identity: true),
                        ESDP_Id = c.Int(nullable: false),
                        DSDC_Removido = c.String(unicode: false),
                        DSDC_CantidadParcial = c.Double(),
                        LGDS_Id = c.String(unicode: false),
                        DSDC_NumeroDespachoInicial = c.Int(nullable: false),
                        DSDC_NumeroDespachoFinal = c.Int(nullable: false),
                        DSDC_Numero = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.DSDC_Id);
            
            CreateTable(
                "dsp.EstadoDespacho",
                c => new
                    {
                        ESDP_Id = c.Int(nullable: false, identity: true),
                        ESDP_Estado = c.String(unicode: false),
                        ESDP_Cantidad = c.Double(),
                        PEDI_IdAnuladoTotal = c.String(unicode: false),
                        ESDP_Parcial = c.Int(nullable: false),
                        ESDP_PadreId = c.Int(nullable: false),
                        ESDP_AnuladoParcial = c.Int(nullable: false),
                        DCMT_Id = c.Int(nullable: false),
                        ESDP_TerminadoTotal = c.Int(nullable: false),
                        DPTO_Origen = c.Int(nullable: false),
                        CIUD_Origen = c.Int(nullable: false),
                        DPTO_Destino = c.Int(nullable: false),
                        CIUD_Destino = c.Int(nullable: false),
                        ESDP_Retorno = c.Double(),
                        ESDP_PdfPreliminar = c.String(unicode: false),
                        ESDP_PdfFirmados = c.String(unicode: false),
                        ESDP_Porcentaje = c.Double(),
                        ESDP_Pasos = c.String(unicode: false),
                        ESDP_Version = c.Int(nullable: false),
                        ESDP_Historico = c.String(unicode: false),
                    })
                .PrimaryKey(t => t.ESDP_Id);
            
            CreateTable(
                "dsp.Pais",
                c => new
                    {
                        PAIS_Id = c.Int(nullable: false, identity: true),
                        PAIS_Nombre = c.String(unicode: false),
                    })
                .PrimaryKey(t => t.PAIS_Id);
        }
        
        public override void Down()
        {
            DropTable("dsp.Pais");
            DropTable("dsp.EstadoDespacho");
            DropTable("dsp.Despacho");
            DropTable("dsp.Departamento");
            DropTable("adm.Departamento");
            DropTable("dsp.Ciudad");
            DropTable("adm.Ciudad");
        }
    }
}
