/*
 * Renders a help-desk chat page as one HTML response. The response holds a style block, a client
 * script, a row of service tiles, three columns and hidden dialog containers. The three columns
 * are the Privenex 2000 user list, the open conversation, and clients split into pending and
 * solved tabs. Execute writes everything in order through WriteLiteral and Write, reading the
 * logged-in user from session and handing each service tile to WriteBotonServicio. The embedded
 * script keeps the selected service, user and contact in page globals, fills each pane with
 * server-rendered HTML over AJAX, and polls on intervals. It finds its elements by the ids this
 * class writes, so an id changed in the markup must be changed in the script as well.
 */
using System.Collections.Generic;
using System.Web.Mvc;
using System.Web.Mvc.Html;
using System.Web.WebPages;
using GarneRen.General.Entidades.Login;
using GarneRen.General.Entidades.WebUtils;
using GarneRen.WebUtils.Entidades;
using GarneRen.WebUtils.Entidades.Parametros;
using GarneRen.WebUtils.Utils;

namespace ASP
{
    /// <summary>
    /// Maps the view path to this class so the view engine can resolve the partial to it; the model
    /// type is object and Execute never reads Model.
    /// </summary>
    [PageVirtualPath("~/Views/Shared/Chat/_ChatMesa.cshtml")]
    public class _Views_Shared_Chat__ChatMesa_cshtml : WebViewPage<object>
    {
        /// <summary>
        /// Emitted verbatim ahead of the script and markup. Several of these classes are the ones
        /// the script swaps at runtime: BotonServicio and BotonServicioSeleccionado on the service
        /// tiles, and SeleccionableSolucion and SeleccionableSolucionSeleccionado on the
        /// Solucionado control. Doubled quotes are the verbatim-string escape and reach the page as
        /// single double quotes.
        /// </summary>
        private const string EstilosChat = @"
<style>

    .EncabezadoSeccionChat{
        background-color:#0057b5;
        color:#ffffff;
        border-top-left-radius:15px;
        font-size:18px;
        padding:10px;
    }

    .ServicioChat {
        border: solid;
        border-width: thin;
        padding: 10px;
        font-size: 15px;
        font-weight: bold;
    }

    .Usuario {
        display: inline-flex;
        align-items: center;
    }

    .MensajeEmisor{
        border:solid;
        border-width:thin;
        border-color:#a4a4a4;
        padding:8px;
        margin-bottom:10px;
        background-color:#bad8ad;
        width:50%;
        border-radius: 10px;
        font-family: ""Segoe UI"", Verdana, Helvetica, Sans-Serif;
        display: block;
    }

    .MensajeReceptor{
        border:solid;
        border-width:thin;
        border-color:#a4a4a4;
        padding:8px;
        margin-bottom:10px;
        background-color:#c3d9fc;
        width:50%;
        border-radius: 10px;
        font-family: ""Segoe UI"", Verdana, Helvetica, Sans-Serif;
        display: block;
    }

    .Espacio {
        padding: 8px;
        float: right;
        width: 50%;
    }

    .SeleccionableSolucion {
        cursor: pointer;
        color: #a4a4a4;
    }

        .SeleccionableSolucion:hover {
            color: #39b105;
        }

    .SeleccionableSolucionSeleccionado {
        color: #39b105;
        cursor: pointer;
    }

    .BotonServicio{
        border-style:solid;
        border-width:thin;
        border-color:#a4a4a4;
        cursor:pointer;
        background-color:#d5d5d5;
        width:150px;
    }

    .BotonServicio:hover{
        background-color:#8de965;
    }

    .BotonServicioSeleccionado{
        border-style:solid;
        border-width:thin;
        border-color:#a4a4a4;
        cursor:pointer;
        background-color:#8de965;
        width:150px;
    }

    .BotonServicioCuadroIcono{
        width:100%;
        padding:10px;
        text-align:center;
    }

    .BotonServicioCuadroNombre{
        padding:7px;
        background-color:#0057b5;
        color:#ffffff;
        text-align:center;
    }

    .BotonServicioNoLeidos{
        border-bottom-color:#a4a4a4;
        border-bottom-style:solid;
        border-bottom-width:thin;
        color:#c45400;
        font-size:11px;
        padding:2px;
        background-color:#ffffff;
    }

    .BotonServicioNoSolucionados{
        color:#a13d3d;
        font-size:11px;
        padding:2px;
        background-color:#ffffff;
    }

    .BotonFuncionConversacion{
        background-color:#32529c;
        color:#ffffff;
        padding:10px;
        width:50px;
        display:inline-block;
        cursor:pointer;
    }

    .BotonFuncionConversacion:hover{
        background-color:#5a76b7;
    }

</style>
";

        /// <summary>
        /// Client logic for the page, using jQuery and page-level helpers such as NavegarAjax,
        /// MostrarVentana and CerrarVentana, which must be available when the ready handler runs.
        /// On ready it loads the service counters and both user lists with spinners. It then
        /// refreshes lists, counters and the open help-desk conversation every 60 seconds. Every 7
        /// seconds it reports whether the agent is typing (the text box is non-blank after
        /// trimming) and fetches the conversation status HTML. Elements are mostly reached as
        /// globals named by their id, such as divMensajesChat, relying on browsers exposing id'd
        /// elements as window properties.
        /// </summary>
        private const string ScriptChat = @"
<script>

    var ServicioIDSeleccionado = 1;
    var UserIdContactoSeleccionado = null;
    var UserIdSeleccionado = null;
    var ClienteIdSeleccionado = null;
    var Solucionados = false;
    var SolucionadosUsuarios = false;


    var TimerMesaAyudaUsuariosPrivenex2000;
    var TimerMesaAyudaUsuariosMensajesNoVistos;
    var TimerMesaAyudaMensajesMesaAyuda;
    var TimerMesaAyudaMensajes;

    var TimerEstadosServicios;

