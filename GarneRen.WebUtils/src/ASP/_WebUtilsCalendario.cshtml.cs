#pragma warning disable 1591

namespace ASP
{
    using System;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.UI;
    using GarneRen.WebUtils.Entidades.Parametros;
    
    #line 1 "..\..\Views\Shared\_WebUtilsCalendario.cshtml"
    
    #line default
    #line hidden
    using System.Web.Routing;
    using System.Web.WebPages;
    using GarneRen.WebUtils.Entidades;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_WebUtilsCalendario.cshtml")]
    public class _Views_Shared__WebUtilsCalendario_cshtml : System.Web.Mvc.WebViewPage<GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialWebUtilsCalendario>
    {
        public _Views_Shared__WebUtilsCalendario_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("\r\n");



WriteLiteral("\r\n\r\n");



WriteLiteral("\r\n\r\n\r\n");



                            
            #line 9 "..\..\Views\Shared\_WebUtilsCalendario.cshtml"
  
    string LS_CadenaCalendar = "";
    if (Model.Eventos.Count > 0)
    {

        LS_CadenaCalendar = ",events: [";

        Boolean LB_PrimerRegistro = true;

        foreach (WebUtilsEventoCalendario LE_Evento in Model.Eventos)
        {
            if (!LB_PrimerRegistro)
            {
                LS_CadenaCalendar = LS_CadenaCalendar + @",";
            }
            else
            {
                LB_PrimerRegistro = false;
            }

            LS_CadenaCalendar = LS_CadenaCalendar + @"{";
            LS_CadenaCalendar = LS_CadenaCalendar + "title:'" + HttpUtility.JavaScriptStringEncode(LE_Evento.Titulo) + "',";
            LS_CadenaCalendar = LS_CadenaCalendar + "start:'" + LE_Evento.ObtenerFechaInicio() + "',";
            LS_CadenaCalendar = LS_CadenaCalendar + "end:'" + LE_Evento.ObtenerFechaFin() + "',";
            LS_CadenaCalendar = LS_CadenaCalendar + "textColor:'" + LE_Evento.ColorTextoHexadecimal + "',";
            LS_CadenaCalendar = LS_CadenaCalendar + "backgroundColor:'" + LE_Evento.ColorFondoHexadecimal + "',";
            LS_CadenaCalendar = LS_CadenaCalendar + "borderColor:'" + LE_Evento.ColorBordeHexadecimal + "'"; //borderColor

            LS_CadenaCalendar = LS_CadenaCalendar + @"}";

        }

        LS_CadenaCalendar = LS_CadenaCalendar + @"]";
    }

    
#line default
#line hidden

WriteLiteral("\r\n\r\n\r\n<script>\r\n\r\n    $(document).ready(function () {\r\n\r\n        var calendarE" +
"l = document.getElementById(\'divWebUtilsCalendario");


            
            #line 64 "..\..\Views\Shared\_WebUtilsCalendario.cshtml"
Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(@"');
        //var calendar = new FullCalendar.Calendar(calendarEl, {
        //    initialView: 'dayGridMonth',
        //    locale: 'es'
        //});

        var calendar = new FullCalendar.Calendar(calendarEl, {
            headerToolbar: {
                left: 'prevYear,prev,next,nextYear today',
                center: 'title',
                right: 'dayGridMonth,dayGridWeek,dayGridDay'
            },
            /*initialDate: '2020-09-12',*/
            navLinks: true, // can click day/week names to navigate views
            editable: true,
            height: 'auto',
            locale: 'es',
            dayMaxEvents: true // allow ""more"" link when too many events
");



WriteLiteral("            ");



            
            #line 86 "..\..\Views\Shared\_WebUtilsCalendario.cshtml"
       Write(Html.Raw(LS_CadenaCalendar));

            
            #line default
            #line hidden
WriteLiteral(@" 
            /*,events: [{title: 'Prueba1',start: '2021-09-01'}]*/
            /*,events: [{title: 'Prueba1',start: '2020-09-01'}]*/
            //,events: [
            //    {
            //        title: 'Prueba1',
            //        start: '2020-09-01'
            //    }
            //]
            
            ");



WriteLiteral(@"

            /*, events: [{ title: 'Prueba1', start: '2021-09-14' }*/
            //,events: [
            //    {
            //        title: 'All Day Event',
            //        start: '2020-09-01'
            //    }
            //]

            //,events: [
            //    {
            //        title: 'All Day Event',
            //        start: '2020-09-01'
            //    },
            //    {
            //        title: 'Long Event',
            //        start: '2020-09-07',
            //        end: '2020-09-10'
            //    },
            //    {
            //        groupId: 999,
            //        title: 'Repeating Event',
            //        start: '2020-09-09T16:00:00'
            //    },
            //    {
            //        groupId: 999,
            //        title: 'Repeating Event',
            //        start: '2020-09-16T16:00:00'
            //    },
            //    {
            //        title: 'Conference',
            //        start: '2020-09-11',
            //        end: '2020-09-13'
            //   ");
WriteLiteral(@" },
            //    {
            //        title: 'Meeting',
            //        start: '2020-09-12T10:30:00',
            //        end: '2020-09-12T12:30:00'
            //    },
            //    {
            //        title: 'Lunch',
            //        start: '2020-09-12T12:00:00'
            //    },
            //    {
            //        title: 'Meeting',
            //        start: '2020-09-12T14:30:00'
            //    },
            //    {
            //        title: 'Happy Hour',
            //        start: '2020-09-12T17:30:00'
            //    },
            //    {
            //        title: 'Dinner',
            //        start: '2020-09-12T20:00:00'
            //    },
            //    {
            //        title: 'Birthday Party',
            //        start: '2020-09-13T07:00:00'
            //    },
            //    {
            //        title: 'Click for Google',
            //        url: 'http://google.com/',
            //        start: '2020-09-28'
            //    }
            //]
        });
        calendar.render();
    });

      ");



WriteLiteral("\r\n\r\n</script>\r\n\r\n");

WriteLiteral("\r\n");

WriteLiteral("\r\n\r\n<div");

WriteAttribute("id", Tuple.Create(" id=\"", 28764), Tuple.Create("\"", 28801)
            
            #line 171 "..\..\Views\Shared\_WebUtilsCalendario.cshtml"
, Tuple.Create(Tuple.Create("", 28769), Tuple.Create("divWebUtilsCalendario", 28769), true)
            
            #line default
            #line hidden
, Tuple.Create(Tuple.Create("", 28790), Tuple.Create<System.Object, System.Int32>(Model.ID
            
            #line default
            #line hidden
, 28790), false)
);

WriteLiteral(" style=\"max-width:1100px;margin:40px auto;overflow-y:hidden;height:1000px\"");

WriteLiteral("></div>");

        }
    }
}
