namespace Privenex.LanviTix.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class InitialCreate49 : DbMigration, System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata
    {
        System.String System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id
        {
            get { return "202007071311017_InitialCreate49"; }
        }
        
        System.String System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        System.String System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        private readonly global::System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(InitialCreate49));
        
        public override void Up()
        {
            DropForeignKey("dbo.Proceso", "ArchivoDespachoID", "dbo.ArchivoDespacho");
            DropForeignKey("dbo.Proceso", "EstadoProcesoArchivoDespachoID", "dbo.EstadoProcesoArchivoDespacho");
            DropForeignKey("dbo.Proceso", "ConversionLicenciaID", "dbo.ConversionLicencia");
            DropForeignKey("dbo.Proceso", "EstadoProcesoConversionLicenciaID", "dbo.EstadoProcesoConversionLicencia");
            DropForeignKey("dbo.Proceso", "LanviTix_DDTID", "dbo.LanviTix_DDT");
            DropForeignKey("dbo.Proceso", "EstadoProcesoDespachoID", "dbo.EstadoProcesoDespacho");
            DropIndex("dbo.Proceso", new[] { "ArchivoDespachoID" });
            DropIndex("dbo.Proceso", new[] { "EstadoProcesoArchivoDespachoID" });
            DropIndex("dbo.Proceso", new[] { "ConversionLicenciaID" });
            DropIndex("dbo.Proceso", new[] { "EstadoProcesoConversionLicenciaID" });
            DropIndex("dbo.Proceso", new[] { "LanviTix_DDTID" });
            DropIndex("dbo.Proceso", new[] { "EstadoProcesoDespachoID" });
            DropTable("dbo.Proceso");
        }
        
        public override void Down()
        {
            CreateTable(
                "dbo.Proceso",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        FechaInicio = c.DateTime(nullable: false),
                        FechaFinPlaneado = c.DateTime(),
                        TiempoEjecucion = c.Long(nullable: false),
                        ArchivoDespachoID = c.Int(),
                        EstadoProcesoArchivoDespachoID = c.Int(),
                        TotalRegistros = c.Int(),
                        LanviTix_DDTID = c.Int(),
                        EstadoProcesoDespachoID = c.Int(),
                        ConversionLicenciaID = c.Int(),
                        EstadoProcesoConversionLicenciaID = c.Int(),
                        Observacion = c.String(nullable: false, maxLength: 128),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateIndex("dbo.Proceso", "EstadoProcesoDespachoID");
            CreateIndex("dbo.Proceso", "LanviTix_DDTID");
            CreateIndex("dbo.Proceso", "EstadoProcesoConversionLicenciaID");
            CreateIndex("dbo.Proceso", "ConversionLicenciaID");
            CreateIndex("dbo.Proceso", "EstadoProcesoArchivoDespachoID");
            CreateIndex("dbo.Proceso", "ArchivoDespachoID");
            AddForeignKey("dbo.Proceso", "EstadoProcesoDespachoID", "dbo.EstadoProcesoDespacho", "ID", cascadeDelete: true);
            AddForeignKey("dbo.Proceso", "LanviTix_DDTID", "dbo.LanviTix_DDT", "ID");
            AddForeignKey("dbo.Proceso", "EstadoProcesoConversionLicenciaID", "dbo.EstadoProcesoConversionLicencia", "ID", cascadeDelete: true);
            AddForeignKey("dbo.Proceso", "ConversionLicenciaID", "dbo.ConversionLicencia", "ID");
            AddForeignKey("dbo.Proceso", "EstadoProcesoArchivoDespachoID", "dbo.EstadoProcesoArchivoDespacho", "ID", cascadeDelete: true);
            AddForeignKey("dbo.Proceso", "ArchivoDespachoID", "dbo.ArchivoDespacho", "ID", cascadeDelete: true);
        }
    }
}
