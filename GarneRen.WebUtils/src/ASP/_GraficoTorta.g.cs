#pragma warning disable 1591

namespace ASP
{
    #line hidden
    using System;
    using System.Web.Http;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    
    #line 1
    using System.Net.Http;
    
    #line default
    #line hidden
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_GraficoTorta.cshtml")]
    public class _Views_Shared__GraficoTorta_cshtml : System.Web.Mvc.WebViewPage<GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialGraficoTorta>
    {
        public _Views_Shared__GraficoTorta_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<style>\r\n    /*canvas{\r\n\r\n      width:1000px !important;\r\n      height:600px !important;\r\n\r\n    }*/\r\n\r\n\r\n    /*.ReportesTablaFila{\r\n        border:solid;\r\n        border-width:thin;\r\n        border-color:#00c19f;\r\n        padding:2px;        \r\n    }\r\n\r\n    .ReportesTablaCelda{\r\n        border:solid;\r\n        border-width:thin;\r\n        border-color:#00c19f;\r\n        padding:5px;        \r\n    }\r\n\r\n    .ReportesTablaColumna{\r\n        border:solid;\r\n        border-width:thin;    \r\n        background-color:#00c19f;    \r\n        border-color:#72d3c2;\r\n        color:#FFFFFF;\r\n        padding:2px;\r\n        font-weight:bold;        \r\n    }*/\r\n\r\n</style>\r\n\r\n<script>\r\n\r\n    var ColoresResultados");

            
            #line 33
            Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(" = [];\r\n\r\n    var Elementos");

            
            #line 35
            Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(" = [];\r\n\r\n    var Chart");

            
            #line 37
            Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(";\r\n\r\n    function AgregarElemento");

            
            #line 39
            Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("(NombreElemento, ValorElemento, Color, OnClick) {\r\n        Elementos");

            
            #line 40
            Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(".push({ Nombre: NombreElemento, Valor: ValorElemento, Color:Color, OnClick: OnClick });\r\n    }\r\n\r\n    function InicializarGrafico");

            
            #line 43
            Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("() {\r\n\r\n        Elementos");

            
            #line 45
            Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(" = [];\r\n\r\n        if (Chart");

            
            #line 47
            Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(" != null) {\r\n            Chart");

            
            #line 48
            Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(".destroy();\r\n        }\r\n\r\n        tableGrafico");

            
            #line 51
            Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(".innerHTML = \'\';\r\n\r\n    }\r\n\r\n    function CargarGrafico");

            
            #line 54
            Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("(NombreColumnaNombre, NombreColumnaValor) {\r\n\r\n        $.each(Elementos");

            
            #line 56
            Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(", function (i, Elemento) {\r\n\r\n            //var ColorAplicar = Elemento.Color;\r\n\r\n            //if (ColorAplicar == null) {\r\n            //    ColorAplicar = ObtenerColorAleatorio();\r\n            //}\r\n\r\n            ColoresResultados");

            
            #line 65
            Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(".push({ Elemento: Elemento.Nombre, Color: ObtenerColorAleatorio() })\r\n\r\n        });\r\n\r\n\r\n        var ctx = document.getElementById(\'chart");

            
            #line 70
            Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("\').getContext(\"2d\");\r\n\r\n        var Datos = [];\r\n        var Labels = [];\r\n        var Colors = [];\r\n\r\n        var PosicionElemento = 1;\r\n\r\n\r\n\r\n        var FilaEncabezado = document.getElementById(\'tableGrafico");

            
            #line 84
            Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("\').insertRow(-1);\r\n\r\n        //var Celda1Encabezado = FilaEncabezado.insertCell(0);\r\n        var Celda2Encabezado = FilaEncabezado.insertCell(0);\r\n        var Celda3Encabezado = FilaEncabezado.insertCell(1);\r\n\r\n        //Celda1Encabezado.className = \'ReportesTablaColumna\';\r\n        //Celda2Encabezado.className = \'ReportesTablaColumna\';\r\n        //Celda3Encabezado.className = \'ReportesTablaColumna\';\r\n        //Celda1Encabezado.className = \'Privenex_Tabla_CeldaEncabezado\';\r\n        Celda2Encabezado.className = \'Privenex_Tabla_CeldaEncabezado\';\r\n        Celda3Encabezado.className = \'Privenex_Tabla_CeldaEncabezado\';\r\n\r\n        //Celda1Encabezado.innerHTML = \'#\';\r\n\r\n        //if (NombreColumnaNombre == null) {\r\n        //    NombreColumnaNombre = \'Nombre\';\r\n        //}\r\n\r\n        //if (NombreColumnaValor == null) {\r\n        //    NombreColumnaValor = \'Valor\';\r\n        //}\r\n\r\n\r\n        Celda2Encabezado.innerHTML = \'");

            
            #line 114
            Write(Model.NombreColumnaNombre);

            
            #line default
            #line hidden
WriteLiteral("\';\r\n        Celda3Encabezado.innerHTML = \'");

            
            #line 115
            Write(Model.NombreColumnaValor);

            
            #line default
            #line hidden
WriteLiteral("\';\r\n\r\n        var TieneDatos = false;\r\n\r\n        ");

WriteLiteral("\r\n        Elementos");

            
            #line 133
            Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(" = OrdenarListaDescendente(Elementos");

            
            #line 133
                                                                                                                                       Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(", \'Valor\');\r\n        ");

WriteLiteral("\r\n\r\n        $.each(Elementos");

            
            #line 136
            Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(", function (i, Elemento) {\r\n\r\n            TieneDatos = true;\r\n\r\n\r\n            //var ColorAplicar = Elemento.Color;\r\n\r\n            //if (ColorAplicar == null) {\r\n            //    ColorAplicar = ObtenerColorAleatorio();\r\n            //}\r\n\r\n            var Color = \'\';\r\n\r\n            if (Elemento.Color == null) {\r\n                for (var i = 0; i < ColoresResultados");

            
            #line 152
                                                       Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(".length; i++) {\r\n                    if (ColoresResultados");

            
            #line 153
                                       Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("[i].Elemento == Elemento.Nombre) {\r\n                        Color = ColoresResultados");

            
            #line 154
                                                  Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("[i].Color;\r\n                    }\r\n                }\r\n            } else {\r\n                Color = Elemento.Color;\r\n            }\r\n\r\n\r\n            //Datos.push({ value: Elemento.Valor, color: Color, highlight: \"#00c19f\", label: Elemento.Nombre });\r\n            Datos.push(Elemento.Valor);\r\n            Labels.push(Elemento.Nombre);\r\n            //Colors.push(pattern.draw(\'square\', Color));\r\n            Colors.push(Color);\r\n\r\n            //if (Reporte.Aduana.Nombre.trim() == \'\') {\r\n            //    alert(\'1\');\r\n            //}\r\n\r\n            var Fila = document.getElementById(\'tableGrafico");

            
            #line 182
            Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("\').insertRow(-1);\r\n\r\n            //Fila.className = \'ReportesTablaFila\';\r\n\r\n            //var Celda1 = Fila.insertCell(0);\r\n            var Celda2 = Fila.insertCell(0);\r\n            var Celda3 = Fila.insertCell(1);\r\n\r\n            //Celda1.className = \'ReportesTablaCelda\';\r\n            //Celda2.className = \'ReportesTablaCelda\';\r\n            //Celda3.className = \'ReportesTablaCelda\';\r\n            //Celda1.className = \'Privenex_Tabla_Celda\';\r\n            Celda2.className = \'Privenex_Tabla_Celda\';\r\n            Celda3.className = \'Privenex_Tabla_Celda\';\r\n\r\n            //Celda1.style.textAlign = \'right\';\r\n            //Celda1.innerHTML = \'#\' + PosicionElemento;\r\n\r\n            Celda2.innerHTML = Elemento.Nombre.trim();\r\n\r\n            Celda3.innerHTML = Elemento.Valor;\r\n            Celda3.style.textAlign = \'right\';\r\n\r\n            if (PosicionElemento > 10) {\r\n                Fila.style.display = \'none\';\r\n                Fila.className += \' OcultosElementos");

            
            #line 207
                                                                                   Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("\';\r\n            }\r\n\r\n            PosicionElemento++;\r\n\r\n        });\r\n\r\n\r\n        ");

WriteLiteral(@"
        //datasets: [{
        //    data: [45, 25, 20, 10],
        //    backgroundColor: [
        //        pattern.draw('square', '#ff6384'),
        //        pattern.draw('circle', '#36a2eb'),
        //        pattern.draw('diamond', '#cc65fe'),
        //        pattern.draw('triangle', '#ffce56')
        //    ]
        //}],
        //labels: ['Red', 'Blue', 'Purple', 'Yellow']

        data = {
            datasets: [{
                data: Datos,
                backgroundColor: Colors
            }],

            // These labels appear in the legend and in the tooltips when hovering different arcs
            labels: Labels
        };

        //data = {
        //    datasets: [{
        //        data: [10, 20, 30]
        //    }],

        //    // These labels appear in the legend and in the tooltips when hovering different arcs
        //    labels: [
        //        'Red',
        //        'Yellow',
        //        'Blue'
        //    ]
        //};

        Chart");

            
            #line 270
            Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(@" = new Chart(ctx, {
            type: 'pie',
            data: data,
            options: {
                responsive: true,
                //maintainAspectRatio: false,
                //scales: {
                //    yAxes: [{
                //        ticks: {
                //            beginAtZero: true
                //        }
                //    }]
                //}
                //events: false,
                //tooltips: {
                //    enabled: false
                //},
                //hover: {
                //    animationDuration: 0
                //},
                //animation: {
                //    duration: 1,
                //    onComplete: function () {
                //        var chartInstance = this.chart,
                //            ctx = chartInstance.ctx;
                //        ctx.font = Chart.helpers.fontString(Chart.defaults.global.defaultFontSize, Chart.defaults.global.defaultFontStyle, Chart.defaults.global.defaultFontFamily);
                //        ctx.textAlign = 'center';
                //        ctx.textBaseline = 'bottom';

                //        this.data.datasets.forEach(function (dataset, i) {
                //            var meta = chartInstance.controller.getDatasetMeta(i);
                //            meta.data.forEach(function (bar, index) {
                //                var data = dataset.data[index];
                //                ctx.fillText(data, bar._model.x, bar._model.y - 5);
                //            });
                //        });
                //    }
                //},
                //title: {
                //    display: true,
                //    text: ''
                //},
                //scales: {
                //    yAxes: [{
                //        ticks: {
                //            // the data minimum used for determining the ticks is Math.min(dataMin, suggestedMin)
                //            suggestedMin: ValorMinimo,

                //            // the data maximum used for determining the ticks is Math.max(dataMax, suggestedMax)
                //            suggestedMax: ValorMaximo
                //        }
                //    }]
                //}
            }
            //options: options
        });

