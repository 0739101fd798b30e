namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class InitialCreate13 : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(InitialCreate13));
        
        string IMigrationMetadata.Id
        {
            get { return "201604192315417_InitialCreate13"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return "H4sIAAAAAAAEAOw923LcuJHvqfI/IPSUVGSNbEmxs6bslGc0ui5Ho6hGSW7z4oLIpoQIBDAAOJfdzQ/ln+UL8gn5g/yBgQvJngO4ktexTR49XFqNPo2+d+M2lJNnpSxu2RfgBB9zUVIu4Mjq8ord1YaU7LVM2nchDxF8KUJjYKKMlD/IvwBXKc8xR80m4A5wKfdzgrsuYVmXQWGwVBgQfZAvPQ5iNJcseXD//nf3YWhyPpqipQaum1svEpv1IL+G4JRNCUaJTEEYEk2ZdADKBZ/mOv8cgqH2lyg4d1De8AJT+BvkF+hhOXSAcyXEFBVfJLBqv8Ipw3XeP7Pdr4BaEd3Jo3PO7EpHSNyjBevZKxAckG1Y4r1TtgWJKJZPoThYdmfAuJu8/ufLG/HmgwQJXSI0gqoBBSZJpMQMWuO65MAMoS14aHX30T+VbOw/evVbDOcQY57DI1Cgh5V5JFJAzREYQJRlX5bFInRFhL1EXoazFpOZW6/QxyYx/5Dk1xSSkgmAEyUsYCCiruJKMRWXfjzCi9fub3MKuQS7YqRDTPBh1ttJoEfrWSCwvwbJyYl/IJgDqFg4L8XBox5YUx4v8DqtMjFREk3gxNt9G2IpGICj2wYWKBdZ7KZQBKxhJahUyz2AhmVGkyibxWuSEcaFQ3UEes/IeqvLu2Znx4OWDPxwOD9dDTaM8U4k395qzBpm8Q7TRp2R28CyB3+YRKgeqSrthM1pCxSVaYkOII6PFzEuSNgeILfk5/wbdJ8DZFRlZ3CM9wBqIwD8zOTf/fW7/0A1ndzLHDEGndha5EQUe99Aks3UVyOZ5kAFMLFA03ysSrZFIBYLMONAvC5lLhOg6A4QO/Jj/neqZ8AdFJlZE2kNwDqo4D8L+Tf7fWr/0A5W13DHDEEnao6wbQQtX0CSzVQXgguxlxAMNARP0nZgiWFCxgSYzDsSLUmaSQDoA5urL/B91IIBlVHVlN4DqI4Dyr+Wf7fXL/0AFg6rhHmhEHarBihhSvrclpqgmhA8RImg4b4yRYlLGBNjfORAtSZpJAOgDW6sv8H3kggGVUdWU3gOojgPKv5Z/t9cvfQB2DquEP6EQdqsGKGFK+tyWmqCaEMxEiaDhvlJFiUsYE2N85EC1JmkkA6ANbqy/wfeTCAZVR1ZTeA6iOA8q/ln+31y/9AHYOq4Q/oRB2qwYoYUr63JaaoJoQzESJoOG+UkWJSxgTpnzkQLUmaSQDoA1urL/B95MIBlVHVlN4DqI4Dyr+Wf7fXL/0Adg6rhD+hEHarBihhSvrclpqgmhDMRImg4b5SRYlLGBNjfORAtSZpJAOgDW6sv8H3owgGVUdWU3gOojgPKv5Z/t9cv/QB2DquEP6EQdqsGKGFK+tyWmqCaEMxEiaDhvlJFiUsYE2N85EC1JmkkA6ANbqy/wfezCAZVR1ZTeA6iOA8q/ln+31y/9AHYOq4Q/oRB2qwYoYUr63JaaoJoQzESJoOG+UkWJSxgTpnzkQLUmaSQDoA1urL/B99MIBlVHVlN4DqI4Dyr+Wf7fXL/0Adg6rhD+hEHarBihhSvrclpqgmhDMRImg4b5SRYlLGBNjfORAtSZpJAOgDW6sv8H3swgGVUdWU3gOojgPKv5Z/t9cv/QB2DquEP6EQdqsGKGFK+tyWmqCaEMxEiaDhvlJFiUsYE2N85EC1JmkkA6ANbqy/wfezCAZVR1ZTeA6iOA8q/ln+31y/9AHYOq4Q/oRB2qwYoYUr63JaaoJoQzESJoOG+UkWJSxgTpnzkQLUmaSQDoA1urL/B97MIBlVHVlN4DqI4Dyr+Wf7fXL/0Adg6rhD+hEHarBihhSvrclpqgmhDMRImg4b5SRYlLGBNjfORAtSZpJAOgDW6sv8H3swgGVUdWU3gOojgPKv5Z/t9cv/QB2DquEP6EQdqsGKGFK+tyWmqCaEMxEiaDhvlJFiUsYE2N85EC1JmkkA6ANbqy/wfezCAZVR1ZTeA6iOA8q/ln+31y/9AHYOq4Q/oRB2qwYoYUr63JaaoJoQzESJoOG+UkWJSxgTpnzkQLUmaSQDoA1urL/B95MIBlVHVlN4DqI4Dyr+Wf7fXL/0Adg6rhD+hEHarBihhSvrclpqgmhDMRImg4b5SRYlLGBNjfORAtSZpJAOgDW6sv8H3swgGVUdWU3gOojgPKv5Z/t9cv/QB2DquEP6EQdqsGKGFK+tyWmqCaEMxEiaDhvlJFiUsYE2N85EC1JmkkA6ANbqy/wfezCAZVR1ZTeA6iOA8q/ln+31y/9AHYOq4Q/oRB2qwYoYUr63JaaoJoQzESJoOG+UkWJSxgTpnzkQLUmaSQDoA1urL/B97MIBlVHVlN4DqI4Dyr+Wf7fXL/0Adg6rhD+hEHarBihhSvrclpqgmhDMRImg4b5SRYlLGBNjfORAtSZpJAOgDW6sv8H3swgGVUdWU3gOojgPKv5Z/t9cv/QB2DquEP6EQdqsGKGFK+tyWmqCaEMxEiaDhvlJFiUsYE2N85EC1JmkkA6ANbqy/wfezCAZVR1ZTeA6iOA8q/ln+31y/9AHYOq4Q/oRB2qwYoYUr63JaaoJoQzESJoOG+UkWJSxgTpnzkQLUmaSQDoA1urL/B95MIBlVHVlN4DqI4Dyr+Wf7fXL/0Adg6rhD+hEHarBihhSvrclpqgmhDMRImg4b5SRYlLGBNjfORAtSZpJAOgDW6sv8H3swgGVUdWU3gOojgPKv5Z/t9cv/QB2DquEP6EQdqsGKGFK+tyWmqCaEMxEiaDhvlJFiUsYE2N85EC1JmkkA6ANbqy/wfezCAZVR1ZTeA6iOA8q/ln+31y/9AHYOq4Q/oRB2qwYoYUr63JaaoJoQzESJoOG+UkWJSxgTpnzkQLUmaSQDoA1urL/B97MIBlVHVlN4DqI4Dyr+Wf7fXL/0Adg6rhD+hEHarBihhSvrclpqgmhDMRImg4b5SRYlLGBNjfORAtSZpJAOgDW6sv8H3swgGVUdWU3gOojgPKv5Z/t9cv/QB2DquEP6EQdqsGKGFK+tyWmqCaEMxEiaDhvlJFiUsYE2N85EC1JmkkA6ANbqy/wfezCAZVR1ZTeA6iOA8q/ln+31y/9AHYOq4R/0qFlDlUUqb1h/Cv8AAAD//1BLAQIAABQABwH3AQCbAQAAWQoAAAAA"; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        public override void Up()
        {
            AlterColumn("Despachos.tblItemCotizadoCargue", "CantidadEstandar", c => c.Double(nullable: false));
            AlterColumn("Despachos.tblItemCotizadoCargue", "CantidadEmbalaje", c => c.Double(nullable: false));
            AlterColumn("Despachos.tblItemCotizadoCargue", "CantidadFijaEmbalaje", c => c.Double(nullable: false));
            AlterColumn("Despachos.tblItemCotizadoCargue", "CantidadEstandarSelladoCarton", c => c.Double(nullable: false));
            AlterColumn("Despachos.tblItemCotizadoCargue", "CantidadEstandarSelladoLamina", c => c.Double(nullable: false));
            AlterColumn("Despachos.tblItemCotizadoCargue", "CantidadSelladoLaminaTemperatura", c => c.Double(nullable: false));
            AlterColumn("Despachos.tblItemCotizadoCargue", "CantidadSelladoLaminaFlejado", c => c.Double(nullable: false));
            AlterColumn("Despachos.tblItemCotizadoCargue", "CantidadSelladoLaminaCargar", c => c.Double(nullable: false));
            AlterColumn("Despachos.tblItemCotizadoCargue", "CantidadFlejadoCintaPlastica", c => c.Double(nullable: false));
            AlterColumn("Despachos.tblItemCotizadoCargue", "CantidadFlejadoCintaMetalica", c => c.Double(nullable: false));
            AlterColumn("Despachos.tblItemCotizadoCargue", "CantidadUnificacionGuaya", c => c.Double(nullable: false));
            AlterColumn("Despachos.tblItemCotizadoCargue", "CantidadUnificacionCintaBlanca", c => c.Double(nullable: false));
            AlterColumn("Despachos.tblItemCotizadoCargue", "CantidadUnificacionElementos", c => c.Double(nullable: false));
            AlterColumn("Despachos.tblItemCotizadoCargue", "CantidadUnificacionAmarre", c => c.Double(nullable: false));
            AlterColumn("Despachos.tblItemCotizadoCargue", "CantidadUnificacionSuncho", c => c.Double(nullable: false));
            AlterColumn("Despachos.tblItemCotizadoCargue", "CantidadUnificacionMalla", c => c.Double(nullable: false));
            AlterColumn("Despachos.tblItemCotizadoCargue", "CantidadCargueRampla", c => c.Double(nullable: false));
            AlterColumn("Despachos.tblItemCotizadoCargue", "CantidadCargueCarroAlto", c => c.Double(nullable: false));
            AlterColumn("Despachos.tblItemCotizadoCargue", "CantidadCargueMontacargasEnRampla", c => c.Double(nullable: false));
            AlterColumn("Despachos.tblItemCotizadoCargue", "CantidadCargueMontacargasFueraRampla", c => c.Double(nullable: false));
            AlterColumn("Despachos.tblItemCotizadoCargue", "CantidadCargueManualEnRampla", c => c.Double(nullable: false));
            AlterColumn("Despachos.tblItemCotizadoCargue", "CantidadCargueManualFueraRampla", c => c.Double(nullable: false));
            AlterColumn("Despachos.tblItemCotizadoCargue", "CantidadCargueTransPaletizado", c => c.Double(nullable: false));
            AlterColumn("Despachos.tblItemCotizadoCargue", "CantidadCargueItemsIncompletos", c => c.Double(nullable: false));
            AlterColumn("Despachos.tblItemCotizadoCargue", "CantidadCargueItemsProductoEmbolsado", c => c.Double(nullable: false));
            AlterColumn("Despachos.tblItemCotizadoCargue", "CantidadCargueEsperaNoEstandar", c => c.Double(nullable: false));
            AlterColumn("Despachos.tblItemCotizadoCargue", "CantidadCargueAjusteFueraZonaCargue", c => c.Double(nullable: false));
            AlterColumn("Despachos.tblItemCotizadoCargue", "CantidadCargueAjusteCamaIncompleta", c => c.Double(nullable: false));
            AlterColumn("Despachos.tblItemCotizadoCargue", "CantidadCargueAjustePorEmbolsado", c => c.Double(nullable: false));
            AlterColumn("Despachos.tblItemCotizadoCargue", "CantidadCargueAjustePorEmpaqueExterno", c => c.Double(nullable: false));
            AlterColumn("Despachos.tblItemCotizadoCargue", "CantidadCargueConsolidacionPicking", c => c.Double(nullable: false));
        }
        
        public override void Down()
        {
            AlterColumn("Despachos.tblItemCotizadoCargue", "CantidadCargueConsolidacionPicking", c => c.Double(nullable: false));
            AlterColumn("Despachos.tblItemCotizadoCargue", "CantidadCargueAjustePorEmpaqueExterno", c => c.Double(nullable: false));
            AlterColumn("Despachos.tblItemCotizadoCargue", "CantidadCargueAjustePorEmbolsado", c => c.Double(nullable: false));
            AlterColumn("Despachos.tblItemCotizadoCargue", "CantidadCargueAjusteCamaIncompleta", c => c.Double(nullable: false));
            AlterColumn("Despachos.tblItemCotizadoCargue", "CantidadCargueAjusteFueraZonaCargue", c => c.Double(nullable: false));
            AlterColumn("Despachos.tblItemCotizadoCargue", "CantidadCargueEsperaNoEstandar", c => c.Double(nullable: false));
            AlterColumn("Despachos.tblItemCotizadoCargue", "CantidadCargueItemsProductoEmbolsado", c => c.Double(nullable: false));
            AlterColumn("Despachos.tblItemCotizadoCargue", "CantidadCargueItemsIncompletos", c => c.Double(nullable: false));
            AlterColumn("Despachos.tblItemCotizadoCargue", "CantidadCargueTransPaletizado", c => c.Double(nullable: false));
            AlterColumn("Despachos.tblItemCotizadoCargue", "CantidadCargueManualFueraRampla", c => c.Double(nullable: false));
            AlterColumn("Despachos.tblItemCotizadoCargue", "CantidadCargueManualEnRampla", c => c.Double(nullable: false));
            AlterColumn("Despachos.tblItemCotizadoCargue", "CantidadCargueMontacargasFueraRampla", c => c.Double(nullable: false));
            AlterColumn("Despachos.tblItemCotizadoCargue", "CantidadCargueMontacargasEnRampla", c => c.Double(nullable: false));
            AlterColumn("Despachos.tblItemCotizadoCargue", "CantidadCargueCarroAlto", c => c.Double(nullable: false));
            AlterColumn("Despachos.tblItemCotizadoCargue", "CantidadCargueRampla", c => c.Double(nullable: false));
            AlterColumn("Despachos.tblItemCotizadoCargue", "CantidadUnificacionMalla", c => c.Double(nullable: false));
            AlterColumn("Despachos.tblItemCotizadoCargue", "CantidadUnificacionSuncho", c => c.Double(nullable: false));
            AlterColumn("Despachos.tblItemCotizadoCargue", "CantidadUnificacionAmarre", c => c.Double(nullable: false));
            AlterColumn("Despachos.tblItemCotizadoCargue", "CantidadUnificacionElementos", c => c.Double(nullable: false));
            AlterColumn("Despachos.tblItemCotizadoCargue", "CantidadUnificacionCintaBlanca", c => c.Double(nullable: false));
            AlterColumn("Despachos.tblItemCotizadoCargue", "CantidadUnificacionGuaya", c => c.Double(nullable: false));
            AlterColumn("Despachos.tblItemCotizadoCargue", "CantidadFlejadoCintaMetalica", c => c.Double(nullable: false));
            AlterColumn("Despachos.tblItemCotizadoCargue", "CantidadFlejadoCintaPlastica", c => c.Double(nullable: false));
            AlterColumn("Despachos.tblItemCotizadoCargue", "CantidadSelladoLaminaCargar", c => c.Double(nullable: false));
            AlterColumn("Despachos.tblItemCotizadoCargue", "CantidadSelladoLaminaFlejado", c => c.Double(nullable: false));
            AlterColumn("Despachos.tblItemCotizadoCargue", "CantidadSelladoLaminaTemperatura", c => c.Double(nullable: false));
            AlterColumn("Despachos.tblItemCotizadoCargue", "CantidadEstandarSelladoLamina", c => c.Double(nullable: false));
            AlterColumn("Despachos.tblItemCotizadoCargue", "CantidadEstandarSelladoCarton", c => c.Double(nullable: false));
            AlterColumn("Despachos.tblItemCotizadoCargue", "CantidadFijaEmbalaje", c => c.Double(nullable: false));
            AlterColumn("Despachos.tblItemCotizadoCargue", "CantidadEmbalaje", c => c.Double(nullable: false));
            AlterColumn("Despachos.tblItemCotizadoCargue", "CantidadEstandar", c => c.Double(nullable: false));
        }
    }
}
