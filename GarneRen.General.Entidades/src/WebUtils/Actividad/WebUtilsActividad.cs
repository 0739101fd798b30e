namespace GarneRen.General.Entidades.WebUtils.Actividad
{
    using System;
    using GarneRen.General.Entidades.Atributos.SQL;
    using GarneRen.General.Entidades.Atributos.WebUtils;
    using GarneRen.General.Entidades.Enums.WebUtils;

    /// <summary>
    /// Una actividad (pedido a una acción) de un usuario en un sitio: cuándo empezó y terminó, desde qué
    /// navegador, IP y ubicación. Tabla WebUtilsActividad.
    /// </summary>
    public class WebUtilsActividad
    {
        [WebUtilsListaAtributo(Orden = 1, EsIdentificador = true, MostrarEnLista = false)]
        [Sql(PK = true, Identidad = true, Insert = false, Actualizable = false, WhereExiste = true, WhereDelete = true, WhereUpdate = true)]
        public int ID { get; set; }

        public int WebUtilsTipoActividadID { get; set; }

        [WebUtilsListaAtributo(Orden = 2, MostrarEnLista = true, Filtro = true, NombreColumna = "Usuario", TipoDato = WebUtilsTipoDatosListaEnum.UserId)]
        public int? UserId { get; set; }

        [WebUtilsListaAtributo(Orden = 3, MostrarEnLista = true, Filtro = true, NombreColumna = "Inicio")]
        public DateTime FechaInicio { get; set; }

        [WebUtilsListaAtributo(Orden = 4, MostrarEnLista = true, Filtro = true, NombreColumna = "Fin")]
        public DateTime? FechaFin { get; set; }

        public bool Ajax { get; set; }
        public String CodigoUnicoIdentificacion { get; set; }
        public int? ObjetoID { get; set; }

        [WebUtilsListaAtributo(Orden = 5, MostrarEnLista = true, Filtro = true, NombreColumna = "IP")]
        public String IP { get; set; }

        public String GeoLocalizacionLatitud { get; set; }
        public String GeoLocalizacionLongitud { get; set; }
        public String GeoLocalizacionPrecisionMetros { get; set; }
        public String GeoLocalizacionAltitud { get; set; }
        public String GeoLocalizacionAltitudPrecisionMetros { get; set; }
        public String GeoLocalizacionHeading { get; set; }
        public String GeoLocalizacionVelocidad { get; set; }

        [WebUtilsListaAtributo(Orden = 6, MostrarEnLista = true, Filtro = true, NombreColumna = "Navegador")]
        public String Navegador { get; set; }

        public String VersionNavegador { get; set; }

        [WebUtilsListaAtributo(Orden = 7, MostrarEnLista = true, Filtro = true, NombreColumna = "Sistema Operativo")]
        public String SistemaOperativo { get; set; }
    }
}