        chart");

            
            #line 330
            Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(@".onclick = function (evt) {
            var activePoints = Chart");

            
            #line 331
                                 Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(@".getElementsAtEvent(evt);
            if (activePoints[0]) {
                var chartData = activePoints[0]['_chart'].config.data;
                var idx = activePoints[0]['_index'];

                var label = chartData.labels[idx];
                var value = chartData.datasets[0].data[idx];

                for (var i = 0; i < Elementos");

            
            #line 339
                               Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(".length; i++) {\r\n                    if (Elementos");

            
            #line 340
                      Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("[i].Nombre == label) {\r\n                        Elementos");

            
            #line 341
                      Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("[i].OnClick();\r\n                    }\r\n                }\r\n\r\n                ");

WriteLiteral(@"

                //var url = ""http://example.com/?label="" + label + ""&value="" + value;
                //console.log(url);
                //alert(idx);
            }
        };


        if (!TieneDatos) {
            tableGrafico");

            
            #line 357
            Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(".innerHTML = \'\';\r\n            divSinDatos");

            
            #line 358
            Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(".style.display = \'block\';\r\n        } else {\r\n            divSinDatos");

            
            #line 360
            Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(".style.display = \'none\';\r\n        }\r\n\r\n\r\n        chart");

            
            #line 363
            Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(".style.width = \'");

            
            #line 363
                                               Write(Model.AnchoCanvas);

            
            #line default
            #line hidden
WriteLiteral("\';\r\n        chart");

            
            #line 364
            Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(".style.height = \'");

            
            #line 364
                                              Write(Model.AltoCanvas);

            
            #line default
            #line hidden
WriteLiteral("\';\r\n\r\n    }\r\n\r\n\r\n</script>\r\n\r\n\r\n\r\n<div");

WriteAttribute("id", Tuple.Create(" id=\"", 10501), Tuple.Create("\"", 10528)
, Tuple.Create(Tuple.Create("", 10506), Tuple.Create("divSinDatos", 10506), true)
            
            #line 386
             , Tuple.Create(Tuple.Create("", 10517), Tuple.Create<System.Object, System.Int32>(Model.ID
            
            #line default
            #line hidden
, 10517), false)
);

WriteLiteral(" style=\"display:none\"");

WriteLiteral(">\r\n    No se encontraron datos asociados a este reporte\r\n</div>\r\n\r\n<div");

WriteAttribute("style", Tuple.Create(" style=\"", 10621), Tuple.Create("\"", 10684)
, Tuple.Create(Tuple.Create("", 10629), Tuple.Create("width:", 10629), true)
            
            #line 390
     , Tuple.Create(Tuple.Create("", 10635), Tuple.Create<System.Object, System.Int32>(Model.Ancho
            
            #line default
            #line hidden
, 10635), false)
, Tuple.Create(Tuple.Create("", 10649), Tuple.Create(";height:", 10649), true)
            
            #line 390
     , Tuple.Create(Tuple.Create("", 10657), Tuple.Create<System.Object, System.Int32>(Model.Alto
            
            #line default
            #line hidden
, 10657), false)
, Tuple.Create(Tuple.Create("", 10670), Tuple.Create(";display:block", 10670), true)
);

WriteLiteral(">\r\n    ");

WriteLiteral("\r\n    <canvas");

WriteAttribute("id", Tuple.Create(" id=\"", 10810), Tuple.Create("\"", 10831)
, Tuple.Create(Tuple.Create("", 10815), Tuple.Create("chart", 10815), true)
            
            #line 396
     , Tuple.Create(Tuple.Create("", 10820), Tuple.Create<System.Object, System.Int32>(Model.ID
            
            #line default
            #line hidden
, 10820), false)
);

WriteLiteral("></canvas>\r\n    <br />\r\n    <table");

WriteAttribute("id", Tuple.Create(" id=\"", 10866), Tuple.Create("\"", 10894)
, Tuple.Create(Tuple.Create("", 10871), Tuple.Create("tableGrafico", 10871), true)
            
            #line 398
    , Tuple.Create(Tuple.Create("", 10883), Tuple.Create<System.Object, System.Int32>(Model.ID
            
            #line default
            #line hidden
, 10883), false)
);

WriteLiteral(" style=\"margin: 0 auto;\"");

WriteLiteral("></table>\r\n</div>\r\n\r\n\r\n");

WriteLiteral("\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n");

        }
    }
}

#pragma warning restore 1591