    var TimerConversacionActual;
    var TimerEstadoConversacionActual;

    var SumaTimerUsuariosPrivenex2000 = 0;
    var SumaTimerUsuarios = 0;
    var SumaTimerEstadosServicios = 0;

    var SumaTimerMensajesContacto = 0;
    var SumaTimerMensajesAyuda = 0;

    var CantidadNoLeidosRensatix = 0;
    var CantidadNoLeidosInternet = 0;
    var CantidadNoLeidosClasifica = 0;
    var CantidadNoLeidosFirmaDigital = 0;
    var CantidadNoLeidosCobranzas = 0;
    var CantidadNoLeidosSoftware = 0;
    var CantidadNoLeidosVentas = 0;


    $(document).ready(function () {

        ObtenerEstadosServicios();

        SeleccionarUsuariosPrivenex2000(true);
        SeleccionarUsuariosMensajesNoVistos(true);


        TimerMesaAyudaUsuariosPrivenex2000 = setInterval(function () { SumarTimerUsuariosPrivenex2000(); SeleccionarUsuariosPrivenex2000(false); }, 60000);
        TimerMesaAyudaUsuariosMensajesNoVistos = setInterval(function () { SumarTimerUsuarios(); SeleccionarUsuariosMensajesNoVistos(false); }, 60000);

        TimerEstadosServicios = setInterval(function () { SumarTimerEstadosServicios(); ObtenerEstadosServicios(false); }, 60000);


        TimerMesaAyudaMensajesMesaAyuda = setInterval(function () { SumarTimerMensajesAyuda(); SeleccionarMensajeMesaAyuda(false, false); }, 60000);


        TimerConversacionActual = setInterval(function () { EnviarConversacionActual(); }, 7000);
        TimerEstadoConversacionActual = setInterval(function () { ObtenerEstadoConversacionActual(); }, 7000);


        document.querySelector('#FileImagenMensaje').addEventListener('change', function () {

            var reader = new FileReader();
            reader.onload = function () {

                var arrayBuffer = this.result,
                  array = new Uint8Array(arrayBuffer),
                  binaryString = String.fromCharCode.apply(null, array);

                console.log(binaryString);

            }
            reader.readAsArrayBuffer(this.files[0]);

        }, false);


        $('#frmEnviarImagen').submit(function (e) {

            e.preventDefault();

            document.getElementById('MensajeImagen_UserIdReceptor').value = UserIdSeleccionado;
            document.getElementById('MensajeImagen_ServicioID').value = ServicioIDSeleccionado;

            CerrarVentana('divVentanaEnviarImagen');

            DescargarArchivoPersonalizadoSubirImagenes('/WebUtilsLogin/InsertarMensajeImagen', new FormData(this), null)

            SeleccionarMensajeMesaAyuda(false, true);
        });

    });

    function SumarTimerUsuariosPrivenex2000() {
        SumaTimerUsuariosPrivenex2000++;
        divControlTimerUsuariosPrivenex2000.innerHTML = SumaTimerUsuariosPrivenex2000;
    }

    function SumarTimerUsuarios() {
        SumaTimerUsuarios++;
        divControlTimerUsuarios.innerHTML = SumaTimerUsuarios;
    }

    function SumarTimerEstadosServicios() {
        SumaTimerEstadosServicios++;
        divControlTimerEstadosServicios.innerHTML = SumaTimerEstadosServicios;
    }

    function SumarTimerMensajesContacto() {
        SumaTimerMensajesContacto++;
        divControlTimerMensajesContacto.innerHTML = SumaTimerMensajesContacto;
    }

    function SumarTimerMensajesAyuda() {
        SumaTimerMensajesAyuda++;
        divControlTimerMensajesAyuda.innerHTML = SumaTimerMensajesAyuda;
    }

    function EnviarConversacionActual() {

        if (UserIdSeleccionado != null) {

            var Parametros = {};

            Parametros.UserIdConversacion = UserIdSeleccionado;
            Parametros.ServicioID = ServicioIDSeleccionado;

            if (txtMensajeChat.value.trim() != '') {
                Parametros.Escribiendo = true;
            } else {
                Parametros.Escribiendo = false;
            }


            NavegarAjax('/WebUtilsLogin/EnviarConversacionActual', Parametros, function () {

            });

        }

    }

    function ObtenerEstadoConversacionActual() {

        if (UserIdSeleccionado != null) {


            var Parametros = {};

            Parametros.UserId = UserIdSeleccionado;
            Parametros.ServicioID = ServicioIDSeleccionado;


            NavegarAjax('/WebUtilsLogin/ObtenerUsuariosEnConversacion', Parametros, function (EstadoConversacion) {

                divEstadoConversacion.innerHTML = '';
                $('#divEstadoConversacion').html(EstadoConversacion);


            }, null, null, 'html', 'GET');


        }

    }

    function SeleccionarMensajes(MostrarCargando, BajarScroll) {

        if (UserIdContactoSeleccionado != null) {

            divSolucionado.style.display = 'none';

            if (MostrarCargando) {
                CargandoConversacion(true);
            }


            var Parametros = {};

            Parametros.UserId = UserIdContactoSeleccionado;

            NavegarAjax('/WebUtilsLogin/SeleccionarMensajesContacto', Parametros, function (Mensajes) {

                if (UserIdContactoSeleccionado != null) {
                    divMensajesChat.innerHTML = '';
                    $('#divMensajesChat').html(Mensajes);

                    if (MostrarCargando) {
                        CargandoConversacion(false);
                    }
                }

            });

        }

    }

