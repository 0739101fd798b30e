namespace ASP
{
    using System.Linq;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using GarneRen.General;
    using GarneRen.General.Entidades;
    using GarneRen.General.Entidades.Login;
    using GarneRen.General.Entidades.WebUtils;
    using GarneRen.WebUtils;
    using GarneRen.WebUtils.Entidades;
    using GarneRen.WebUtils.Entidades.Parametros;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/WebUtilsLogin/Contactos.cshtml")]
    public class _Views_WebUtilsLogin_Contactos_cshtml : System.Web.Mvc.WebViewPage<object>
    {
        public _Views_WebUtilsLogin_Contactos_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("\r\n");
  
    var Usuario = (UtilidadesUsuario)Session["WebUtilsUsuario"];
    string Proyecto = (string)Session["Proyecto"];
    UtilidadesAplicacionEnum? Aplicacion = AplicacionUtils.ObtenerAplicacionEnum(Proyecto);


WriteLiteral("\r\n\r\n<style>\r\n    /*.FilaContacto {\r\n        padding: 10px;\r\n        border-bottom-style: solid;\r\n        border-bottom-width: thin;\r\n        border-bottom-color: #808080;\r\n    }\r\n\r\n    .ColumnaContacto {\r\n        padding: 8px;\r\n        border-style: solid;\r\n        border-width: thin;\r\n        border-color: #808080;\r\n        background-color: #1b5397;\r\n        color: #ffffff;\r\n        font-weight: bold;*/\r\n    /*padding-left: 5px;\r\n        padding-right: 5px;\r\n        padding-top:5*/\r\n    /*border-left-style: solid;\r\n        border-left-width: thin;\r\n        border-left-color: #808080;*/\r\n    /*}\r\n\r\n    .CeldaContacto {\r\n        padding: 8px;\r\n        border-style: solid;\r\n        border-width: thin;\r\n        border-color: #808080;*/\r\n    /*padding-left: 5px;\r\n        padding-right: 5px;\r\n        padding-top:5*/\r\n    /*border-left-style: solid;\r\n        border-left-width: thin;\r\n        border-left-color: #808080;*/\r\n    /*}*/\r\n</style>\r\n\r\n<script>\r\n\r\n    var UserIdContactoSeleccionado;\r\n\r\n    var ParametrosBusqueda = {};\r\n\r\n    $(document).ready(function () {\r\n\r\n        ObtenerContactos();\r\n\r\n        ");

WriteLiteral(@"

        $('#inputCrearUsuarioNrosLegajo').tagsInput();
        $('#inputCrearUsuarioEmails').tagsInput({
            //width: '300px',
            width: '100%',
            height: '50px'
        });
        $('#inputCrearUsuarioNumerosLegajo').tagsInput({
            width: '200px',
            height: '40px'
        });

        //Select2Datosselect2CrearUsuarioOrganizaciones();

        TooltipArriba(btnCrearUsuarioAgregarOrganizacion, 'Agregar Organizacion al Usuario');

        if (document.getElementById('select2MisOrganizacionesBusqueda') != null) {
            Select2Datosselect2MisOrganizacionesBusqueda();
        }

        if (document.getElementById('select2MisOrganizacionesNuevo') != null) {
            Select2Datosselect2MisOrganizacionesNuevo();
        }

        $(""#inputCrearUsuarioFechaIngreso"").datepicker({ dateFormat: ""dd/mm/yy"" });
        $(""#inputCrearUsuarioFechaEgreso"").datepicker({ dateFormat: ""dd/mm/yy"" });

        //Select2Datosselect2ContactosOrganizaciones();

        //Select2BuscarDatosselectContactos();

        //$('#inputCrearUsuarioNrosLegajo').tagsInput({
        //    //'autocomplete_url': url_to_autocomplete_api,
        //    //'autocomplete': { option: value, option: value },
        //    //'height': '70px',
        //    //'width': '300px',
        //    //'interactive': true,
        //    //'defaultText': 'Agregue numeros de despacho separados por coma o punto y coma',
        //    //'onAddTag': callback_function,
        //    //'onRemoveTag': callback_function,
        //    //'onChange': callback_function,
        //    //'delimiter': [',', ';'],   // Or a string with a single delimiter. Ex: ';'
        //    //'removeWithBackspace': true,
        //    //'minChars': 0,
        //    //'maxChars': 0, // if not provided there is no limit
        //    //'placeholderColor': '#666666'
        //});

    });

    function IniciarVentanaMailRegistracionMasivo() {
        divEnviandoMailRegistracionMasivo.style.display = 'none';
        divMailRegistracionMasivoEnviado.style.display = 'none';
        divEnviarMailRegistracionMasivo.style.display = 'block';
        WebUtilsMostrarVentana('divVentanaMailRegistracionMasivo', 500, 600);
    }

    function DescargarExcelContactos() {

        var Parametros = ObtenerParametrosBusqueda(1, false);



        DescargarArchivoPersonalizadobtnDescargarExcelContactos('/WebUtilsLogin/DescargarExcelContactos', Parametros, true);
    }

    function EnviarMailRegistracionUsuariosBusqueda() {

        divEnviandoMailRegistracionMasivo.style.display = 'block';
        divMailRegistracionMasivoEnviado.style.display = 'none';
        divEnviarMailRegistracionMasivo.style.display = 'none';

        ParametrosBusqueda.Pagina = null;

        NavegarAjax('/WebUtilsLogin/ObtenerContactos', ParametrosBusqueda, function (ListaContactos) {

            var UsuariosID = [];

            $.each(ListaContactos.Usuarios, function (i, Contacto) {
                UsuariosID.push(Contacto.UserId);
            });

            var Parametros = {};
            Parametros.UsuariosID = UsuariosID;

            NavegarAjax('/WebUtilsLogin/EnviarMailRegistracionMasivo', JSON.stringify(Parametros), function () {

                divEnviandoMailRegistracionMasivo.style.display = 'none';
                divMailRegistracionMasivoEnviado.style.display = 'block';
                divEnviarMailRegistracionMasivo.style.display = 'none';

            }, 'application/json; charset=utf-8');
        });
    }

    function ObtenerContactos(Pagina) {

        divListaContactos.innerHTML = '';
        divCargandoContactos.style.display = 'block';
        //divListaContactos.style.display = 'none';
        //divPaginadorContactos.style.display = 'none';
        //divSinResultadosContactos.style.display = 'none';

        divCrearUsuarioCampoPassword.style.display = 'block';

        //var Parametros = {};

        //Parametros.General = txtBusquedaContactoGeneral.value;
        ////Parametros.Organizaciones = select2ContactosOrganizaciones.value;
        //if (document.getElementById('select2MisOrganizacionesBusqueda') != null) {
        //    Parametros.Organizaciones = select2MisOrganizacionesBusqueda.value;º
        //}

        //if (Pagina == null) {
        //    Parametros.Pagina = 1;
        //    InicializarPaginadorContactos();
        //} else {
        //    Parametros.Pagina = Pagina;
        //}

        ParametrosBusqueda = ObtenerParametrosBusqueda(Pagina, true);

        //if (Condicion != 0)
        //{
        //    ParametrosBusqueda = ObtenerParametrosBusqueda(Pagina, true);
        //    ParametrosBusqueda.Condicion = Condicion;

        //}
        //else {


        //}

        NavegarAjax('/WebUtilsLogin/ObtenerContactosLista', ParametrosBusqueda, function (ListaContactos) {

            divListaContactos.innerHTML = '';
            $('#divListaContactos').html(ListaContactos);

            divCargandoContactos.style.display = 'none';

        }, null, null, 'html', 'GET');
    }

    function ObtenerParametrosBusqueda(Pagina, Paginar) {
        var Parametros = {};

        Parametros.General = txtBusquedaContactoGeneral.value;
        //Parametros.Organizaciones = select2ContactosOrganizaciones.value;
        if (document.getElementById('select2MisOrganizacionesBusqueda') != null) {
            Parametros.Organizaciones = select2MisOrganizacionesBusqueda.value;
        }

        Parametros.SubOrganizaciones = select2SubOrganizaciones.value;

        if (Paginar) {
            if (Pagina == null) {
                Parametros.Pagina = 1;
                //InicializarPaginadorContactos();
            } else {
                Parametros.Pagina = Pagina;
            }
        }

        if (rdioVerTodosContactos.checked) {
            Parametros.Condicion = 0;
        } else if (rdioVerContactosActivos.checked) {
            Parametros.Condicion = 1;
        } else if (rdioVerContactosNoActivos.checked) {
            Parametros.Condicion = 2;
        }




        return Parametros;
    }

    function InicializarModificarUsuario() {

        divErrorAgregarModificarUsuario.style.display = 'none';
        divErrorAgregarModificarUsuario.innerHTML = '';

        divCargandoCrearUsuario.style.display = 'block';
        divCreandoCrearUsuario.style.display = 'none';
        divCrearUsuario.style.display = 'none';

        divBotonCrearUsuario.style.display = 'none';
        divBotonModificarUsuario.style.display = 'block';

        divVentanaCrearUsuario.title = 'Modificar Usuario';

        //WebUtilsMostrarVentana('divVentanaCrearUsuario');
        MostrarVentana('divVentanaCrearUsuario');

        var Parametros = {};
        Parametros.UserId = UserIdContactoSeleccionado;


        NavegarAjax('/WebUtilsLogin/ObtenerUsuarioPersona', Parametros, function (Usuario) {

            inputCrearUsuarioUsuario.value = Usuario.UserName;
            inputCrearUsuarioPassword.value = '';

            divCrearUsuarioCampoPassword.style.display = 'none';

            if (Usuario.Persona != null) {

                inputCrearUsuarioCUIL.value = Usuario.Persona.CodigoUnicoIdentificacion;
                if (inputCrearUsuarioCUIL.value.trim() != '') {
                    inputCrearUsuarioCUIL.readOnly = true;
                } else {
                    inputCrearUsuarioCUIL.readOnly = false;
                }
                inputCrearUsuarioNombre.value = Usuario.Persona.Nombre;
                inputCrearUsuarioApellido.value = Usuario.Persona.Apellido;

                var Emails = '';

                if (Usuario.Persona.Emails != null) {
                    for (var i = 0; i < Usuario.Persona.Emails.length; i++) {
                        Emails += Usuario.Persona.Emails[i] + ',';
                    }
                    //$.each(Usuario.Persona.Emails, function (Email) {

                    //});
                }

                $('#inputCrearUsuarioEmails').importTags(Emails);

                tableCrearUsuarioOrganizaciones.innerHTML = '';

                if (Usuario.Persona.Organizaciones != null) {

                    for (var i = 0; i < Usuario.Persona.Organizaciones.length; i++) {
                        var OrganizacionPersona = Usuario.Persona.Organizaciones[i];

                        var NumerosLegajo = '';

                        if (OrganizacionPersona.NumerosLegajo != null) {
                            for (var j = 0; j < OrganizacionPersona.NumerosLegajo.length; j++) {
                                NumerosLegajo += OrganizacionPersona.NumerosLegajo[j] + ',';
                            }
                            //$.each(OrganizacionPersona.NumerosLegajo, function (NumeroLegajo) {

                            //});
                        }

                        AgregarOrganizacionUsuario(OrganizacionPersona.CUIT, OrganizacionPersona.Organizacion.Nombre, NumerosLegajo, FormatearFecha(OrganizacionPersona.FechaIngreso), FormatearFecha(OrganizacionPersona.FechaEgreso), OrganizacionPersona.Base);
                    }

                    //$.each(Usuario.Persona.Organizaciones, function (OrganizacionPersona) {

                    //    var NumerosLegajo = '';

                    //    if(OrganizacionPersona.NumerosLegajo != null){
                    //        $.each(OrganizacionPersona.NumerosLegajo, function (NumeroLegajo) {
                    //            NumerosLegajo += NumeroLegajo + ',';
                    //        });
                    //    }

                    //    AgregarOrganizacionUsuario(OrganizacionPersona.CUIT, OrganizacionPersona.Organizacion.Nombre, NumerosLegajo);

                    //});
                }

                $('#inputCrearUsuarioNumerosLegajo').importTags('');
            }

            divCargandoCrearUsuario.style.display = 'none';
            divCreandoCrearUsuario.style.display = 'none';
            divCrearUsuario.style.display = 'block';

        });
    }

    function ModificarUsuario() {

        if (tableCrearUsuarioOrganizaciones.rows.length > 0) {

            divErrorAgregarModificarUsuario.style.display = 'none';
            divErrorAgregarModificarUsuario.innerHTML = '';

            divCargandoCrearUsuario.style.display = 'none';
            divCreandoCrearUsuario.style.display = 'block';
            divCrearUsuario.style.display = 'none';

            var Usuario = ArmarObjetoUsuario();

            NavegarAjax('/WebUtilsLogin/ModificarUsuario', JSON.stringify(Usuario), function () {
                CerrarVentana('divVentanaCrearUsuario');
                //WebUtilsCerrarVentana();
                divCargandoCrearUsuario.style.display = 'none';
                divCreandoCrearUsuario.style.display = 'none';
                divCrearUsuario.style.display = 'block';
                ObtenerContactos();
            }, 'application/json; charset=utf-8');
        } else {
            divErrorAgregarModificarUsuario.style.display = 'block';
            divErrorAgregarModificarUsuario.innerHTML = 'Debe agregar organizaciones';
        }
    }

    function AgregarContactoTabla(table, Contacto) {

        var FilaContacto = table.insertRow(0);

        FilaContacto.className = 'FilaContacto';

        var CeldaImagenContacto = FilaContacto.insertCell(0);
        var CeldaUsuarioContacto = FilaContacto.insertCell(1);
        var CeldaNombreContacto = FilaContacto.insertCell(2);
        var CeldaCUILContacto = FilaContacto.insertCell(3);
        var CeldaEmailsContacto = FilaContacto.insertCell(4);
        var CeldaOrganizacionesContacto = FilaContacto.insertCell(5);
        var CeldaModificarContacto = FilaContacto.insertCell(6);
        var CeldaMailRegistracionContacto = FilaContacto.insertCell(7);
        var CeldaDespachantesContacto = FilaContacto.insertCell(8);
        var CeldaImportadoresExportadoresContacto = FilaContacto.insertCell(9);

        CeldaEmailsContacto.valign = 'top';

        CeldaImagenContacto.className = 'CeldaContacto';
        CeldaImagenContacto.style.paddingLeft = '10px';

        CeldaUsuarioContacto.className = 'CeldaContacto';
        CeldaUsuarioContacto.style.paddingLeft = '15px';

        CeldaNombreContacto.className = 'CeldaContacto';
        CeldaCUILContacto.className = 'CeldaContacto';
        CeldaEmailsContacto.className = 'CeldaContacto';
        CeldaOrganizacionesContacto.className = 'CeldaContacto';
        CeldaModificarContacto.className = 'CeldaContacto';
        CeldaDespachantesContacto.className = 'CeldaContacto';
        CeldaImportadoresExportadoresContacto.className = 'CeldaContacto';
        CeldaMailRegistracionContacto.className = 'CeldaContacto';

        //CeldaPasswordContacto.innerHTML = 'pass';

        CeldaUsuarioContacto.textContent = Contacto.UserName;

        if (Contacto.Persona != null) {
            var Nombre = '';
            var Apellido = '';

            if (Contacto.Persona.Nombre != null) {
                Nombre = Contacto.Persona.Nombre;
            }

            if (Contacto.Persona.Apellido != null) {
                Apellido = Contacto.Persona.Apellido;
            }

            var NombreCompleto = '';

            if (Apellido != '') {
                NombreCompleto += Apellido;
            }

            if (Nombre != '') {
                if (NombreCompleto != '') {
                    NombreCompleto += ', ';
                }

                NombreCompleto += Nombre;
            }

            CeldaNombreContacto.textContent = NombreCompleto
        }

        if (Contacto.Persona != null) {
            CeldaCUILContacto.textContent = Contacto.Persona.CodigoUnicoIdentificacion;
        }

        if (Contacto.Persona != null) {
            if (Contacto.Persona.Emails != null) {
                for (var IndexEmail = 0; IndexEmail < Contacto.Persona.Emails.length; IndexEmail++) {
                    if (IndexEmail >= 0) {
                        CeldaEmailsContacto.appendChild(document.createElement('br'));
                    }
                    CeldaEmailsContacto.appendChild(document.createTextNode(Contacto.Persona.Emails[IndexEmail]));
                }
            }
        }

        var spanImagenContacto = document.createElement('span');
        spanImagenContacto.className = 'material-icons';
        spanImagenContacto.innerHTML = 'person_pin';
        spanImagenContacto.style.fontSize = '40px';
        CeldaImagenContacto.appendChild(spanImagenContacto);

        if (Contacto.PuedeAdministrar) {

            var spanCeldaModificarContacto = document.createElement('span');
            spanCeldaModificarContacto.className = 'hvr-float-shadow';
            var spanModificarContacto = document.createElement('span');
            spanModificarContacto.className = 'fas fa-edit';
            spanModificarContacto.style.fontSize = '30px';
            spanModificarContacto.style.cursor = 'pointer';
            spanModificarContacto.style.color = '#1269a8';
            TooltipArriba(spanModificarContacto, 'Modificar')

            spanModificarContacto.onclick = function () {
                UserIdContactoSeleccionado = Contacto.UserId;
                InicializarModificarUsuario();
            }

            spanCeldaModificarContacto.appendChild(spanModificarContacto);
            CeldaModificarContacto.appendChild(spanCeldaModificarContacto);

");
  
                if (Usuario.Despachantes.Count > 0)
                {

WriteLiteral("                ");
WriteLiteral("\r\n            var spanCeldaDespachantesContacto = document.createElement(\'span\');\r\n " +
"           spanCeldaDespachantesContacto.className = \'hvr-float-shadow\';\r\n            var sp" +
"anDespachantesContacto = document.createElement(\'span\');\r\n            spanDespachantesContacto" +
".className = \'fas fa-user-tie\';\r\n            spanDespachantesContacto.style.fontSize = \'30px\';\r" +
"\n            spanDespachantesContacto.style.cursor = \'pointer\';\r\n            TooltipArriba(span" +
"DespachantesContacto, \'Despachantes\')\r\n            spanDespachantesContacto.onclick = function " +
"() {\r\n                UserIdContactoSeleccionado = Contacto.UserId;\r\n                MostrarDes" +
"pachantesUsuario(Contacto.UserId);\r\n            }\r\n\r\n            spanCeldaDespachantesContacto.a" +
"ppendChild(spanDespachantesContacto);\r\n            CeldaDespachantesContacto.appendChild(spanCel" +
"daDespachantesContacto);\r\n            ");
WriteLiteral("\r\n");
  
            }

WriteLiteral("\r\n\r\n");
  
                if (Usuario.ImportadoresExportadores.Count > 0)
            {

WriteLiteral("                ");
WriteLiteral("\r\n\r\n            var spanCeldaImportadoresExportadoresContacto = document.createElement" +
"(\'span\');\r\n            spanCeldaImportadoresExportadoresContacto.className = \'hvr-float-shadow\'" +
";\r\n            var spanImportadoresExportadoresContacto = document.createElement(\'span\');\r\n   " +
"         spanImportadoresExportadoresContacto.className = \'fas fa-industry\';\r\n            spanI" +
"mportadoresExportadoresContacto.style.fontSize = \'30px\';\r\n            spanImportadoresExportador" +
"esContacto.style.cursor = \'pointer\';\r\n            TooltipArriba(spanImportadoresExportadoresCont" +
"acto, \'Importadores/Exportadores\')\r\n            spanImportadoresExportadoresContacto.onclick = f" +
"unction () {\r\n                UserIdContactoSeleccionado = Contacto.UserId;\r\n                Mo" +
"strarImportadoresExportadoresUsuario(Contacto.UserId);\r\n            }\r\n\r\n            spanCeldaImp" +
"ortadoresExportadoresContacto.appendChild(spanImportadoresExportadoresContacto);\r\n            Cel" +
"daImportadoresExportadoresContacto.appendChild(spanCeldaImportadoresExportadoresContacto);\r\n\r\n    " +
"        ");
WriteLiteral("\r\n");
  
            }

WriteLiteral(@"

            var spanCeldaMailRegistracionContacto = document.createElement('span');
            spanCeldaMailRegistracionContacto.className = 'hvr-float-shadow';
            var spanCeldaMailRegistracion = document.createElement('span');
            spanCeldaMailRegistracion.className = 'fas fa-envelope';
            spanCeldaMailRegistracion.style.fontSize = '30px';
            spanCeldaMailRegistracion.style.cursor = 'pointer';
            spanCeldaMailRegistracion.style.color = '#164ba0';
            TooltipArriba(spanCeldaMailRegistracion, 'Enviar Mail de Registracion')
            CeldaMailRegistracionContacto.onclick = function () {
                UserIdContactoSeleccionado = Contacto.UserId;
                //MostrarVentana('divVentanaCambiarPasswordContacto', 400, 500);
                divEnviandoMailRegistracion.style.display = 'none';
                divMailRegistracionEnviado.style.display = 'none';
                divEnviarMailRegistracion.style.display = 'block';

                MostrarVentana('divVentanaMailRegistracion', 600, 500);

            }

            spanCeldaMailRegistracionContacto.appendChild(spanCeldaMailRegistracion);
            CeldaMailRegistracionContacto.appendChild(spanCeldaMailRegistracionContacto);
        }

        var divOrganizacionesContacto = document.createElement('div');

        $.each(Contacto.Persona.Organizaciones, function (i, OrganizacionPersona) {

            var divOrganizacionContacto = document.createElement('div');
            divOrganizacionContacto.style.paddingBottom = '7px';
            var divEncabezadoOrganizacionContacto = document.createElement('div');

            var spanIconoOrganizacion = document.createElement('span');
            spanIconoOrganizacion.className = 'fas fa-industry';
            spanIconoOrganizacion.style.fontSize = '20px';

            var spanNombreOrganizacion = document.createElement('span');
            spanNombreOrganizacion.textContent = OrganizacionPersona.Organizacion.Nombre;
            spanNombreOrganizacion.style.paddingLeft = '7px';

            divEncabezadoOrganizacionContacto.appendChild(spanIconoOrganizacion);
            divEncabezadoOrganizacionContacto.appendChild(spanNombreOrganizacion);

            var divLegajosOrganizacion = document.createElement('div');
            divLegajosOrganizacion.style.paddingLeft = '40px';
            divLegajosOrganizacion.innerHTML = '<b>Legajos:</b> ';

            $.each(OrganizacionPersona.NumerosLegajo, function (j, NumeroLegajo) {
                divLegajosOrganizacion.appendChild(document.createTextNode(NumeroLegajo + ','));
            });
            if (OrganizacionPersona.FechaEgreso != null && OrganizacionPersona.FechaEgreso != '') {
                FilaContacto.style.backgroundColor = '#f6f4f3';
                spanNombreOrganizacion.innerHTML += '  <b>Inhabilitado</b>';
            }
            divOrganizacionContacto.appendChild(divEncabezadoOrganizacionContacto);
            divOrganizacionContacto.appendChild(divLegajosOrganizacion);

            divOrganizacionesContacto.appendChild(divOrganizacionContacto);
        });

        CeldaOrganizacionesContacto.appendChild(divOrganizacionesContacto);


    }

    function EnviarMailRegistracion() {

        divEnviandoMailRegistracion.style.display = 'block';
        divEnviarMailRegistracion.style.display = 'none';
        divMailRegistracionEnviado.style.display = 'none';

        var Parametros = {};

        Parametros.UserId = UserIdContactoSeleccionado;

        NavegarAjax('/WebUtilsLogin/EnviarMailRegistracionUsuario', JSON.stringify(Parametros), function () {

            divEnviandoMailRegistracion.style.display = 'none';
            divEnviarMailRegistracion.style.display = 'none';
            divMailRegistracionEnviado.style.display = 'block';
        }, 'application/json; charset=utf-8');

    }

    function MostrarImportadoresExportadoresUsuario(UserId) {

        MostrarVentana('divVentanaImportadoresExportadoresContacto', 400, 300);
        divCargandoImportadoresExportadoresContacto.style.display = 'block';
        divGuardandoImportadoresExportadoresContacto.style.display = 'none';
        divImportadoresExportadoresContacto.style.display = 'none';

        var Parametros = {};

        Parametros.UserId = UserId;

        NavegarAjax('/WebUtilsLogin/ObtenerImportadoresExportadores', Parametros, function (ImportadoresExportadores) {

            Select2Datosselect2ImportadoresExportadoresContacto();

            if (ImportadoresExportadores != null) {

                //Select2Datosselect2MiUsuarioDespachantes();
                //MostrarTabTabsMiUsuario(btnTabTabsMiUsuarioImportadoresExportadores, 'divMiUsuarioImportadoresExportadores');

                var ImportadoresExportadoresSeleccionados = [];
                //select2MiUsuarioImportadoresExportadores.value =
                $.each(ImportadoresExportadores, function (i, ImportadorExportador) {
                    ImportadoresExportadoresSeleccionados.push(ImportadorExportador.CUIT);

                });

                $('#select2ImportadoresExportadoresContacto').val(ImportadoresExportadoresSeleccionados);

                $('#select2ImportadoresExportadoresContacto').trigger(""change"");
            }

            divCargandoImportadoresExportadoresContacto.style.display = 'none';
            divGuardandoImportadoresExportadoresContacto.style.display = 'none';
            divImportadoresExportadoresContacto.style.display = 'block';
        });

    }

    function MostrarDespachantesUsuario(UserId) {

        MostrarVentana('divVentanaDespachantesContacto', 400, 300);
        divCargandoDespachantesContacto.style.display = 'block';
        divGuardandoDespachantesContacto.style.display = 'none';
        divDespachantesContacto.style.display = 'none';

        var Parametros = {};

        Parametros.UserId = UserId;

        NavegarAjax('/WebUtilsLogin/ObtenerDespachantes', Parametros, function (Despachantes) {

            Select2Datosselect2DespachantesContacto();

            if (Despachantes != null) {

                //Select2Datosselect2MiUsuarioDespachantes();
                //MostrarTabTabsMiUsuario(btnTabTabsMiUsuarioDespachantes, 'divMiUsuarioDespachantes');

                var DespachantesSeleccionados = [];
                //select2MiUsuarioDespachantes.value =
                $.each(Despachantes, function (i, Despachante) {
                    DespachantesSeleccionados.push(Despachante.CUIT);

                });

                $('#select2DespachantesContacto').val(DespachantesSeleccionados);

                $('#select2DespachantesContacto').trigger(""change"");
            }

            divCargandoDespachantesContacto.style.display = 'none';
            divGuardandoDespachantesContacto.style.display = 'none';
            divDespachantesContacto.style.display = 'block';
        });

    }

    function InicializarCrearUsuario() {

        divErrorAgregarModificarUsuario.style.display = 'none';
        divErrorAgregarModificarUsuario.innerHTML = '';

        inputCrearUsuarioUsuario.value = '';
        inputCrearUsuarioPassword.value = '';
        inputCrearUsuarioCUIL.value = '';
        inputCrearUsuarioCUIL.readOnly = false;
        inputCrearUsuarioNombre.value = '';
        inputCrearUsuarioApellido.value = '';
        divCrearUsuarioCampoPassword.style.display = 'block';
        $('#inputCrearUsuarioEmails').importTags('');
        $('#inputCrearUsuarioNumerosLegajo').importTags('');
        tableCrearUsuarioOrganizaciones.innerHTML = '';
        divBotonCrearUsuario.style.display = 'block';
        divBotonModificarUsuario.style.display = 'none';

        divVentanaCrearUsuario.title = 'Nuevo Usuario';

    }

    function CrearUsuario() {
        if (inputCrearUsuarioUsuario.value.trim() != '') {
            if (inputCrearUsuarioCUIL.value.trim() != '') {
                 inputCrearUsuarioCUIL.value=inputCrearUsuarioCUIL.value.replace(/-/g, '');
                if (tableCrearUsuarioOrganizaciones.rows.length > 0) {

                    divErrorAgregarModificarUsuario.style.display = 'none';
                    divErrorAgregarModificarUsuario.innerHTML = '';

                    divCargandoCrearUsuario.style.display = 'none';
                    divCreandoCrearUsuario.style.display = 'block';
                    divCrearUsuario.style.display = 'none';


                    var Usuario = ArmarObjetoUsuario();


                    NavegarAjax('/WebUtilsLogin/CrearUsuario', JSON.stringify(Usuario), function () {
                        CerrarVentana('divVentanaCrearUsuario');
                        divCargandoCrearUsuario.style.display = 'none';
                        divCreandoCrearUsuario.style.display = 'none';
                        divCrearUsuario.style.display = 'block';
                        ObtenerContactos();
                    }, 'application/json; charset=utf-8');
                } else {
                    divErrorAgregarModificarUsuario.style.display = 'block';
                    divErrorAgregarModificarUsuario.innerHTML = 'Debe agregar organizaciones';
                }
            }
            else {
                divErrorAgregarModificarUsuario.style.display = 'block';
                divErrorAgregarModificarUsuario.innerHTML = 'Debe ingresar CUIL';
            }
        }
        else {
            divErrorAgregarModificarUsuario.style.display = 'block';
            divErrorAgregarModificarUsuario.innerHTML = 'Debe Ingresar nombre de usuario';
        }
    }

    function ArmarObjetoUsuario() {

        var Usuario = {};


        Usuario.Usuario = inputCrearUsuarioUsuario.value;
        Usuario.Password = inputCrearUsuarioPassword.value;

        Usuario.Persona = {};
        Usuario.Persona.CodigoUnicoIdentificacion = inputCrearUsuarioCUIL.value;
        //Usuario.Persona.DNI = inputCrearUsuarioDNI.value;
        Usuario.Persona.Nombre = inputCrearUsuarioNombre.value;
        Usuario.Persona.Apellido = inputCrearUsuarioApellido.value;

        Usuario.Persona.Emails = inputCrearUsuarioEmails.value.split(',');

        Usuario.Persona.Organizaciones = [];

        //OrganizacionPersona.CodigoUnicoIdentificacion =

        if (Usuario.Persona.CodigoUnicoIdentificacion != null && Usuario.Persona.CodigoUnicoIdentificacion.trim() != """") {


            for (var i = 0; i < tableCrearUsuarioOrganizaciones.rows.length; i++) {
                var row = tableCrearUsuarioOrganizaciones.rows[i];

                var OrganizacionPersona = {};

                OrganizacionPersona.CUIT = row.cells[1].textContent;
                OrganizacionPersona.CodigoUnicoIdentificacion = Usuario.Persona.CodigoUnicoIdentificacion;

                OrganizacionPersona.Organizacion = {};
                OrganizacionPersona.Organizacion.CUIT = OrganizacionPersona.CUIT;
                OrganizacionPersona.Organizacion.Nombre = row.cells[2].textContent;

                OrganizacionPersona.NumerosLegajo = [];

                //OrganizacionPersona.NumerosLegajo = row.cells[3].innerHTML.split(',');
                var Legajos = row.cells[3].textContent.split(',');

                for (var h = 0; h < Legajos.length; h++) {
                    if (Legajos[h] != '') {
                        OrganizacionPersona.NumerosLegajo.push(Legajos[h]);
                    }
                }

                OrganizacionPersona.FechaIngreso = row.cells[4].textContent;
                //OrganizacionPersona.FechaEgreso = row.cells[5].innerHTML;
                OrganizacionPersona.FechaEgreso = row.cells[5].textContent;


                OrganizacionPersona.Base = row.cells[6].textContent;

                Usuario.Persona.Organizaciones.push(OrganizacionPersona);

            }
        }

        return Usuario;

    }

    function AgregarOrganizacionUsuario(CuitOrganizacion, NombreOrganizacion, NumerosLegajo, FechaIngreso, FechaEgreso, Base) {
        //function AgregarOrganizacionUsuario(CuitOrganizacion, NombreOrganizacion) {

        ////cambie forma de tomar datos
        //var Legajos=$('#inputCrearUsuarioNumerosLegajo').value;
        //var FechaIngreso=$('#inputCrearUsuarioFechaIngreso').value;
        //var FechaEgreso=$('#inputCrearUsuarioFechaEgreso').value;
        //var Base = $('#inputCrearUsuarioBase').value;

        divErrorAgregarModificarUsuario.innerHTML = '';
        divErrorAgregarModificarUsuario.style.display = 'none';

        var Existe = false;

        for (var i = 0; i < tableCrearUsuarioOrganizaciones.rows.length; i++) {
            var row = tableCrearUsuarioOrganizaciones.rows[i];
            //if (row.cells[1].innerHTML.trim() == select2CrearUsuarioOrganizaciones.value.trim()) {
            if (row.cells[1].textContent.trim() == CuitOrganizacion) {
                Existe = true;
            }
        }

        if (!Existe) {

            var FilaOrganizacion = tableCrearUsuarioOrganizaciones.insertRow(0);

            FilaOrganizacion.style.paddingBottom = '5px';

            var CeldaOrganizacionIcono = FilaOrganizacion.insertCell(0);
            var CeldaOrganizacionCUIT = FilaOrganizacion.insertCell(1);
            var CeldaOrganizacionNombre = FilaOrganizacion.insertCell(2);
            var CeldaOrganizacionLegajos = FilaOrganizacion.insertCell(3);
            var CeldaOrganizacionIngreso = FilaOrganizacion.insertCell(4);
            var CeldaOrganizacionEgreso = FilaOrganizacion.insertCell(5);
            var CeldaOrganizacionBase = FilaOrganizacion.insertCell(6);
            var CeldaOrganizacionEliminar = FilaOrganizacion.insertCell(7);

            //CeldaOrganizacionCUIT.innerHTML = select2CrearUsuarioOrganizaciones.value;
            //CeldaOrganizacionNombre.innerHTML = $('#select2CrearUsuarioOrganizaciones').select2('data').text;
            //CeldaOrganizacionLegajos.innerHTML = inputCrearUsuarioNumerosLegajo.value;
            CeldaOrganizacionCUIT.textContent = CuitOrganizacion;
            CeldaOrganizacionNombre.textContent = NombreOrganizacion;


            CeldaOrganizacionLegajos.textContent = NumerosLegajo;
            //CeldaOrganizacionIngreso.innerHTML = FormatearFecha(FechaIngreso);
            //CeldaOrganizacionEgreso.innerHTML = FormatearFecha(FechaEgreso);
            CeldaOrganizacionIngreso.textContent = FechaIngreso;

            CeldaOrganizacionEgreso.textContent = FechaEgreso;


            //inputFechaEgresoModif.type = 'text';



            CeldaOrganizacionBase.textContent = Base;


            CeldaOrganizacionIcono.style.width = '40px';
            CeldaOrganizacionCUIT.style.width = '200px';
            CeldaOrganizacionNombre.style.width = '200px';
            CeldaOrganizacionLegajos.style.width = '100px';
            CeldaOrganizacionIngreso.style.width = '100px';
            CeldaOrganizacionEgreso.style.width = '100px';
            CeldaOrganizacionBase.style.width = '100px';
            CeldaOrganizacionEliminar.style.width = '40px';

            CeldaOrganizacionCUIT.style.paddingLeft = '10px';
            CeldaOrganizacionNombre.style.paddingLeft = '10px';
            CeldaOrganizacionLegajos.style.paddingLeft = '10px';
            CeldaOrganizacionIngreso.style.paddingLeft = '10px';
            CeldaOrganizacionEgreso.style.paddingLeft = '10px';
            CeldaOrganizacionBase.style.paddingLeft = '10px';
            CeldaOrganizacionEliminar.style.paddingLeft = '10px';

            FilaOrganizacion.style.width = '100%';
            FilaOrganizacion.style.borderBottomStyle = 'solid';
            FilaOrganizacion.style.borderBottomWidth = 'thin';
            FilaOrganizacion.style.borderBottomColor = '#808080';

            var spanIconoOrganizacionUsuario = document.createElement('span');
            spanIconoOrganizacionUsuario.className = 'fas fa-industry';
            spanIconoOrganizacionUsuario.style.fontSize = '30px';
            CeldaOrganizacionIcono.appendChild(spanIconoOrganizacionUsuario);

            var spanIconoOrganizacionEliminar = document.createElement('span');
            //spanIconoOrganizacionEliminar.className = 'fas fa-trash-alt hvr-float-shadow';
            spanIconoOrganizacionEliminar.className = 'fas fa-trash-alt';
            spanIconoOrganizacionEliminar.style.color = '#000000';
            spanIconoOrganizacionEliminar.style.fontSize = '30px';
            //TooltipArriba(spanIconoOrganizacionEliminar, 'Eliminar Organizacion de Usuario');
            spanIconoOrganizacionEliminar.style.cursor = 'pointer';
            CeldaOrganizacionEliminar.appendChild(spanIconoOrganizacionEliminar);

            spanIconoOrganizacionEliminar.onclick = function () {
                tableCrearUsuarioOrganizaciones.deleteRow(FilaOrganizacion.rowIndex);
            }

            $('#inputCrearUsuarioNumerosLegajo').importTags('');
            inputCrearUsuarioFechaIngreso.value = ''
            inputCrearUsuarioFechaEgreso.value = '';
            inputCrearUsuarioBase.value = '';

        }

    }

    function GuardarImportadoresExportadoresContacto() {
        divImportadoresExportadoresContacto.style.display = 'none';
        divCargandoImportadoresExportadoresContacto.style.display = 'none';
        divGuardandoImportadoresExportadoresContacto.style.display = 'block';
        //divariosResultadoGuardarImportadoresExportadores.style.display = 'none';
        //divBotonMisUsuariosGuardarImportadoresExportadores.style.display = 'none';

        var Parametros = {};

        Parametros.UserId = UserIdContactoSeleccionado;
        //Parametros.ImportadoresExportadores = select2MiUsuarioImportadoresExportadores.value.split(',');
        Parametros.ImportadoresExportadores = select2ImportadoresExportadoresContacto.value;

        NavegarAjax('/WebUtilsLogin/ActualizarImportadoresExportadores', Parametros, function () {
            divImportadoresExportadoresContacto.style.display = 'block';
            divCargandoImportadoresExportadoresContacto.style.display = 'none';
            divGuardandoImportadoresExportadoresContacto.style.display = 'none';
            CerrarVentana('divVentanaImportadoresExportadoresContacto');
        });

    }

    function GuardarDespachantesContacto() {
        divCargandoDespachantesContacto.style.display = 'none';
        divGuardandoDespachantesContacto.style.display = 'block';
        divDespachantesContacto.style.display = 'none';


        var Parametros = {};

        Parametros.UserId = UserIdContactoSeleccionado;
        //Parametros.ImportadoresExportadores = select2MiUsuarioImportadoresExportadores.value.split(',');
        Parametros.Despachantes = select2DespachantesContacto.value;

        NavegarAjax('/WebUtilsLogin/ActualizarDespachantes', Parametros, function () {
            divCargandoDespachantesContacto.style.display = 'none';
            divGuardandoDespachantesContacto.style.display = 'none';
            divDespachantesContacto.style.display = 'block';
            CerrarVentana('divVentanaDespachantesContacto');
        });

    }

    function CambiarContraseñaContacto() {

        divCambiarContraseñaContacto.style.display = 'none';
        divCambiandoContraseñaContacto.style.display = 'block';

        if (txtNuevaContraseñaContacto.value == txtConfirmarNuevaContraseñaContacto.value) {
            var CambioPassword = {};

            CambioPassword.UserId = UserIdContactoSeleccionado;
            CambioPassword.Password = txtNuevaContraseñaContacto.value;
");
  
            if (Usuario.Bank)
            {

WriteLiteral("                    ");
WriteLiteral("\r\n            CambioPassword.Bank = true;\r\n            ");
WriteLiteral("\r\n");

            }
            else
            {

WriteLiteral("                    ");
WriteLiteral("\r\n            CambioPassword.Bank = false;\r\n            ");
WriteLiteral("\r\n");

            }

WriteLiteral(@"

            NavegarAjax('/WebUtilsLogin/CambiarPassword', CambioPassword, function () {
                divCambiarContraseñaContacto.style.display = 'block';
                divCambiandoContraseñaContacto.style.display = 'none';
                CerrarVentana('divVentanaCambiarPasswordContacto');
                //divResultadoCambioPasswordOK.style.display = 'block';
                //divResultadoCambioPasswordError.style.display = 'none';
            });

        } else {
            divCambiarContraseñaContacto.style.display = 'block';
            divCambiandoContraseñaContacto.style.display = 'none';
        }
    }

    function AgregarContacto() {

        if (txtAgregarContactoUsuario.value != '')
        {
            divCargandoAgregarContacto.style.display = 'block';
            divAgregarContacto.style.display = 'none';

            var Parametros = {};

            Parametros.NombreUsuario = txtAgregarContactoUsuario.value;

            NavegarAjax('/WebUtilsLogin/AgregarContacto', Parametros, function () {
                divCargandoAgregarContacto.style.display = 'none';
                divAgregarContacto.style.display = 'block';
                CerrarVentana('divVentanaAgregarContacto');
                ObtenerContactos();
            });
        }

    }



</script>

<div");
WriteLiteral(" id=\"divUtilidadesContactos\"");
WriteLiteral(" style=\"padding-left:30px;padding-top:20px;width:100%;\"");
WriteLiteral(">\r\n\r\n\r\n\r\n    <div");
WriteLiteral(" style=\"padding:8px;background-color:#e6e6e6;\"");
WriteLiteral(">\r\n\r\n");
  
                if (Usuario.CargaUsuarios)
            {

WriteLiteral("                <div");
WriteLiteral(" style=\"display:inline-block;padding-left:15px\"");
WriteLiteral(">\r\n");

WriteLiteral("                    ");

                    var ParametrosBotonCrearUsuario = new ParametrosVistaParcialBoton()
                    {
                        ID = "btnCrearUsuario",
                        Texto = "Crear Usuario",
                        TipoBoton = ParametrosTipoBotonEnum.IconoTexto4,
                        DiseñoBoton = new ParametrosDiseño()
                        {
                            BackgroundColor = "#7299c2",
                            Color = "#ffffff"
                        },
                        DiseñoIcono = new ParametrosDiseño()
                        {
                            IconoFontAwesome = "fas fa-plus",
                            FontSize = "25px",
                            Color = "#ffffff"
                        },
                        OnClick = "InicializarCrearUsuario();MostrarVentana('divVentanaCrearUsuario');"
                    };

                    Write(Html.Partial("_Boton", ParametrosBotonCrearUsuario));

WriteLiteral("\r\n                </div>\r\n");

WriteLiteral("                <div");
WriteLiteral(" style=\"display:inline-block;padding-left:15px\"");
WriteLiteral(">\r\n                    ");

WriteLiteral("\r\n");

WriteLiteral("                    ");

                    var ParametrosBotonMailRegistracionMasivo = new ParametrosVistaParcialBoton()
                    {
                        ID = "btnEnviarMailRegistracionMasivo",
                        Texto = "Enviar Mail de Registracion Masivo",
                        TipoBoton = ParametrosTipoBotonEnum.IconoTexto4,
                        DiseñoBoton = new ParametrosDiseño()
                        {
                            BackgroundColor = "#c2af72",
                            Color = "#ffffff"
                        },
                        DiseñoIcono = new ParametrosDiseño()
                        {
                            IconoFontAwesome = "fas fa-envelope",
                            FontSize = "25px",
                            Color = "#ffffff"
                        },
                        OnClick = "IniciarVentanaMailRegistracionMasivo();"
                    };

                    Write(Html.Partial("_Boton", ParametrosBotonMailRegistracionMasivo));

WriteLiteral("\r\n                </div>\r\n");

WriteLiteral("                <div");
WriteLiteral(" style=\"display:inline-block;padding-left:15px\"");
WriteLiteral(">\r\n                    ");

WriteLiteral("\r\n");

WriteLiteral("                    ");

                    var ParametrosBotonDescargarExcel = new ParametrosVistaParcialBoton()
                    {
                        ID = "btnDescargarExcelContactos",
                        Texto = "Descargar Excel",
                        BotonDescarga = true,
                        TipoBoton = ParametrosTipoBotonEnum.IconoTexto4,
                        DiseñoBoton = new ParametrosDiseño()
                        {
                            BackgroundColor = "#4ca65e",
                            Color = "#ffffff"
                        },
                        DiseñoIcono = new ParametrosDiseño()
                        {
                            IconoFontAwesome = "fas fa-file-excel",
                            FontSize = "25px",
                            Color = "#ffffff"
                        },
                        OnClick = "DescargarExcelContactos();"
                    };

                    Write(Html.Partial("_Boton", ParametrosBotonDescargarExcel));

WriteLiteral("\r\n                </div>\r\n");

            }

WriteLiteral("\r\n\r\n\r\n        <div");
WriteLiteral(" style=\"display:inline-block;padding-left:15px\"");
WriteLiteral(">\r\n            ");

WriteLiteral("\r\n");

WriteLiteral("            ");

            var ParametrosBotonAgregarContacto = new ParametrosVistaParcialBoton()
            {
                ID = "btnAgregarContacto",
                Texto = "Agregar Usuario existente a mi agenda",
                TipoBoton = ParametrosTipoBotonEnum.IconoTexto4,
                DiseñoBoton = new ParametrosDiseño()
                {
                    BackgroundColor = "#4ba39f",
                    Color = "#ffffff"
                },
                DiseñoIcono = new ParametrosDiseño()
                {
                    IconoFontAwesome = "fas fa-address-book",
                    FontSize = "25px",
                    Color = "#ffffff"
                },
                OnClick = "txtAgregarContactoUsuario.value = '';WebUtilsMostrarVentana('divVentanaAgregarContacto',300,200);"
            };

            Write(Html.Partial("_Boton", ParametrosBotonAgregarContacto));

WriteLiteral("\r\n        </div>\r\n\r\n        ");

WriteLiteral("\r\n\r\n        ");

WriteLiteral("\r\n\r\n    </div>\r\n\r\n\r\n\r\n    <div");
WriteLiteral(" style=\"padding:20px;background-color:#f3f3f3\"");
WriteLiteral(">\r\n        <div");
WriteLiteral(" style=\"display:inline-block;vertical-align:top\"");
WriteLiteral(">\r\n            <div");
WriteLiteral(" class=\"Campo\"");
WriteLiteral(">\r\n                Usuario/Nombre/CUIL\r\n            </div>\r\n            <input");
WriteLiteral(" id=\"txtBusquedaContactoGeneral\"");
WriteLiteral(" type=\"text\"");
WriteLiteral(" onkeyup=\"if (event.keyCode == 13) { ObtenerContactos();}\"");
WriteLiteral(" />\r\n        </div>\r\n\r\n\r\n        <div");
WriteLiteral(" style=\"display:inline-block;padding-left:40px;vertical-align:top\"");
WriteLiteral(">\r\n            <div");
WriteLiteral(" class=\"Campo\"");
WriteLiteral(">\r\n                Organizaciones\r\n            </div>\r\n");

WriteLiteral("            ");

Write(Html.Partial("_MisOrganizaciones", new ParametrosVistaParcialMisOrganizaciones() { ID = "select2MisOrganizacionesBusqueda", Multiple = true }));

WriteLiteral("\r\n            ");

WriteLiteral("\r\n        </div>\r\n\r\n        <div");
WriteLiteral(" style=\"display:inline-block;padding-left:40px;vertical-align:top;width:300px\"");
WriteLiteral(">\r\n            <div");
WriteLiteral(" class=\"Campo\"");
WriteLiteral(">\r\n                Sub-Organizaciones\r\n            </div>\r\n");

WriteLiteral("            ");

Write(Html.Partial("_Select2SubOrganizaciones", new ViewDataDictionary{ { "ID", "select2SubOrganizaciones" }, { "Multiple",true } }));

WriteLiteral("\r\n            ");

WriteLiteral("\r\n        </div>\r\n\r\n        <div");
WriteLiteral(" style=\"display:inline-block;padding-left:40px\"");
WriteLiteral(">\r\n");

WriteLiteral("            ");

Write(Html.Partial("_RadioButton", new ParametrosVistaParcialRadioButton() { ID = "rdioVerTodosContactos", Name = "rdioVerContactos", Texto = "Ver todos", Activado = true, FontSize = "14px" }));

WriteLiteral("\r\n");

WriteLiteral("            ");

Write(Html.Partial("_RadioButton", new ParametrosVistaParcialRadioButton() { ID = "rdioVerContactosActivos", Name = "rdioVerContactos", Texto = "Ver solo habilitados", Activado = false, FontSize = "14px" }));

WriteLiteral("\r\n");

WriteLiteral("            ");

Write(Html.Partial("_RadioButton", new ParametrosVistaParcialRadioButton() { ID = "rdioVerContactosNoActivos", Name = "rdioVerContactos", Texto = "Ver solo inhabilitados", Activado = false, FontSize = "14px" }));

WriteLiteral("\r\n        </div>\r\n\r\n        <div");
WriteLiteral(" style=\"display:inline-block;padding-left:60px; vertical-align:top\"");
WriteLiteral(">\r\n\r\n            ");

WriteLiteral("\r\n");

WriteLiteral("            ");

            var ParametrosBotonBuscar = new ParametrosVistaParcialBoton()
            {
                Texto = "Buscar",
                OnClick = "ObtenerContactos();",
                DiseñoBoton = new ParametrosDiseño()
                {
                    BackgroundColor = "#2d9ea8",
                    Color = "#ffffff"
                },
                DiseñoIcono = new ParametrosDiseño()
                {
                    IconoFontAwesome = "fas fa-search",
                    Color = "#ffffff",
                    FontSize = "25px"
                },
                TipoBoton = ParametrosTipoBotonEnum.IconoTexto4,
                FuncionClick = "ObtenerContactos();"
            };

            Write(Html.Partial("_Boton", ParametrosBotonBuscar));

WriteLiteral("\r\n\r\n        </div>\r\n    </div>\r\n\r\n    <br />\r\n    <br />\r\n\r\n    <div");
WriteLiteral(" id=\"divCargandoContactos\"");
WriteLiteral(" style=\"display:none;width:100%;text-align:center\"");
WriteLiteral(">\r\n");

WriteLiteral("        ");

Write(Html.Partial("_Cargando", new ViewDataDictionary { { "Mensaje", "Cargando Contactos" } }));

WriteLiteral("\r\n    </div>\r\n\r\n    <div");
WriteLiteral(" id=\"divListaContactos\"");
WriteLiteral(">\r\n\r\n\r\n\r\n    </div>\r\n\r\n    <br />\r\n    <br />\r\n\r\n    ");

WriteLiteral("\r\n\r\n\r\n    <div");
WriteLiteral(" id=\"divSinResultadosContactos\"");
WriteLiteral(" style=\"display:none\"");
WriteLiteral(">\r\n        No se han encontrado contactos\r\n    </div>\r\n\r\n</div>\r\n\r\n<div");
WriteLiteral(" id=\"divVentanaCrearUsuario\"");
WriteLiteral(" title=\"Nuevo Usuario\"");
WriteLiteral(" style=\"display:none\"");
WriteLiteral(">\r\n\r\n    <div");
WriteLiteral(" id=\"divCargandoCrearUsuario\"");
WriteLiteral(" style=\"display:none;width:100%;text-align:center\"");
WriteLiteral(">\r\n");

WriteLiteral("        ");

Write(Html.Partial("_Cargando", new ViewDataDictionary { { "Mensaje", "Cargando Usuario" } }));

WriteLiteral("\r\n    </div>\r\n\r\n    <div");
WriteLiteral(" id=\"divCreandoCrearUsuario\"");
WriteLiteral(" style=\"display:none;width:100%;text-align:center\"");
WriteLiteral(">\r\n");

WriteLiteral("        ");

Write(Html.Partial("_Cargando", new ViewDataDictionary { { "Mensaje", "Creando Usuario" } }));

WriteLiteral("\r\n    </div>\r\n\r\n    <div");
WriteLiteral(" id=\"divCrearUsuario\"");
WriteLiteral(">\r\n        <div");
WriteLiteral(" style=\"width:100%\"");
WriteLiteral(">\r\n\r\n            <table");
WriteLiteral(" style=\"width:100%\"");
WriteLiteral(">\r\n                <tr>\r\n                    <td");
WriteLiteral(" style=\"padding-right:10px;width:200px;vertical-align:top\"");
WriteLiteral(">\r\n                        <div");
WriteLiteral(" style=\"width:100%;padding:10px;color:#ffffff;background-color:#385d8a;border-top-l" +
"eft-radius:10px;\"");
WriteLiteral(">\r\n                            Datos del Usuario\r\n                        </div>\r\n" +
"                        <br />\r\n                        <div");
WriteLiteral(" class=\"Campo\"");
WriteLiteral(">\r\n                            Usuario (*)\r\n                        </div>\r\n       " +
"                 <input");
WriteLiteral(" id=\"inputCrearUsuarioUsuario\"");
WriteLiteral(" type=\"text\"");
WriteLiteral(" style=\"width:100%\"");
WriteLiteral(" />\r\n\r\n                        <br />\r\n\r\n                        <div");
WriteLiteral(" id=\"divCrearUsuarioCampoPassword\"");
WriteLiteral(" style=\"width:100%\"");
WriteLiteral(">\r\n                            <div");
WriteLiteral(" class=\"Campo\"");
WriteLiteral(">\r\n                                Contraseña\r\n                            </div>\r" +
"\n                            <input");
WriteLiteral(" id=\"inputCrearUsuarioPassword\"");
WriteLiteral(" type=\"password\"");
WriteLiteral(" style=\"width:100%\"");
WriteLiteral(" />\r\n                        </div>\r\n                    </td>\r\n                 " +
"   <td");
WriteLiteral(" style=\"padding-left:10px;border-left-style:solid;border-left-width:thin;border-lef" +
"t-color:#9c9c9c;vertical-align:top;\"");
WriteLiteral(">\r\n                        <div");
WriteLiteral(" style=\"width:100%;padding:10px;color:#ffffff;background-color:#385d8a;border-top-l" +
"eft-radius:10px;\"");
WriteLiteral(">\r\n                            Datos Personales\r\n                        </div>\r\n" +
"                        <br />\r\n\r\n                        <table");
WriteLiteral(" style=\"width:100%\"");
WriteLiteral(">\r\n                            <tr>\r\n                                <td");
WriteLiteral(" style=\"padding-right:10px;vertical-align:top;\"");
WriteLiteral(">\r\n                                    <div");
WriteLiteral(" class=\"Campo\"");
WriteLiteral(">\r\n                                        CUIL (*)\r\n                                " +
"    </div>\r\n                                    <input");
WriteLiteral(" id=\"inputCrearUsuarioCUIL\"");
WriteLiteral(" type=\"text\"");
WriteLiteral(" style=\"width:100%\"");
WriteLiteral(" />\r\n\r\n                                    <br />\r\n\r\n                                  " +
"  <div");
WriteLiteral(" class=\"Campo\"");
WriteLiteral(">\r\n                                        Nombre\r\n                                 " +
"   </div>\r\n                                    <input");
WriteLiteral(" id=\"inputCrearUsuarioNombre\"");
WriteLiteral(" type=\"text\"");
WriteLiteral(" style=\"width:100%\"");
WriteLiteral(" />\r\n\r\n                                    <br />\r\n\r\n                           " +
"         <div");
WriteLiteral(" class=\"Campo\"");
WriteLiteral(">\r\n                                        Apellido\r\n                              " +
"      </div>\r\n                                    <input");
WriteLiteral(" id=\"inputCrearUsuarioApellido\"");
WriteLiteral(" type=\"text\"");
WriteLiteral(" style=\"width:100%\"");
WriteLiteral(" />\r\n                                </td>\r\n                                <td");
WriteLiteral(" style=\"padding-left:10px;vertical-align:top;border-left-style:solid;border-left" +
"-width:thin;border-left-color:#9c9c9c\"");
WriteLiteral(">\r\n                                    <div");
WriteLiteral(" class=\"Campo\"");
WriteLiteral(">\r\n                                        Emails\r\n                                " +
"    </div>\r\n                                    <input");
WriteLiteral(" id=\"inputCrearUsuarioEmails\"");
WriteLiteral(" type=\"text\"");
WriteLiteral(" />\r\n                                </td>\r\n                            </tr>\r\n" +
"                        </table>\r\n\r\n\r\n                    </td>\r\n                    ");

WriteLiteral("\r\n                </tr>\r\n            </table>\r\n\r\n        </div>\r\n\r\n        <br />\r\n\r\n        <div");
WriteLiteral(" style=\"border-top-style:solid;border-top-color:#808080;border-top-width:thin;padding" +
"-top:10px;width:100%\"");
WriteLiteral(">\r\n\r\n            <div");
WriteLiteral(" style=\"width:100%;padding:10px;color:#ffffff;background-color:#385d8a;border-top-l" +
"eft-radius:10px;\"");
WriteLiteral(">\r\n                Organizaciones (*)\r\n            </div>\r\n            <br />\r\n\r\n");
  
                        if (
                            (Usuario.Persona.Organizaciones != null && Usuario.Persona.Organizaciones.Count > 0) ||
                            (Usuario.Organizaciones != null && Usuario.Organizaciones.Count > 0)
                            )
                        {

WriteLiteral("                    <table>\r\n                        <tr>\r\n                            <td>\r\n                                <div");
WriteLiteral(" class=\"Campo\"");
WriteLiteral(">\r\n                                    Organizacion\r\n                                </div>\r\n                                ");

WriteLiteral("\r\n");

WriteLiteral("                                ");

Write(Html.Partial("_MisOrganizaciones", new ParametrosVistaParcialMisOrganizaciones() { ID = "select2MisOrganizacionesNuevo", Multiple = false }));

WriteLiteral("\r\n                            </td>\r\n                            <td");
WriteLiteral(" style=\"padding-left:50px\"");
WriteLiteral(">\r\n                                <div");
WriteLiteral(" class=\"Campo\"");
WriteLiteral(">\r\n                                    Nros. Legajo\r\n                                </div>\r\n                                <input");
WriteLiteral(" id=\"inputCrearUsuarioNumerosLegajo\"");
WriteLiteral(" type=\"text\"");
WriteLiteral(" />\r\n                            </td>\r\n                            <td");
WriteLiteral(" style=\"padding-left:50px\"");
WriteLiteral(">\r\n                                <div");
WriteLiteral(" class=\"Campo\"");
WriteLiteral(">\r\n                                    Fecha Ingreso\r\n                                </div>\r\n                                <input");
WriteLiteral(" id=\"inputCrearUsuarioFechaIngreso\"");
WriteLiteral(" type=\"text\"");
WriteLiteral(" />\r\n                            </td>\r\n                            <td");
WriteLiteral(" style=\"padding-left:50px\"");
WriteLiteral(">\r\n                                <div");
WriteLiteral(" class=\"Campo\"");
WriteLiteral(">\r\n                                    Fecha Egreso\r\n                                </div>\r\n                                <input");
WriteLiteral(" id=\"inputCrearUsuarioFechaEgreso\"");
WriteLiteral(" type=\"text\"");
WriteLiteral(" />\r\n                            </td>\r\n                            <td");
WriteLiteral(" style=\"padding-left:50px\"");
WriteLiteral(">\r\n                                <div");
WriteLiteral(" class=\"Campo\"");
WriteLiteral(">\r\n                                    Base\r\n                                </div>\r\n                                <input");
WriteLiteral(" id=\"inputCrearUsuarioBase\"");
WriteLiteral(" type=\"text\"");
WriteLiteral(" />\r\n                            </td>\r\n                            ");

WriteLiteral("\r\n                        </tr>\r\n                    </table>\r\n");

WriteLiteral("                    <br />\r\n");

WriteLiteral("                    <div");
WriteLiteral(" style=\"width:100%;text-align:center\"");
WriteLiteral(">\r\n");

WriteLiteral("                        ");

                ParametrosVistaParcialBoton ParametroBotonAgregarOrg = new ParametrosVistaParcialBoton()
                {
                    ID = "btnCrearUsuarioAgregarOrganizacion",
                    Texto = "Agregar",
                    TipoBoton = ParametrosTipoBotonEnum.IconoTexto4,
                    OnClick = "AgregarOrganizacionUsuario(select2MisOrganizacionesNuevo.value,$('#select2MisOrganizacionesNuevo').select2('data').text,inputCrearUsuarioNumerosLegajo.value,inputCrearUsuarioFechaIngreso.value,inputCrearUsuarioFechaEgreso.value,inputCrearUsuarioBase.value);",
                    DiseñoBoton = new ParametrosDiseño()
                    {
                        BackgroundColor = "#1670aa",
                        Color = "#ffffff",
                        FontSize = "16px"
                    },
                    DiseñoIcono = new ParametrosDiseño()
                    {
                        IconoFontAwesome = "fas fa-plus",
                        Color = "#ffffff",
                        FontSize = "20px"
                    }
                };

                Write(Html.Partial("_Boton", ParametroBotonAgregarOrg));

WriteLiteral("\r\n                        ");

WriteLiteral("\r\n\r\n\r\n                    </div>\r\n");

WriteLiteral("                    <hr />\r\n");

WriteLiteral("                    <table");
WriteLiteral(" id=\"tableCrearUsuarioOrganizaciones\"");
WriteLiteral(" style=\"width:100%\"");
WriteLiteral("></table>\r\n");

            }

WriteLiteral("\r\n\r\n\r\n\r\n        </div>\r\n\r\n        <br />\r\n        <br />\r\n        <br />\r\n\r\n        <div");
WriteLiteral(" id=\"divErrorAgregarModificarUsuario\"");
WriteLiteral(" style=\"color:#9f0000;display:none\"");
WriteLiteral(">\r\n\r\n        </div>\r\n\r\n        <div");
WriteLiteral(" id=\"divBotonCrearUsuario\"");
WriteLiteral(" style=\"width:100%;text-align:center;display:inline-block\"");
WriteLiteral(">\r\n            ");

WriteLiteral("\r\n");

WriteLiteral("            ");

Write(Html.Partial("_Boton", new ParametrosVistaParcialBoton() { Texto = "Guardar", OnClick = "CrearUsuario()", TipoBoton = ParametrosTipoBotonEnum.IconoTexto }));

WriteLiteral("\r\n\r\n        </div>\r\n\r\n        <div");
WriteLiteral(" id=\"divBotonModificarUsuario\"");
WriteLiteral(" style=\"width:100%;text-align:center;display:none\"");
WriteLiteral(">\r\n            ");

WriteLiteral("\r\n");

WriteLiteral("            ");

Write(Html.Partial("_Boton", new ParametrosVistaParcialBoton() { Texto = "Guardar", OnClick = "ModificarUsuario()", TipoBoton = ParametrosTipoBotonEnum.IconoTexto }));

WriteLiteral("\r\n        </div>\r\n    </div>\r\n\r\n\r\n</div>\r\n\r\n<div");
WriteLiteral(" id=\"divVentanaAgregarContacto\"");
WriteLiteral(" title=\"Agregar Contacto\"");
WriteLiteral(" style=\"display:none\"");
WriteLiteral(">\r\n\r\n    <br />\r\n\r\n    <div");
WriteLiteral(" id=\"divCargandoAgregarContacto\"");
WriteLiteral(" style=\"display:none\"");
WriteLiteral(">\r\n");

WriteLiteral("        ");

Write(Html.Partial("_Cargando", new ViewDataDictionary { { "Mensaje", "Agregando Contacto" } }));

WriteLiteral("\r\n    </div>\r\n\r\n    <div");
WriteLiteral(" id=\"divAgregarContacto\"");
WriteLiteral(">\r\n        <div");
WriteLiteral(" class=\"Campo\"");
WriteLiteral(">\r\n            Nombre de usuario\r\n        </div>\r\n        <input");
WriteLiteral(" id=\"txtAgregarContactoUsuario\"");
WriteLiteral(" type=\"text\"");
WriteLiteral(" />\r\n\r\n        <br />\r\n        <br />\r\n\r\n        ");

WriteLiteral("\r\n");

WriteLiteral("        ");

Write(Html.Partial("_Boton", new ParametrosVistaParcialBoton() { Texto = "Agregar", OnClick = "AgregarContacto();" }));

WriteLiteral("\r\n    </div>\r\n\r\n\r\n\r\n</div>\r\n\r\n<div");
WriteLiteral(" id=\"divVentanaCambiarPasswordContacto\"");
WriteLiteral(" title=\"Cambiar Contraseña Usuario\"");
WriteLiteral(" style=\"display:none\"");
WriteLiteral(">\r\n\r\n    <div");
WriteLiteral(" id=\"divCambiarContraseñaContacto\"");
WriteLiteral(">\r\n\r\n        <br />\r\n\r\n        <div");
WriteLiteral(" class=\"Campo\"");
WriteLiteral(">\r\n            Nueva contraseña\r\n        </div>\r\n        <input");
WriteLiteral(" id=\"txtNuevaContraseñaContacto\"");
WriteLiteral(" type=\"password\"");
WriteLiteral(" style=\"width:300px\"");
WriteLiteral(" />\r\n\r\n        <br />\r\n        <br />\r\n\r\n        <div");
WriteLiteral(" class=\"Campo\"");
WriteLiteral(">\r\n            Confirmar Nueva contraseña\r\n        </div>\r\n        <input");
WriteLiteral(" id=\"txtConfirmarNuevaContraseñaContacto\"");
WriteLiteral(" type=\"password\"");
WriteLiteral(" style=\"width:300px\"");
WriteLiteral(" />\r\n\r\n        <br />\r\n        <br />\r\n\r\n        <div");
WriteLiteral(" style=\"text-align:center;width:100%\"");
WriteLiteral(">\r\n\r\n            ");

WriteLiteral("\r\n");

WriteLiteral("            ");

Write(Html.Partial("_Boton", new ParametrosVistaParcialBoton() { Texto = "Aceptar", OnClick = "CambiarContraseñaContacto();" }));

WriteLiteral("\r\n\r\n        </div>\r\n\r\n        <br />\r\n\r\n    </div>\r\n\r\n\r\n    <div");
WriteLiteral(" id=\"divCambiandoContraseñaContacto\"");
WriteLiteral(" style=\"display:none;width:100%; text-align:center\"");
WriteLiteral(">\r\n");

WriteLiteral("        ");

Write(Html.Partial("_Cargando", new ViewDataDictionary { { "Mensaje", "Cambiando Contraseña" } }));

WriteLiteral("\r\n    </div>\r\n\r\n</div>\r\n");

WriteLiteral("\r\n<div");
WriteLiteral(" id=\"divVentanaCambiarPermisosContacto\"");
WriteLiteral(" title=\"Cambiar Permisos Usuario\"");
WriteLiteral(" style=\"display:none\"");
WriteLiteral(">\r\n\r\n</div>\r\n\r\n<div");
WriteLiteral(" id=\"divVentanaImportadoresExportadoresContacto\"");
WriteLiteral(" title=\"Importadores/Exportadores\"");
WriteLiteral(" style=\"display:none\"");
WriteLiteral(">\r\n\r\n    <div");
WriteLiteral(" id=\"divImportadoresExportadoresContacto\"");
WriteLiteral(">\r\n\r\n        <br />\r\n\r\n        <div");
WriteLiteral(" class=\"Campo\"");
WriteLiteral(">\r\n            Importadores/Exportadores\r\n        </div>\r\n");

WriteLiteral("        ");

Write(Html.Partial("_Select2Multiple", new ViewDataDictionary { { "ID", "select2ImportadoresExportadoresContacto" }, { "Datos", Usuario.ImportadoresExportadores.Select(IE => new Select2Item { id = IE.CUIT, text = IE.Nombre }).ToList() }, { "Mensaje", "Seleccione Importadores/Exportadores" }, { "CantidadMinimaCaracteresBusqueda", 0 } }));

WriteLiteral("\r\n\r\n        <br />\r\n        <br />\r\n\r\n\r\n        <div");
WriteLiteral(" id=\"divBotonGuardarImportadoresExportadoresContacto\"");
WriteLiteral(" style=\"width:100%;text-align:center\"");
WriteLiteral(">\r\n            ");

WriteLiteral("\r\n");

WriteLiteral("            ");

Write(Html.Partial("_Boton", new ParametrosVistaParcialBoton() { Texto = "Guardar", OnClick ="GuardarImportadoresExportadoresContacto();" }));

WriteLiteral("\r\n        </div>\r\n\r\n    </div>\r\n\r\n\r\n    <div");
WriteLiteral(" id=\"divCargandoImportadoresExportadoresContacto\"");
WriteLiteral(" style=\"display:none\"");
WriteLiteral(">\r\n");

WriteLiteral("        ");

Write(Html.Partial("_Cargando", new ViewDataDictionary { { "Mensaje", "Cargando" } }));

WriteLiteral("\r\n    </div>\r\n\r\n    <div");
WriteLiteral(" id=\"divGuardandoImportadoresExportadoresContacto\"");
WriteLiteral(" style=\"display:none\"");
WriteLiteral(">\r\n");

WriteLiteral("        ");

Write(Html.Partial("_Cargando", new ViewDataDictionary { { "Mensaje", "Guardando" } }));

WriteLiteral("\r\n    </div>\r\n\r\n\r\n\r\n\r\n    ");

WriteLiteral("\r\n\r\n</div>\r\n\r\n<div");
WriteLiteral(" id=\"divVentanaDespachantesContacto\"");
WriteLiteral(" title=\"Despachantes\"");
WriteLiteral(" style=\"display:none\"");
WriteLiteral(">\r\n\r\n    <div");
WriteLiteral(" id=\"divDespachantesContacto\"");
WriteLiteral(">\r\n\r\n        <div");
WriteLiteral(" class=\"Campo\"");
WriteLiteral(">\r\n            Despachantes\r\n        </div>\r\n");

WriteLiteral("        ");

Write(Html.Partial("_Select2Multiple", new ViewDataDictionary { { "ID", "select2DespachantesContacto" }, { "Datos", Usuario.Despachantes.Select(D => new Select2Item { id = D.CUIT, text = D.Nombre }).ToList() }, { "Mensaje", "Seleccione Despachantes" }, { "CantidadMinimaCaracteresBusqueda", 0 } }));

WriteLiteral("\r\n\r\n        <br />\r\n        <br />\r\n\r\n        <div");
WriteLiteral(" id=\"divBotonGuardarDespachantesContacto\"");
WriteLiteral(" style=\"width:100%;text-align:center\"");
WriteLiteral(">\r\n            ");

WriteLiteral("\r\n");

WriteLiteral("            ");

Write(Html.Partial("_Boton", new ParametrosVistaParcialBoton() { Texto = "Guardar", OnClick ="GuardarDespachantesContacto();" }));

WriteLiteral("\r\n        </div>\r\n\r\n    </div>\r\n\r\n\r\n\r\n\r\n    <div");
WriteLiteral(" id=\"divCargandoDespachantesContacto\"");
WriteLiteral(" style=\"display:none\"");
WriteLiteral(">\r\n");

WriteLiteral("        ");

Write(Html.Partial("_Cargando", new ViewDataDictionary { { "Mensaje", "Cargando" } }));

WriteLiteral("\r\n    </div>\r\n\r\n    <div");
WriteLiteral(" id=\"divGuardandoDespachantesContacto\"");
WriteLiteral(" style=\"display:none\"");
WriteLiteral(">\r\n");

WriteLiteral("        ");

Write(Html.Partial("_Cargando", new ViewDataDictionary { { "Mensaje", "Guardando" } }));

WriteLiteral("\r\n    </div>\r\n\r\n\r\n</div>\r\n\r\n\r\n\r\n<div");
WriteLiteral(" id=\"divVentanaMailRegistracion\"");
WriteLiteral(" style=\"display:none\"");
WriteLiteral(" title=\"Mail Registracion\"");
WriteLiteral(">\r\n\r\n    <div");
WriteLiteral(" id=\"divEnviandoMailRegistracion\"");
WriteLiteral(" style=\"display:none\"");
WriteLiteral(">\r\n");

WriteLiteral("        ");

Write(Html.Partial("_Cargando", new ViewDataDictionary { { "Mensaje", "Enviando Mail de Registracion" } }));

WriteLiteral("\r\n    </div>\r\n\r\n    <div");
WriteLiteral(" id=\"divMailRegistracionEnviado\"");
WriteLiteral(" style=\"display:none;width:100%;text-align:center\"");
WriteLiteral(">\r\n        <br />\r\n\r\n        <i");
WriteLiteral(" class=\"fas fa-check-circle\"");
WriteLiteral(" style=\"font-size:50px;color:#02a817\"");
WriteLiteral("></i>\r\n        <br />\r\n        Mail de Registracion Enviado\r\n        <br />\r\n   " +
" </div>\r\n\r\n    <div");
WriteLiteral(" id=\"divEnviarMailRegistracion\"");
WriteLiteral(">\r\n        <b>Cuerpo Mail</b>\r\n        <br />\r\n        <div");
WriteLiteral(" style=\"border-style:solid;border-width:thin;color:#9c9c9c;padding:5px\"");
WriteLiteral(">\r\n");
  
                if (Usuario.CuerpoMailRegistracion == null || Usuario.CuerpoMailRegistracion == "")
            {
WriteLiteral("                    ");
WriteLiteral("\r\n                        Estimado/a, ha sido registrado como usuario de aplicaciones del grupo Nortesur. A continuación le detallamos los datos de acceso que le serviran para ingresar a cualquiera de nuestras aplicaciones que haya contratado\r\n                        <br />\r\n                        <br />\r\n                        <b>Usuario:</b>\r\n                        <br />\r\n                        <b>Contraseña:</b>\r\n                    ");
WriteLiteral("\r\n");
            }
            else
            {
                Write(Html.Raw(Usuario.CuerpoMailRegistracion));
            }

WriteLiteral("\r\n\r\n        </div>\r\n\r\n        <br />\r\n        <br />\r\n        <div");
WriteLiteral(" style=\"width:100%;text-align:center\"");
WriteLiteral(">\r\n");

WriteLiteral("            ");

Write(Html.Partial("_Boton", new ParametrosVistaParcialBoton() { Texto = "Enviar Mail", OnClick = "EnviarMailRegistracion();", TipoBoton = ParametrosTipoBotonEnum.IconoTexto }));

WriteLiteral("\r\n        </div>\r\n\r\n    </div>\r\n    <br />\r\n\r\n</div>\r\n\r\n<div");
WriteLiteral(" id=\"divVentanaMailRegistracionMasivo\"");
WriteLiteral(" title=\"Mail Registracion Masivo\"");
WriteLiteral(" style=\"display:none\"");
WriteLiteral(">\r\n\r\n    <div");
WriteLiteral(" id=\"divEnviandoMailRegistracionMasivo\"");
WriteLiteral(" style=\"display:none\"");
WriteLiteral(">\r\n");

WriteLiteral("        ");

Write(Html.Partial("_Cargando", new ViewDataDictionary { { "Mensaje", "Enviando Mail de Registracion Masivo" } }));

WriteLiteral("\r\n    </div>\r\n\r\n    <div");
WriteLiteral(" id=\"divMailRegistracionMasivoEnviado\"");
WriteLiteral(" style=\"display:none;width:100%;text-align:center\"");
WriteLiteral(">\r\n        <br />\r\n\r\n        <i");
WriteLiteral(" class=\"fas fa-check-circle\"");
WriteLiteral(" style=\"font-size:50px;color:#02a817\"");
WriteLiteral("></i>\r\n        <br />\r\n        Mail de Registracion Masivo Enviado\r\n        <br />" +
"\r\n    </div>\r\n\r\n    <div");
WriteLiteral(" id=\"divEnviarMailRegistracionMasivo\"");
WriteLiteral(">\r\n        <b>Cuerpo Mail</b>\r\n        <br />\r\n        <div");
WriteLiteral(" style=\"border-style:solid;border-width:thin;color:#9c9c9c;padding:5px\"");
WriteLiteral(">\r\n");
  
                if (Usuario.CuerpoMailRegistracion == null || Usuario.CuerpoMailRegistracion == "")
            {
WriteLiteral("                    ");
WriteLiteral("\r\n                        Estimado/a, ha sido registrado como usuario de aplicaciones del grupo Nortesur. A continuación le detallamos los datos de acceso que le serviran para ingresar a cualquiera de nuestras aplicaciones que haya contratado\r\n                        <br />\r\n                        <br />\r\n                        <b>Usuario:</b>\r\n                        <br />\r\n                        <b>Contraseña:</b>\r\n                    ");
WriteLiteral("\r\n");
            }
            else
            {
                Write(Html.Raw(Usuario.CuerpoMailRegistracion));
            }

WriteLiteral("\r\n\r\n        </div>\r\n\r\n        <br />\r\n        <br />\r\n        <div");
WriteLiteral(" style=\"width:100%;text-align:center\"");
WriteLiteral(">\r\n");

WriteLiteral("            ");

Write(Html.Partial("_Boton", new ParametrosVistaParcialBoton() { Texto = "Enviar Mail", OnClick = "EnviarMailRegistracionUsuariosBusqueda();", TipoBoton = ParametrosTipoBotonEnum.IconoTexto }));

WriteLiteral("\r\n        </div>\r\n\r\n    </div>\r\n    <br />\r\n\r\n</div>\r\n\r\n");
WriteLiteral("\r\n\r\n\r\n");
  
            if (Aplicacion == UtilidadesAplicacionEnum.ALFACUENTAS)
            {
                Write(Html.Partial("_CompartirTiposContacto"));
            }

WriteLiteral("\r\n");

        }
    }
}
#pragma warning restore 1591
