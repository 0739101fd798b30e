namespace Privenex.LanviTix.Datos.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class InitialCreate11 : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(InitialCreate11));
        
        string IMigrationMetadata.Id
        {
            get { return "202111030419289_InitialCreate11"; }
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
                "dbo.GrupoEmpresarial",
                c => new
                    {
                        id = c.String(nullable: false, maxLength: 255, unicode: false),
                        descripcion = c.String(unicode: false),
                        bajaLogica = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.id);
            
            CreateTable(
                "dbo.LogDeAccesos",
                c => new
                    {
                        idLogDeAcceso = c.Int(nullable: false, identity: true),
                        fechaDeInicioSesion = c.DateTime(nullable: false),
                        bajaLogica = c.Boolean(nullable: false),
                        Usuario_id = c.String(nullable: false, maxLength: 255, unicode: false),
                    })
                .PrimaryKey(t => t.idLogDeAcceso)
                .ForeignKey("dbo.Usuario", t => t.Usuario_id, cascadeDelete: true)
                .Index(t => t.Usuario_id);
            
            CreateTable(
                "dbo.Usuario",
                c => new
                    {
                        id = c.String(nullable: false, maxLength: 255, unicode: false),
                        UsuarioDominio = c.String(unicode: false),
                        nombreApellido = c.String(unicode: false),
                        mail = c.String(unicode: false),
                        activo = c.Boolean(nullable: false),
                        bajaLogica = c.Boolean(nullable: false),
                        GrupoEmpresarial_id = c.String(nullable: false, maxLength: 255, unicode: false),
                    })
                .PrimaryKey(t => t.id)
                .ForeignKey("dbo.GrupoEmpresarial", t => t.GrupoEmpresarial_id, cascadeDelete: true)
                .Index(t => t.GrupoEmpresarial_id);
            
            CreateTable(
                "dbo.ParametroBD",
                c => new
                    {
                        id = c.String(nullable: false, maxLength: 255, unicode: false),
                        descripcion = c.String(unicode: false),
                        orden = c.Int(nullable: false),
                        bajaLogica = c.Boolean(nullable: false),
                        TipoParametro_id = c.String(nullable: false, maxLength: 255, unicode: false),
                    })
                .PrimaryKey(t => t.id)
                .ForeignKey("dbo.TipoParametro", t => t.TipoParametro_id, cascadeDelete: true)
                .Index(t => t.TipoParametro_id);
            
            CreateTable(
                "dbo.TipoParametro",
                c => new
                    {
                        id = c.String(nullable: false, maxLength: 255, unicode: false),
                        descripcion = c.String(unicode: false),
                        bajaLogica = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.id);
            
            CreateTable(
                "dbo.ParametroProceso",
                c => new
                    {
                        id = c.String(nullable: false, maxLength: 255, unicode: false),
                        descripcion = c.String(unicode: false),
                        orden = c.Int(nullable: false),
                        tipoParametro = c.Int(nullable: false),
                        otroSeparador = c.String(unicode: false),
                        configurable = c.Boolean(nullable: false),
                        transicion = c.Boolean(nullable: false),
                        plan = c.Boolean(nullable: false),
                        bajaLogica = c.Boolean(nullable: false),
                        TipoProceso_id = c.String(nullable: false, maxLength: 255, unicode: false),
                    })
                .PrimaryKey(t => t.id)
                .ForeignKey("dbo.TipoProceso", t => t.TipoProceso_id, cascadeDelete: true)
                .Index(t => t.TipoProceso_id);
            
            CreateTable(
                "dbo.TipoProceso",
                c => new
                    {
                        id = c.String(nullable: false, maxLength: 255, unicode: false),
                        descripcion = c.String(unicode: false),
                        Proyecto_id = c.String(nullable: false, maxLength: 255, unicode: false),
                    })
                .PrimaryKey(t => t.id)
                .ForeignKey("dbo.Proyecto", t => t.Proyecto_id, cascadeDelete: true)
                .Index(t => t.Proyecto_id);
            
            CreateTable(
                "dbo.Proyecto",
                c => new
                    {
                        id = c.String(nullable: false, maxLength: 255, unicode: false),
                        descripcion = c.String(unicode: false),
                        bajaLogica = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.id);
            
            CreateTable(
                "dbo.CampoDeConfiguracion",
                c => new
                    {
                        id = c.String(nullable: false, maxLength: 255, unicode: false),
                        descripcion = c.String(unicode: false),
                        orden = c.Int(nullable: false),
                        tipoParametro = c.Int(nullable: false),
                        otroSeparador = c.String(unicode: false),
                        obligatorio = c.Boolean(nullable: false),
                        pais = c.Boolean(nullable: false),
                        bajaLogica = c.Boolean(nullable: false),
                        ParametroProceso_id = c.String(nullable: false, maxLength: 255, unicode: false),
                    })
                .PrimaryKey(t => t.id)
                .ForeignKey("dbo.ParametroProceso", t => t.ParametroProceso_id, cascadeDelete: true)
                .Index(t => t.ParametroProceso_id);
            
            CreateTable(
                "dbo.CampoDeParametro",
                c => new
                    {
                        id = c.String(nullable: false, maxLength: 255, unicode: false),
                        descripcion = c.String(unicode: false),
                        orden = c.Int(nullable: false),
                        tipoParametro = c.Int(nullable: false),
                        otroSeparador = c.String(unicode: false),
                        obligatorio = c.Boolean(nullable: false),
                        bajaLogica = c.Boolean(nullable: false),
                        ParametroBD_id = c.String(nullable: false, maxLength: 255, unicode: false),
                    })
                .PrimaryKey(t => t.id)
                .ForeignKey("dbo.ParametroBD", t => t.ParametroBD_id, cascadeDelete: true)
                .Index(t => t.ParametroBD_id);
            
            CreateTable(
                "dbo.TipoProcesoGrupoEmpresa",
                c => new
                    {
                        id = c.String(nullable: false, maxLength: 255, unicode: false),
                        bajaLogica = c.Boolean(nullable: false),
                        GrupoEmpresarial_id = c.String(nullable: false, maxLength: 255, unicode: false),
                        TipoProceso_id = c.String(nullable: false, maxLength: 255, unicode: false),
                    })
                .PrimaryKey(t => t.id)
                .ForeignKey("dbo.GrupoEmpresarial", t => t.GrupoEmpresarial_id, cascadeDelete: true)
                .ForeignKey("dbo.TipoProceso", t => t.TipoProceso_id, cascadeDelete: true)
                .Index(t => t.GrupoEmpresarial_id)
                .Index(t => t.TipoProceso_id);
            
            CreateTable(
                "dbo.ValorDeCampoEnConfiguracion",
                c => new
                    {
                        id = c.String(nullable: false, maxLength: 255, unicode: false),
                        valor = c.String(unicode: false),
                        bajaLogica = c.Boolean(nullable: false),
                        TipoProcesoGrupoEmpresa_id = c.String(nullable: false, maxLength: 255, unicode: false),
                        CampoDeConfiguracion_id = c.String(nullable: false, maxLength: 255, unicode: false),
                    })
                .PrimaryKey(t => t.id)
                .ForeignKey("dbo.TipoProcesoGrupoEmpresa", t => t.TipoProcesoGrupoEmpresa_id, cascadeDelete: true)
                .ForeignKey("dbo.CampoDeConfiguracion", t => t.CampoDeConfiguracion_id, cascadeDelete: true)
                .Index(t => t.TipoProcesoGrupoEmpresa_id)
                .Index(t => t.CampoDeConfiguracion_id);
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.TipoProceso", "Proyecto_id", "dbo.Proyecto");
            DropForeignKey("dbo.ValorDeCampoEnConfiguracion", "CampoDeConfiguracion_id", "dbo.CampoDeConfiguracion");
            DropForeignKey("dbo.ValorDeCampoEnConfiguracion", "TipoProcesoGrupoEmpresa_id", "dbo.TipoProcesoGrupoEmpresa");
            DropForeignKey("dbo.TipoProcesoGrupoEmpresa", "TipoProceso_id", "dbo.TipoProceso");
            DropForeignKey("dbo.TipoProcesoGrupoEmpresa", "GrupoEmpresarial_id", "dbo.GrupoEmpresarial");
            DropForeignKey("dbo.ParametroProceso", "TipoProceso_id", "dbo.TipoProceso");
            DropForeignKey("dbo.CampoDeConfiguracion", "ParametroProceso_id", "dbo.ParametroProceso");
            DropForeignKey("dbo.CampoDeParametro", "ParametroBD_id", "dbo.ParametroBD");
            DropForeignKey("dbo.ParametroBD", "TipoParametro_id", "dbo.TipoParametro");
            DropForeignKey("dbo.Usuario", "GrupoEmpresarial_id", "dbo.GrupoEmpresarial");
            DropForeignKey("dbo.LogDeAccesos", "Usuario_id", "dbo.Usuario");
            DropIndex("dbo.ValorDeCampoEnConfiguracion", new[] { "CampoDeConfiguracion_id" });
            DropIndex("dbo.ValorDeCampoEnConfiguracion", new[] { "TipoProcesoGrupoEmpresa_id" });
            DropIndex("dbo.TipoProcesoGrupoEmpresa", new[] { "TipoProceso_id" });
            DropIndex("dbo.TipoProcesoGrupoEmpresa", new[] { "GrupoEmpresarial_id" });
            DropIndex("dbo.CampoDeParametro", new[] { "ParametroBD_id" });
            DropIndex("dbo.CampoDeConfiguracion", new[] { "ParametroProceso_id" });
            DropIndex("dbo.TipoProceso", new[] { "Proyecto_id" });
            DropIndex("dbo.ParametroProceso", new[] { "TipoProceso_id" });
            DropIndex("dbo.ParametroBD", new[] { "TipoParametro_id" });
            DropIndex("dbo.Usuario", new[] { "GrupoEmpresarial_id" });
            DropIndex("dbo.LogDeAccesos", new[] { "Usuario_id" });
            DropTable("dbo.ValorDeCampoEnConfiguracion");
            DropTable("dbo.TipoProcesoGrupoEmpresa");
            DropTable("dbo.CampoDeParametro");
            DropTable("dbo.CampoDeConfiguracion");
            DropTable("dbo.Proyecto");
            DropTable("dbo.TipoProceso");
            DropTable("dbo.ParametroProceso");
            DropTable("dbo.TipoParametro");
            DropTable("dbo.ParametroBD");
            DropTable("dbo.Usuario");
            DropTable("dbo.LogDeAccesos");
            DropTable("dbo.GrupoEmpresarial");
        }
    }
}