    function SeleccionarUsuario(UserId, UserName, Privenex){

        if (Solucionados) {
            divSolucionado.className = 'SeleccionableSolucionSeleccionado';
        } else {
            divSolucionado.className = 'SeleccionableSolucion';
        }

        ClienteIdSeleccionado = null;
        if (Privenex) {
            UserIdContactoSeleccionado = UserId;
            UserIdSeleccionado = null;

            SeleccionarMensajes(true, true);
        } else {
            UserIdSeleccionado = UserId;
            UserIdContactoSeleccionado = null;

            SeleccionarMensajeMesaAyuda(true, true);
        }

        spanNombreUsuarioSeleccionado.innerHTML = UserName;
        divVentanaInformacionUsuarioChat.title = UserName;

        ObtenerEstadoConversacionActual();
    }


    function SeleccionarMensajeMesaAyuda(MostrarCargando,BajarScroll) {

        if (divMensajesChat.scrollTop === (divMensajesChat.scrollHeight - divMensajesChat.offsetHeight)) {
            BajarScroll = true;
        }

        if (UserIdSeleccionado != null) {

            divSolucionado.style.display = 'block';

            if (MostrarCargando) {
                CargandoConversacion(true);
            }


            var Parametros = {};

            Parametros.UserId = UserIdSeleccionado;
            Parametros.ServicioID = ServicioIDSeleccionado;

            var UserIdSeleccionadoTemporal = UserIdSeleccionado;
            var ServicioIDSeleccionadoTemporal = ServicioIDSeleccionado;

            NavegarAjax('/WebUtilsLogin/SeleccionarMensajesMesaAyuda', Parametros, function (Mensajes) {

                if (UserIdSeleccionadoTemporal == UserIdSeleccionado && ServicioIDSeleccionadoTemporal == ServicioIDSeleccionado) {

                    divMensajesChat.innerHTML = '';
                    $('#divMensajesChat').html(Mensajes);

                    if (MostrarCargando) {
                        CargandoConversacion(false);
                    }

                    if (BajarScroll) {
                        divMensajesChat.scrollTop = divMensajesChat.scrollHeight;
                    }

                }

            }, null, null, 'html', 'GET');

        }

    }


    function InsertarMensaje() {

        var Parametros = {};

        Parametros.Texto = txtMensajeChat.value;


        txtMensajeChat.value = '';
        txtMensajeChat.focus();

        if (Parametros.Texto.trim() != '') {
            if (UserIdSeleccionado != null) {

                Parametros.UserIdReceptor = UserIdSeleccionado;
                Parametros.ServicioID = ServicioIDSeleccionado;

                NavegarAjax('/WebUtilsLogin/InsertarMensaje', Parametros, function () {
                    SeleccionarMensajeMesaAyuda(false, true);
                });

            } else if (ClienteIdSeleccionado != null) {

                Parametros.ClienteIdReceptor = ClienteIdSeleccionado;
                Parametros.ServicioID = ServicioIDSeleccionado;

                NavegarAjax('/WebUtilsLogin/InsertarMensajeCliente', Parametros, function () {
                    SeleccionarMensajeMesaAyudaCliente(false, true);
                });

            } else if (UserIdContactoSeleccionado != null) {

                Parametros.UserIdReceptor = UserIdContactoSeleccionado;

                NavegarAjax('/WebUtilsLogin/InsertarMensajeContacto', Parametros, function () {
                    SeleccionarMensajes(false, true);
                });

            }
        }

    }

    function SeleccionarUsuariosPrivenex2000(MostrarCargando) {

        if (MostrarCargando) {
            CargandoUsuariosPrivenex2000(true);
        }


        var Parametros = {};

        Parametros.ServicioID = ServicioIDSeleccionado;

        var ServicioIDSeleccionadoTemporal = ServicioIDSeleccionado;

        NavegarAjax('/WebUtilsLogin/SeleccionarUsuariosPrivenex', Parametros, function (Usuarios) {

            if (ServicioIDSeleccionadoTemporal == ServicioIDSeleccionado) {
                divUsuariosPrivenex2000.innerHTML = '';
                $('#divUsuariosPrivenex2000').html(Usuarios);

                if (MostrarCargando) {
                    CargandoUsuariosPrivenex2000(false);
                }
            }

        }, null, null, 'html', 'GET');

    }


    function SeleccionarUsuariosMensajesNoVistos(MostrarCargando) {

        if (MostrarCargando) {
            CargandoUsuarios(true);
        }


        var Parametros = {};

        Parametros.ServicioID = ServicioIDSeleccionado;
        Parametros.Solucionado = SolucionadosUsuarios;

        var ServicioIDSeleccionadoTemporal = ServicioIDSeleccionado;
        var SolucionadosUsuariosTemporal = SolucionadosUsuarios;

        NavegarAjax('/WebUtilsLogin/SeleccionarUsuariosMensajesNoVistos', Parametros, function (Usuarios) {

            if (ServicioIDSeleccionadoTemporal == ServicioIDSeleccionado && SolucionadosUsuariosTemporal == SolucionadosUsuarios) {
                if (SolucionadosUsuarios) {
                    divUsuariosSolucionados.innerHTML = '';
                    $('#divUsuariosSolucionados').html(Usuarios);
                } else {
                    divUsuariosPendientes.innerHTML = '';
                    $('#divUsuariosPendientes').html(Usuarios);
                }


                if (MostrarCargando) {
                    CargandoUsuarios(false);
                }
            }


        }, null, null, 'html', 'GET');

    }


    function SeleccionarServicio(ServicioID, spanBoton, NombreServicio) {

        UserIdSeleccionado = null;

        ServicioIDSeleccionado = ServicioID;

        divConversacionChat.style.display = 'block';

        btnServicioRensatixMesaAyuda.className = 'BotonServicio';
        btnServicioInternetMesaAyuda.className = 'BotonServicio';
        btnServicioClasificaMesaAyuda.className = 'BotonServicio';
        btnServicioFirmaDigitalMesaAyuda.className = 'BotonServicio';
        btnServicioCobranzasMesaAyuda.className = 'BotonServicio';
        btnServicioFacturacionMesaAyuda.className = 'BotonServicio';
        btnServicioSoftwareMesaAyuda.className = 'BotonServicio';
        btnServicioVentasMesaAyuda.className = 'BotonServicio';

        spanBoton.className = 'BotonServicioSeleccionado';

        divConversacionChat.style.display = 'none';
        divSinConversacion.style.display = 'block';
        divTituloConversacionChat.style.display = 'none';

        SeleccionarUsuariosPrivenex2000(true);
        SeleccionarUsuariosMensajesNoVistos(true);
    }

