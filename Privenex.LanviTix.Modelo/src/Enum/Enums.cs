using System;

namespace Privenex.LanviTix.Modelo.Enum
{
    /// <summary>
    /// Like every enum in this file, AccionEnum has no member for 0, so an unset field of it
    /// matches no named value.
    /// </summary>
    public enum AccionEnum
    {
        Validacion = 1,
        Oficializacion = 2,
        Conversion = 3
    }

    public enum EstadoConversionLicenciaEnum
    {
        ConvirtiendoLicencia = 1, //El despacho esta convirtiendo licencia
        LicenciaConvertida = 2, //El despacho ha convertido licencia
        ErrorConversionLicencia = 3, //El despacho ha fallado la conversion licencia
        EsperandoRespuesta = 4, //Evento asincronico
        Convertir = 5
    }

    public enum EstadoOficializacionEnum
    {
        Oficializando = 1, //El despacho esta oficializando
        Oficializado = 2, //El despacho ha sido oficializado
        ErrorOficializacion = 3, //El despacho ha fallado la oficializacion
        EsperandoRespuesta = 4, //Evento asincronico
        Oficializar = 5,
        Cancelar = 6,
        PreOficializando = 7
    }

    /// <summary>
    /// Numbers start at 1012, and Finalizado (1014) precedes Cargando (1015), so comparing these
    /// states with &lt; or &gt; does not follow the order of the work.
    /// </summary>
    public enum EstadoProcesoArchivoDespachoEnum
    {
        Pendiente = 1012,           //ConversionLicenciaSiguienteProceso, indica que un despacho se agrego para cargar
        IniciandoSesion = 1013,     //ConversionLicencia indica que esta iniciando sesion en Rensatix (Puede demorar hasta 5 minutos por despacho)
        Finalizado = 1014,          //Finaliza el despacho con la carga del archivo
        Cargando = 1015             //El despacho esta cargando el archivo
    }

    public enum EstadoProcesoConversionLicenciaEnum
    {
        Pendiente = 1,              //ConversionLicenciaSiguienteProceso, indica que un despacho se agrego para convertir licencia
        IniciandoSesion = 2,        //ConversionLicencia indica que esta iniciando sesion en Rensatix (Puede demorar hasta 5 minutos por despacho)
        Cargando = 3,               //El despacho esta convirtiendolo
        Finalizado = 4              //Finaliza el despacho con la conversion
    }

    public enum EstadoProcesoDespachoEnum
    {
        Pendiente = 1,              //DespachoSiguienteProceso, indica que un despacho se agrego para generar o recuperar
        IniciandoSesion = 2,        //Despacho indica que esta iniciando sesion en rensatix (Puede demorar hasta 5 minutos por despacho)
        Procesando = 3,             //Despacho indica que esta procesando y el usuario aun no puede trabajar el despacho
        Finalizado = 4              //Finaliza el despacho con la generacion o recupero
    }

    /// <summary>
    /// Finalizado is 3 here but 4 or 1014 in the other process enums, so states of different enums
    /// must not be compared by number.
    /// </summary>
    public enum EstadoProcesoTelecargaEnum
    {
        Pendiente = 1,              //Detectado un nuevo archivo
        Cargando = 2,               //Esta ejecutando los eventos para importar el despacho.
        Finalizado = 3              //Finaliza el despacho con la carga del archivo
    }

    public enum EstadoTokenDespachanteEnum
    {
        Disponible = 1,
        /// <summary>
        /// El token despachante fue usado y ya no se puede usar nuevamente
        /// </summary>
        Utilizado = 2,
        Vencido = 3,
        Usando = 4
    }

    /// <summary>
    /// Numbers 1 to 6 match EstadoOficializacionEnum member for member; that enum has a further
    /// PreOficializando = 7 with no counterpart here.
    /// </summary>
    public enum EstadoValidacionEnum
    {
        Validando = 1, //El despacho esta Validando
        Validado = 2, //El despacho ha sido validado
        ErrorValidacion = 3, //El despacho ha fallado la validacion
        EsperandoRespuesta = 4, //Evento asincronico
        Validar = 5,
        Cancelar = 6
    }

    public enum OrigenCodeExceptionTypesEnum
    {
        Usuario = 1,
        Aplicacion = 2,
        Password = 3
    }
    public enum TipoUltimoEventoEnum
    {
        Generacion = 1,
        Validacion = 2,
        ConversionLicencia = 3
    }

    public enum TipoValidacionEnum
    {
        Normal = 1,
        Rapida = 2
    }
    /// <summary>
    /// Each window type from Documentos on is followed by its error variant at the next number:
    /// 4/5, 6/7, 8/9.
    /// </summary>
    public enum TipoVentanaRensatixEnum
    {
        InputBox = 1,
        MessageBox = 2,
        ListView = 3,
        Documentos = 4,
        DocumentosError = 5,
        Bultos = 6,
        BultosError = 7,
        Certificaciones = 8,
        CertificacionesError = 9
    }
}
