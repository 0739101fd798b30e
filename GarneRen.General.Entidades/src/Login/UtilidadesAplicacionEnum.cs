namespace GarneRen.General.Entidades.Login
{
    /// <summary>
    /// Identifiers of the applications, sites and services. The values are explicit and not in
    /// order, and the gaps are not used here, so pick a new number by checking every member.
    /// </summary>
    public enum UtilidadesAplicacionEnum
    {
        Suscriptor                    =   1,
        Facturacion                   =   2,
        
        /// <summary>
        /// Web service de logica para WebUtilidades
        /// </summary>
        WebUtilidades                 =   3,

        /// <summary>
        /// Web service de logica para WebLogin
        /// </summary>
        WebLogin                      =   4,

        /// <summary>
        /// Web service del proyecto WebApiLogin
        /// </summary>
        WebApiLogin                   =   5,

        /// <summary>
        /// QA - Datos biométricos
        /// </summary>
        DatosBiometricos              =   6,

        /// <summary>
        /// Sitio de logica para WebDespachos
        /// </summary>
        WebDespachos                  =   8,

        /// <summary>
        /// Sitio de logica para WebDocumentos
        /// </summary>
        WebDocumentos                 =   9,

        /// <summary>
        /// Sitio de logica para WebClasifica
        /// </summary>
        WebClasifica                  =  10,

        /// <summary>
        /// Sitio de logica para WebHerramientas
        /// </summary>
        WebHerramientas               =  11,

        /// <summary>
        /// Web service de procesamientos de Centrales AduaneraS
        /// </summary>
        WebCAM                        =  12,

        // Aplicación DLL WebUtilsDLL
        DLLWebUtils                   =  13,

        // Aplicación: Mesa de ayuda (Privenex2000.MesaAyuda.exe)
        AplicacionMesaAyuda           =  14,

        // Aplicación: Actualizador unificado
        AplicacionActualizador        =  15,

        // Aplicación: Privenex Drive Escritorio
        AplicacionDriveEscritorio     =  16,

        //Sitio de logica para WebLanviTix
        WebLanviTix         = 17,
                

        // Aplicación: SYDELIA - Nuevo servicio de Panel de la revolución
        WebSYDELIA                        =  18,

        //Aplicación: Firmador Local (Antes en Activador)
        AplicacionFirmadorLocal       =  19,

        /// <summary>
        /// Sitio de logica para WebTemporales
        /// </summary>
        WebTemporales            = 20,

        /// <summary>
        /// Servicio web de logica para WebApiFirmador
        /// </summary>
        WebApiFirmador                = 30,

        /// <summary>
        /// Servicio de logica para Privenex 2000 - Servicios Documentos - Firmador
        /// </summary>
        ServicioDocumentosFirmador = 33,

        /// <summary>
        /// Servicio de logica para Privenex 2000 - Servicios Documentos - Notificaciones
        /// </summary>
        ServicioDocumentosNotificaciones = 34,

        /// <summary>
        /// Servicio de logica para Privenex 2000 - Servicios Documentos - Procesador
        /// </summary>
        ServicioDocumentosProcesador = 35,

        /// <summary>
        /// Servicio de logica para Privenex 2000 - Servicios Rensatix - Procesador
        /// </summary>
        ServicioLanviTixProcesador = 38,

        /// <summary>
        /// SITIO:Drive-Contacto
        /// </summary>
        DriveContacto       = 44,

        /// <summary>
        /// SITIO:Coordinador
        /// </summary>
        WebCoordinador      = 43,

        /// <summary>
        /// Servicio de logica para WebApiDocumentos
        /// </summary>
        WebApiDocumentos    = 49,

        /// <summary>
        /// Servicio de logica para ServicioConsultaMOA
        /// </summary>
        ServicioConsultaMOA = 51,

        /// <summary>
        /// Servicio de logica para WebFirmaDigitalAdministración
        /// </summary>
        WebFirmaDigitalAdministracion = 56,

        /// <summary>
        /// Aplicación: Autoridad de registro (Privenex2000.AplicacionAutoridadRegistro.exe)
        /// </summary>
        AplicacionAutoridadRegistro = 57,

        /// <summary>
        /// Sitio de logica para Privenex 2000 - Web Firmador Almacenado
        /// </summary>
        WebFirmaDigitalAR = 58,

        /// <summary>
        /// Sitio de logica para WebFirmaDigital
        /// </summary>
        WebFirmaDigital = 59,

        //Servicio de logica para WebPostRensatix
        WebPostRensatix    = 60,

        //Aplicacion: C# Post Rensatix
        AplicacionPostRensatix = 61,

        /// <summary>
        /// Servicio de logica para WebApiAlritro
        /// </summary>
        WebApiAlritro  =  62,

        //WebApiPosRensatix
        WebApiPostRensatix = 63,

        //ServicioSubidor
        ServicioSubidor = 65,
        
        

        /// <summary>
        /// A value above 65, between the sequential block and the later members.
        /// </summary>
        WebAdministracionFirmador = 93,

        //WEB: Sitio de logica para WebSuscriptor
        WebSuscriptor = 94,

        ///Servicio de logica para Web Alritro
        WebAlritro = 99,

        /// <summary>
        /// Sitio de logica para WebPostRensatixComex
        /// </summary>
        WebPostRensatixComex = 100,

      
        //Servicio de logica para Privenex_FirmaDigital_Firmador_Logica
        Privenex_FirmaDigital_Firmador_Logica = 118,
        
        //Servicio de logica para WebApiFirmador
        ApiFirmador = 68,
        
        // Web API AutoridadRegistro
        WebApiAR = 139,

        // WebAR (Autoridad de registro)
        WebAR = 147,
        
        //WEB: Sitio de logica para WebApiFirmador 'Api REST'
        WebApiCoreFirmador = 150,

        // Proyecto "WebLogin" [Core]
        WebLoginCore = 153,

        // Proyecto "WebApiLogin" [Core]
        WebApiLoginCore = 140,
        
        /// <summary>
        /// The numbers below are not in ascending order, so search the whole list before reusing a
        /// value.
        /// </summary>
        Privenex_TemporalesWebApiV2_WebPage = 165,
        
        /// Servicio de logica para Privenex_Facturacion_GeneradorFacturas_WebApi
        Privenex_Facturacion_GeneradorFacturas_WebApi = 148,
        
        
        /// <summary>
        /// The highest value defined.
        /// </summary>
        Privenex_Repostock_Web = 236,
        // Nombres que usan GarneRen.General y los sitios web. Los que nombran una aplicación ya listada
        // toman su valor; los demás no tienen ID conocido y llevan un valor propio desde 1001.
        LoginWeb = WebLogin,
        LoginWebNetCore = WebLoginCore,
        DespachosWeb = WebDespachos,
        ClasificaWeb = WebClasifica,
        HerramientasWeb = WebHerramientas,
        CAMWeb = WebCAM,
        LanviTixWeb = WebLanviTix,
        TemporalesWeb = WebTemporales,
        UtilidadesWeb = WebUtilidades,
        Drive = WebDocumentos,
        MesaAyudaEscritorio = AplicacionMesaAyuda,
        FirmaLocal = AplicacionFirmadorLocal,
        PostRensatix = WebPostRensatix,
        PostRensatixEscritorio = AplicacionPostRensatix,
        PrivenexComex = WebPostRensatixComex,
        AdministracionFirmadorSuscriptores = WebSuscriptor,
        AdministracionFirmador = WebAdministracionFirmador,
        AdministracionAR = WebFirmaDigitalAdministracion,
        AutoridadRegistro = AplicacionAutoridadRegistro,
        DatosBiometricosAR = DatosBiometricos,
        AlritroWebAR = WebAlritro,
        Login = 1001,
        Escritorio = 1002,
        Despachos = 1003,
        Herramientas = 1004,
        Peltetor = 1005,
        PeltetorAr = 1006,
        GestionWeb = 1007,
        GestionAduanera = 1008,
        FacturacionWeb = 1009,
        FirmaDigital = 1010,
        FirmaDigitalAR = 1011,
        FirmaDigitalWeb = 1012,
        FirmaDigitalFirmador = 1013,
        FirmaDigitalSuscriptor = 1014,
        FirmaDigitalAdministradorFirmador = 1015,
        FirmaDigitalCertificados = 1016,
        FirmaDigitalClientes = 1017,
        CoordinadorAutorizacion = 1018,
        MOAWebServiceV = 1019,
        PrivenexDrive = 1020,
        PrivenexPost = 1021,
        ChatErrores = 1022,
        ChatWiki = 1023,
        ChatMesaAyuda = 1024,
        MesaAyudas = 1025,
        BiometricoCliente = 1026,
        OficinaVirtual = 1027,
        Clasifica = 1028,
        AplicacionClasifica = 1029,
        Presim = 1030,
        Presim_Cabinas_SIM = 1031,
        SIM = 1032,
        SIMCabina = 1033,
        CabinasSIM = 1034,
        CabinasRTC = 1035,
        Advanced = 1036,
        AdvancedZaltano = 1037,
        ZaltanoAdvanced = 1038,
        Utilidades = 1039,
        SuscriptorCertificados = 1040,
        Suscriptores = 1041,
        ClientesWeb = 1042,
        ClientesPrivenex = 1043,
        AplicacionPostSim = 1044,
        AudioAnalysis = 1045,
        Documentos = 1046,
        DocumentosDigitalizados = 1047,
        CAM_App_Tecnica = 1048,
        Administracion_Firmador = 1049,
        ALFACUENTAS = 1050,
        App_Movil = 1051,
        Archivos = 1052,
        Biblioteca = 1053,
        CentroDocumental = 1054,
        Certificaciones = 1055,
        DriveVelvanor = 1056,
        HerramientasVelvanor = 1057,
        Logistica = 1058,
        Mantenimiento = 1059,
        Musica = 1060,
        Nube = 1061,
        Personas = 1062,
        Puerto = 1063,
    }
}