    function CargandoConversacion(Cargando) {

        if (Cargando) {
            divTituloConversacionChat.style.display = 'none';
            divSinConversacion.style.display = 'none';
            divConversacionChat.style.display = 'none';
            divCargandoConversacionMesaAyuda.style.display = 'block';
        } else {
            divTituloConversacionChat.style.display = 'block';
            divSinConversacion.style.display = 'none';
            divConversacionChat.style.display = 'block';
            divCargandoConversacionMesaAyuda.style.display = 'none';
        }

        divMensajesChat.scrollTop = divMensajesChat.scrollHeight;
    }

    function CargandoUsuariosPrivenex2000(Cargando) {

        if (Cargando) {
            divUsuariosPrivenex2000.style.display = 'none';
            divCargandoUsuariosPrivenex2000.style.display = 'block';
        } else {
            divUsuariosPrivenex2000.style.display = 'block';
            divCargandoUsuariosPrivenex2000.style.display = 'none';
        }
    }

    function CargandoUsuarios(Cargando) {

        if (Cargando) {
            divListaUsuariosMesaAyuda.style.display = 'none';
            divCargandoUsuariosMesa.style.display = 'block';
        } else {
            divListaUsuariosMesaAyuda.style.display = 'block';
            divCargandoUsuariosMesa.style.display = 'none';
        }
    }

    function CambiarOpcionClientes(Seleccion) {
        if (Seleccion == ""Solucionados"") {
            Solucionados = true;
            OpcionClientesPendientes.className = 'Seleccionable';
            OpcionClientesSolucionados.className = 'SeleccionableSeleccionado';
        } else if(Seleccion == ""Pendientes""){
            Solucionados = false;
            OpcionClientesPendientes.className = 'SeleccionableSeleccionado';
            OpcionClientesSolucionados.className = 'Seleccionable';
        }

        SeleccionarClientesMensajesNoVistos(true);
    }

    function CambiarOpcionUsuarios(Pendientes) {
        if (Pendientes) {
            SolucionadosUsuarios = false;
        } else {
            SolucionadosUsuarios = true;
        }

        SeleccionarUsuariosMensajesNoVistos(true);
    }

    function ObtenerEstadosServicios() {

        NavegarAjax('/WebUtilsLogin/ObtenerEstadosServicios', null, function (Estados) {

            SetearEstado(divServicioRensatixMensajesNoLeidos, divServicioCalnoNixSolucionados, Estados.NoLeidosRensatix, Estados.NoSolucionadosRensatix, CantidadNoLeidosRensatix);
            SetearEstado(divServicioInternetMensajesNoLeidos, divServicioInternetNoSolucionados, Estados.NoLeidosInternet, Estados.NoSolucionadosInternet, CantidadNoLeidosInternet);
            SetearEstado(divServicioClasificaMensajesNoLeidos, divServicioClasificaNoSolucionados, Estados.NoLeidosClasifica, Estados.NoSolucionadosClasifica, CantidadNoLeidosClasifica);
            SetearEstado(divServicioCobranzasMensajesNoLeidos, divServicioCobranzasNoSolucionados, Estados.NoLeidosCobranzas, Estados.NoSolucionadosCobranzas, CantidadNoLeidosCobranzas);
            SetearEstado(divServicioSoftwareMensajesNoLeidos, divServicioSoftwareNoSolucionados, Estados.NoLeidosSoftware, Estados.NoSolucionadosSoftware, CantidadNoLeidosSoftware);
            SetearEstado(divServicioFirmaDigitalMensajesNoLeidos, divServicioFirmaDigitalNoSolucionados, Estados.NoLeidosFirmaDigital, Estados.NoSolucionadosFirmaDigital, CantidadNoLeidosFirmaDigital);
            SetearEstado(divServicioVentasMensajesNoLeidos, divServicioVentasNoSolucionados, Estados.NoLeidosVentas, Estados.NoSolucionadosVentas, CantidadNoLeidosVentas);


            CantidadNoLeidosRensatix = Estados.NoLeidosRensatix;
            CantidadNoLeidosInternet = Estados.NoLeidosInternet;
            CantidadNoLeidosClasifica = Estados.NoLeidosClasifica;
            CantidadNoLeidosCobranzas = Estados.NoLeidosCobranzas;
            CantidadNoLeidosSoftware = Estados.NoLeidosSoftware;
            CantidadNoLeidosFirmaDigital = Estados.NoLeidosFirmaDigital;
            CantidadNoLeidosVentas = Estados.NoLeidosVentas;

        });

    }

    function SetearEstado(divNoLeidos, divNoSolucionados, CantidadNoLeidos, CantidadNoSolucionados, CantidadNoLeidosAnterior) {

        if (CantidadNoLeidos > 0) {
            if (CantidadNoLeidos > 1) {
                divNoLeidos.innerHTML = CantidadNoLeidos + ' mensajes no leidos';
            } else {
                divNoLeidos.innerHTML = CantidadNoLeidos + ' mensaje no leido';
            }
        } else {
            divNoLeidos.innerHTML = '';
        }

        if (CantidadNoSolucionados > 0) {
            if (CantidadNoSolucionados > 1) {
                divNoSolucionados.innerHTML = CantidadNoSolucionados + ' no solucionados';
            } else {
                divNoSolucionados.innerHTML = CantidadNoSolucionados + ' no solucionado';
            }
        } else {
            divNoSolucionados.innerHTML = '';
        }

        if (CantidadNoLeidos > CantidadNoLeidosAnterior) {
            WebUtilsReproducirAudioNuevoMensaje2();
        }
    }

    function MarcarSolucionadoUsuario() {

        divCargandoSolucionado.style.display = 'block';
        divSolucionado.style.display = 'none';

        var Parametros = {};

        Parametros.UserId = UserIdSeleccionado;
        Parametros.ServicioID = ServicioIDSeleccionado;


        NavegarAjax('/WebUtilsLogin/MarcarSolucionadoUsuario', Parametros, function () {
            divSolucionado.className = 'SeleccionableSolucionSeleccionado';
            divCargandoSolucionado.style.display = 'none';
            divSolucionado.style.display = 'block';
            SeleccionarUsuariosMensajesNoVistos(false);
        });

    }

    function ObtenerVistos(MensajeID) {

        var Parametros = {};

        Parametros.MensajeID = MensajeID;

        WebUtilsMostrarVentanaCargando('Cargando');

        NavegarAjax('/WebUtilsLogin/SeleccionarVistos', Parametros, function (Vistos) {

            MostrarVentana('divVentanaMensajeVisto',550,500);

            divVentanaMensajeVisto.innerHTML = '';
            $('#divVentanaMensajeVisto').html(Vistos);

            WebUtilsCerrarVentanaCargando();


        }, null, null, 'html', 'GET');

    }

    function ObtenerInformacionUsuario(UserId) {

        var Parametros = {};

        Parametros.UserId = UserId;

        WebUtilsMostrarVentanaCargando('Cargando');

        NavegarAjax('/WebUtilsLogin/ObtenerInformacionUsuario', Parametros, function (InformacionUsuario) {

            WebUtilsCerrarVentanaCargando();

            MostrarVentana('divVentanaInformacionUsuarioChat', 550, 500);

            divVentanaInformacionUsuarioChat.innerHTML = '';
            $('#divVentanaInformacionUsuarioChat').html(InformacionUsuario);


        }, null, null, 'html', 'GET');

    }

    function DesmarcarUsuariosChat() {
        var divs = document.getElementById('divUsuariosPendientes').childNodes;

        for (var i = 0; i < divs.length; i++) {
            if (divs[i].id != null) {
                if (divs[i].id.includes('divContactoUsuario')) {
                    divs[i].className = 'Contacto';
                }
            }
        }

        divs = document.getElementById('divUsuariosSolucionados').childNodes;

        for (var i = 0; i < divs.length; i++) {
            if (divs[i].id != null) {
                if (divs[i].id.includes('divContactoUsuario')) {
                    divs[i].className = 'Contacto';
                }
            }
        }

        divs = document.getElementById('divUsuariosPrivenex2000').childNodes;

        for (var i = 0; i < divs.length; i++) {
            if (divs[i].id != null) {
                if (divs[i].id.includes('divContactoUsuario')) {
                    divs[i].className = 'Contacto';
                }
            }
        }
    }

</script>

";

        public _Views_Shared_Chat__ChatMesa_cshtml()
        {
        }

        /// <summary>
        /// Emits the whole view in a single pass; the style and script come first, and everything
        /// after is markup whose ids the script's ready handler and callbacks look up.
        /// </summary>
        public override void Execute()
        {
            // Cast straight from session with no null check. With no "WebUtilsUsuario" entry,
            // UsuarioLogueado is null and the UserId write below throws NullReferenceException. A
            // value of another type makes the cast throw InvalidCastException. The page therefore
            // requires a session that already holds the logged-in user.
            UtilidadesUsuario UsuarioLogueado = (UtilidadesUsuario)Session["WebUtilsUsuario"];

            // Both blocks are constants written with WriteLiteral, so they go out unencoded and
            // identical on every request.
            WriteLiteral(EstilosChat);
            WriteLiteral(ScriptChat);

            // Opens the outer wrapper and the hidden txtUserId input, leaving the value attribute
            // open for the Write that follows.
            WriteLiteral(@"
<div style=""width:100%"">

    <input id=""txtUserId"" type=""hidden"" value=""");
            // Unlike WriteLiteral, Write HTML-encodes the value before it lands inside the quoted
            // attribute.
            Write(UsuarioLogueado.UserId);
            // Closes the input and opens the bordered strip that holds the eight service tiles.
            WriteLiteral(@""" />

<div style=""border-bottom-style:solid;border-bottom-width:thin;border-bottom-color:#a4a4a4;vertical-align:top"">
");

            // Service ids 1 to 8 are what SeleccionarServicio stores in ServicioIDSeleccionado and
            // sends as ServicioID. Rensatix is the only button written as selected because the script
            // starts with ServicioIDSeleccionado = 1. If either one changes, the other must change
            // with it.
            WriteBotonServicio(1, "Rensatix", "Rensatix", "fa fa-ship", true, false);
            // Each call produces three ids from the key: btnServicio{key}MesaAyuda,
            // divServicio{key}MensajesNoLeidos and divServicio{key}NoSolucionados. For this call
            // they are btnServicioInternetMesaAyuda, divServicioInternetMensajesNoLeidos and
            // divServicioInternetNoSolucionados. The script refers to these ids by exact spelling.
            WriteBotonServicio(2, "Internet", "Internet", "fa fa-signal", false, false);
            // The two empty divs under each tile are refilled by SetearEstado every 60 seconds.
            // One unread message reads "1 mensaje no leido", more reads "N mensajes no leidos",
            // and zero clears the div; unsolved counts follow the same pattern. A sound plays when
            // a service's unread count exceeds the count stored from the previous poll. Stored
            // counts start at 0, so unread messages on first load trigger it: 0 then 3 plays, 3
            // then 3 does not.
            WriteBotonServicio(3, "Clasifica", "Clasifica", "fa fa-file", false, false);
            // Key and label differ here: ids use FirmaDigital, while the visible label and the
            // third SeleccionarServicio argument are "Firma Digital".
            WriteBotonServicio(4, "FirmaDigital", "Firma Digital", "fa fa-certificate", false, false);
            // The icono string is copied unchanged into the class attribute, so mixed "fa" and
            // "fas" prefixes pass through as given.
            WriteBotonServicio(5, "Cobranzas", "Cobranzas", "fas fa-money-check-alt", false, false);
            // Written with display:none on its wrapper, so the tile is not shown. Its element
            // still exists, and SeleccionarServicio still resets its class along with the others.
            WriteBotonServicio(6, "Facturacion", "Facturacion", "fas fa-barcode", false, true);
            // Clicking any tile runs SeleccionarServicio. It sets ServicioIDSeleccionado and
            // clears UserIdSeleccionado, which makes the 7-second typing and status calls and the
            // 60-second conversation refresh do nothing. It then shows the placeholder in place of
            // the conversation and reloads both user lists, with spinners, for the new service.
            WriteBotonServicio(7, "Software", "Software", "fa fa-cogs", false, false);
            WriteBotonServicio(8, "Ventas", "Ventas", "fas fa-user-tie", false, false);

            // Starts the three-column table. The header row holds the Privenex 2000 label, the
            // conversation title bar (hidden until a conversation loads) and the clients label.
            // Clicking the title calls ObtenerInformacionUsuario with UserIdSeleccionado, which
            // opens a 550 by 500 dialog filled with server HTML. Clicking Solucionado runs
            // MarcarSolucionadoUsuario, which swaps the control for divCargandoSolucionado until
            // the request returns. It then shows the control in its selected class and quietly
            // reloads the client list.
            WriteLiteral(@"
</div>

    <br />
    <br />

    <div style=""width:100%"">

        <table cellpadding=""0"" cellspacing=""0"" style=""width:100%;margin:0px"">
            <tr style=""width:100%"">

                <td style=""width:19%;"" class=""EncabezadoSeccionChat"">
                    Privenex 2000
                </td>

                <td valign=""top"" style=""width:50%;;"">

                    <div id=""divTituloConversacionChat"" style=""display:none;width:95%;padding:5px;margin-left:10px;margin-right:10px;border-top-left-radius:15px;border-top-right-radius:15px;border-style:solid;border-width:thin;"">

                        <table cellpadding=""0"" cellspacing=""0"" style=""width:100%;margin:0px"">
                            <tr style=""width:100%"">
                                <td style=""padding-left:10px;cursor:pointer"" onclick=""ObtenerInformacionUsuario(UserIdSeleccionado);"">
                                    <table cellpadding=""0"" cellspacing=""0"" style=""margin:0px"">
                                        <tr>
                                            <td id=""tdImagenPerfilConversacion"">
                                                <img src=""https://portal.example/images/iconos/imagenperfilchico.png"" style=""width:30px;height:30px"" />
                                            </td>
                                            <td style=""padding-left:10px;"">
                                                <span id=""spanNombreUsuarioSeleccionado"" style=""font-size:20px""></span>
                                            </td>
                                        </tr>
                                    </table>

                                </td>
                                <td id=""trSolucionado"" style=""text-align:right;padding-right:10px"">
                                    <div id=""divSolucionado"" style=""display:inline-block"" class=""SeleccionableSolucion"" onclick=""MarcarSolucionadoUsuario();"">
                                        <table cellpadding=""0"" cellspacing=""0"" style=""margin:0px;display:inline-block"">
                                            <tr>
                                                <td>
                                                    <i class=""fa fa-check-circle"" style=""font-size:20px""></i>
                                                </td>
                                                <td style=""padding-left:5px"">
                                                    Solucionado
                                                </td>
                                            </tr>
                                        </table>
                                    </div>

                                    <div id=""divCargandoSolucionado"" style=""display:none"">
                                        ");
            // Small spinner (size 15, empty text) that MarcarSolucionadoUsuario shows in place of
            // the Solucionado control while its request is pending.
            Write(Html.Partial("_Cargando", new ViewDataDictionary { { "Mensaje", "" }, { "Size", "15" } }));
            // Closes the header row and opens the body row with the Privenex 2000 column, whose
            // spinner div starts hidden.
            WriteLiteral(@"
                                    </div>

                                </td>
                            </tr>

                        </table>
                    </div>

                </td>

                <td style=""width:30%"" class=""EncabezadoSeccionChat"">

                    Clientes

                </td>
            </tr>
            <tr>

                <td valign=""top"" style=""width:19%"">

                    <div id=""divCargandoUsuariosPrivenex2000"" style=""display:none"">
                        ");
            // The script toggles this spinner against divUsuariosPrivenex2000 only on loads that
            // ask for it (service change and first load), not on timer refreshes.
            Write(Html.Partial("_Cargando", new ViewDataDictionary { { "Mensaje", "Cargando Usuarios Privenex 2000" } }));
            // SeleccionarUsuariosPrivenex2000 fills divUsuariosPrivenex2000 with server HTML for
            // the current service. Its callback discards the response if ServicioIDSeleccionado
            // changed while the request was in flight. For example, a list requested for service 2
            // that returns after a switch to 3 is dropped rather than overwriting the newer one.
            // SeleccionarUsuario with Privenex true sets UserIdContactoSeleccionado, clears
            // UserIdSeleccionado and loads that contact's messages. Those messages are reloaded
            // only on selection and after sending.
            WriteLiteral(@"
                    </div>

                    <div id=""divUsuariosPrivenex2000"" style=""height:400px;overflow-y:scroll"">

                    </div>
                </td>

                <td style=""width:50%;padding-left:15px;padding-right:15px;"">

                    <div id=""divCargandoConversacionMesaAyuda"" style=""display:none"">
                        ");
            // Spinner for the conversation pane. CargandoConversacion(true) shows it while hiding
            // the title, placeholder and conversation; false reverses that and scrolls
            // divMensajesChat to the bottom.
            Write(Html.Partial("_Cargando", new ViewDataDictionary { { "Mensaje", "Cargando conversacion" } }));
            // SeleccionarMensajeMesaAyuda replaces divMensajesChat wholesale on every load, so it
            // settles scrolling first. If the reader is already at the bottom, it forces
            // BajarScroll so new messages stay in view; for example, scrollHeight 600 minus
            // offsetHeight 400 equals scrollTop 200. Otherwise a 60-second refresh keeps the
            // current position. It keeps copies of the user and service it asked for and drops the
            // response if either changed meanwhile. The paperclip opens the 500 by 200 upload
            // dialog.
            WriteLiteral(@"
                    </div>

                    <div id=""divSinConversacion"" style=""text-align:center;color:#a4a4a4"">
                        <span class=""fa fa-users"" style=""font-size:40px;""></span>
                        <br />
                        <b>Seleccione una conversación</b>
                    </div>

                    <div id=""divConversacionChat"" style=""display:none;padding-top:8px"">


                        <div id=""divMensajesChat"" style=""width:100%;height:400px;overflow-y:auto;overflow-x:hidden;padding-right:20px"">

                        </div>

                        <div id=""divEscribirMensajesChat"" style=""width:100%;border-top:solid;border-top-width:thin"">

                            <table cellpadding=""0"" cellspacing=""0"" style=""margin:0px;width:100%"">
                                <tr style=""width:100%"">
                                    <td style=""text-align:left;"">
                                        <div class=""BotonFuncionConversacion"" onclick=""MostrarVentana('divVentanaEnviarImagen', 500, 200);"">
                                            <i class=""fas fa-paperclip"" style=""font-size:30px;color:#ffffff""></i>
                                        </div>
                                    </td>
                                    <td style=""text-align:right"">
                                        <div id=""divEstadoConversacion"" style=""display:inline-block"">

                                        </div>
                                    </td>
                                </tr>
                            </table>

                            <table style=""width:100%"">
                                <tr style=""width:100%"">
                                    <td style=""width:80%"">
                                        <textarea id=""txtMensajeChat"" rows=""4"" cols=""10"" style=""width:100%;resize:none"" onkeyup=""if (event.keyCode == '13') { InsertarMensaje(); }""></textarea>
                                    </td>
                                    <td style=""width:19%;padding-left:15px"">
                                        ");
            // InsertarMensaje clears and refocuses the box before sending and does nothing for
            // blank text. The Enter key in the text box, caught on keyup, calls it too. The target
            // is the first non-null of UserIdSeleccionado, ClienteIdSeleccionado and
            // UserIdContactoSeleccionado. Each target has its own endpoint and its own
            // conversation reload after the insert returns. Only the help-desk and client targets
            // send ServicioID.
            Write(Html.Partial("_Boton", new ParametrosVistaParcialBoton() { Texto = "Enviar", OnClick = "InsertarMensaje();", TipoBoton = ParametrosTipoBotonEnum.IconoTexto4 }));
            // Closes the conversation column and opens the clients column, wrapping its spinner
            // and lists in divSolapaUsuarios.
            WriteLiteral(@"
                                    </td>
                                </tr>
                            </table>

                        </div>

                    </div>
                </td>
                <td valign=""top"" style=""width:30%"">

                    <div id=""divSolapaUsuarios"">
                        <div id=""divCargandoUsuariosMesa"" style=""display:none"">
                            ");
            // Spinner that CargandoUsuarios shows while hiding divListaUsuariosMesaAyuda, so the
            // tabs and both lists disappear together during a load.
            Write(Html.Partial("_Cargando", new ViewDataDictionary { { "Mensaje", "Cargando Usuarios" } }));
            // DesmarcarUsuariosChat resets entries in both client lists and the Privenex 2000 list
            // to class Contacto. It scans only direct children whose id contains
            // divContactoUsuario. Text nodes have no id and are skipped, so it reaches an entry
            // only when the server HTML places it as a direct child.
            WriteLiteral(@"
                        </div>

                        <div id=""divListaUsuariosMesaAyuda"">
");

            // Both tabs drive one request. Pendientes calls CambiarOpcionUsuarios(true), which
            // sets SolucionadosUsuarios to false; Solucionados passes false, which sets it to
            // true. Each then reloads with a spinner. The div values are the container ids written
            // just below.
            List<WebUtilsTab> _Tabs = new List<WebUtilsTab>()
            {
                new WebUtilsTab(){ID = "tabPendientesUsuarios",Activo = true,Nombre = "Pendientes",ClaseFontAwesome = "fas fa-exclamation-circle",div="divUsuariosPendientes",OnClick = "CambiarOpcionUsuarios(true);"},
                new WebUtilsTab(){ID = "tabSolucionadosUsuarios",Activo = false,Nombre = "Solucionados",ClaseFontAwesome = "fas fa-check-circle",div="divUsuariosSolucionados",OnClick = "CambiarOpcionUsuarios(false);"}
            };

            WriteLiteral(@"
                            ");
            // Renders the tab strip through the shared tabs partial. The first tab starts active,
            // which matches SolucionadosUsuarios starting false in the script.
            Write(Html.Partial(WebUtilsVistasParciales.Tabs(), new ParametrosVistaParcialTabs(){ ID = "tabsUsuariosSolucionadosPendientes", Tabs = _Tabs }));
            // SeleccionarUsuariosMensajesNoVistos writes its response into divUsuariosSolucionados
            // when SolucionadosUsuarios is true, and into divUsuariosPendientes otherwise. It
            // drops the response if the service or that flag changed while pending. For example,
            // switching to Solucionados during a pending-list refresh leaves the pending div as it
            // was. The hidden divControlTimer blocks show tick counts that the Sumar functions
            // raise by one per 60-second interval. ObtenerVistos fills divVentanaMensajeVisto with
            // server HTML in a 550 by 500 dialog.
            WriteLiteral(@"

                            <div id=""divUsuariosPendientes"" style=""height:400px;overflow-y:scroll"">

                            </div>

                            <div id=""divUsuariosSolucionados"" style=""display:none;height:400px;overflow-y:scroll"">

                            </div>
                        </div>


                    </div>

                </td>
            </tr>
        </table>

    </div>


</div>

<div style=""display:none"">
    <b>Control Timer Usuarios Privenex 2000</b>
    <div id=""divControlTimerUsuariosPrivenex2000"">

    </div>
    <br />
    <b>Control Timer Usuarios</b>
    <div id=""divControlTimerUsuarios"">

    </div>
    <br />
    <b>Control Timer Estados Servicios</b>
    <div id=""divControlTimerEstadosServicios"">

    </div>
    <br />
    <b>Control Timer Mensajes Contacto</b>
    <div id=""divControlTimerMensajesContacto"">

    </div>
    <br />
    <b>Control Timer Mensajes Ayuda</b>
    <div id=""divControlTimerMensajesAyuda"">

    </div>
</div>



<div id=""divVentanaMensajeVisto"" title=""Visto por"" style=""display:none"">

</div>

<div id=""divVentanaInformacionUsuarioChat"" style=""display:none"">

</div>

<div id=""divVentanaEnviarImagen"" title=""Enviar Archivo"" style=""display:none"">

    <form id=""frmEnviarImagen"" enctype=""multipart/form-data"" method=""post"" action=""/WebUtilsLogin/InsertarMensajeImagen"">

        <input id=""MensajeImagen_UserIdReceptor"" name=""MensajeImagen_UserIdReceptor"" type=""hidden"" />
        <input id=""MensajeImagen_ServicioID"" name=""MensajeImagen_ServicioID"" type=""hidden"" />


        <div style=""padding:10px;background-color:#c1d4e2;width:100%"">


            <div style=""display:inline-block"">
                <input id=""FileImagenMensaje"" name=""FileImagenMensaje"" type=""file"" accept="".jpg,.bmp,.png,.pdf,.doc,.docx,.xls,.xlsx"" />
            </div>

            <br />
            <br />

            <div style=""display:inline-block;text-align:center;width:100%"">
                ");
            // The visible Enviar button only clicks the hidden btnSubirImagen, which submits
            // frmEnviarImagen. The script's submit handler cancels the normal post and copies
            // UserIdSeleccionado and ServicioIDSeleccionado into the two hidden inputs. It then
            // closes the dialog, passes the form data to InsertarMensajeImagen and reloads the
            // help-desk conversation. Only UserIdSeleccionado is copied, so the file goes to the
            // selected help-desk user and never to a client or contact.
            Write(Html.Partial("_Boton", new ParametrosVistaParcialBoton() { ID = "SubirImagenes", Texto = "Enviar", BotonDescarga = true, MensajeVentanaDescargando = "Enviando Archivo", OnClick = "btnSubirImagen.click();", TipoBoton = ParametrosTipoBotonEnum.IconoTexto4, DiseñoBoton = new ParametrosDiseño() { BackgroundColor = "#1670aa", Color = "#ffffff", FontSize = "16px" }, DiseñoIcono = new ParametrosDiseño() { Color = "#ffffff", IconoFontAwesome = "fas fa-upload", FontSize = "20px" } }));
            // Closes the upload dialog and writes the remaining hidden containers for conversation
            // participants and an enlarged message image.
            WriteLiteral(@"
            </div>

            <br />

        </div>



        <div style=""display:none"">
            <button id=""btnSubirImagen""></button>
        </div>

    </form>

</div>



<div id=""divVentanaUsuariosEnConversacionPrivenex"" title=""Mesa de Ayuda"" style=""display:none"">


</div>

<div id=""divVentanaImagenMensaje"" title=""Imagen"" style=""display:none"">

    <img id=""imgImagenMensajeAmpliada"" style=""width:100%;height:100%"" />

</div>");
        }

        /// <summary>
        /// Writes one service tile. servicioID is the number SeleccionarServicio stores, clave
        /// builds the three element ids, and nombre is both the visible label and the quoted third
        /// onclick argument. seleccionado picks the starting class and oculto hides the wrapper.
        /// All arguments are formatted straight into WriteLiteral without HTML encoding.
        /// </summary>
        private void WriteBotonServicio(int servicioID, string clave, string nombre, string icono, bool seleccionado, bool oculto)
        {
            // Placeholder map: {0} is the id number and {1} the key. {2} is the label, {3} the
            // icon classes and {4} the chosen class. {5} is either empty or "display:none;", whose
            // semicolon keeps it separate from the following vertical-align rule. For example, (3,
            // "Clasifica", ...) yields onclick SeleccionarServicio(3,
            // btnServicioClasificaMesaAyuda, 'Clasifica'). That passes the tile element itself as
            // spanBoton, which SeleccionarServicio marks selected after resetting every tile.
            WriteLiteral(string.Format(@"
    <div style=""display:inline-block;padding-right:10px;{5}vertical-align:top"">

        <div id=""btnServicio{1}MesaAyuda"" class=""{4}"" onclick=""SeleccionarServicio({0}, btnServicio{1}MesaAyuda, '{2}');"">

            <div class=""BotonServicioCuadroIcono"">
                <i class=""{3}"" style=""font-size:30px;color:#000000""></i>
            </div>
            <div class=""BotonServicioCuadroNombre"">
                {2}
            </div>
            <div id=""divServicio{1}MensajesNoLeidos"" class=""BotonServicioNoLeidos"">

            </div>
            <div id=""divServicio{1}NoSolucionados"" class=""BotonServicioNoSolucionados"">

            </div>
        </div>

    </div>
",
                servicioID,
                clave,
                nombre,
                icono,
                seleccionado ? "BotonServicioSeleccionado" : "BotonServicio",
                oculto ? "display:none;" : ""));
        }
    }
}
