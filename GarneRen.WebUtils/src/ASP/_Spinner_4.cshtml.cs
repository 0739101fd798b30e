#pragma warning disable 1591

namespace ASP
{
    using System.Dynamic;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using GarneRen.General;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/Spinners/_Spinner_4.cshtml")]
    public class _Views_Shared_Spinners__Spinner_4_cshtml : System.Web.Mvc.WebViewPage<dynamic>
    {
        public _Views_Shared_Spinners__Spinner_4_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<style>\r\n\r\n    .Spinner4 {\r\n        display: inline-block;\r\n        width: 51.2px;\r\n        height" +
": 51.2px;\r\n        line-height: 100%;\r\n    }\r\n\r\n        .Spinner4 .text {\r\n " +
"           position: absolute;\r\n            top: 100%;\r\n            left: 0;\r\n" +
"            right: 0;\r\n            margin-top: 1.6em;\r\n            text-align: cent" +
"er;\r\n            font-size: 80%;\r\n            color: hsla(0, 0%, 0%, 0.4);\r\n      " +
"  }\r\n\r\n        .Spinner4 .Spinner4-circle {\r\n            position: absolute;\r\n  " +
"          background-color: transparent;\r\n            -webkit-border-radius: 50%;" +
"\r\n            border-radius: 50%;\r\n            border-style: solid;\r\n            bor" +
"der-color: #181818 transparent #181818 transparent;\r\n        }\r\n\r\n            .Spin" +
"ner4 .Spinner4-circle.Spinner4-circle-outer {\r\n                width: 51.2px;\r\n          " +
"      height: 51.2px;\r\n                border-width: 12.8px;\r\n                top: -6.400" +
"000000000002px;\r\n                left: -6.400000000000002px;\r\n                opacity: 0.2;" +
"\r\n                -ms-filter: privenex(opacity=50);\r\n                filter: privenex(opacity=50);\r\n     " +
"           -webkit-animation: Spinner4-rotate-outer 2s 0s ease-in-out infinite;\r\n  " +
"              -moz-animation: Spinner4-rotate-outer 2s 0s ease-in-out infinite;\r\n    " +
"            -o-animation: Spinner4-rotate-outer 2s 0s ease-in-out infinite;\r\n        " +
"        -ms-animation: Spinner4-rotate-outer 2s 0s ease-in-out infinite;\r\n            " +
"    animation: Spinner4-rotate-outer 2s 0s ease-in-out infinite;\r\n            }\r\n\r" +
"\n            .Spinner4 .Spinner4-circle.Spinner4-circle-inner {\r\n                width" +
": 25.6px;\r\n                height: 25.6px;\r\n                border-width: 6.4px;\r\n   " +
"             top: 12.799999999999999px;\r\n                left: 12.799999999999999px;" +
"\r\n                opacity: 0.0;\r\n                -ms-filter: privenex(opacity=70);\r\n       " +
"         filter: privenex(opacity=70);\r\n                -webkit-animation: Spinner4-rota" +
"te-inner 3s 0s linear infinite;\r\n                -moz-animation: Spinner4-rotate-i" +
"nner 3s 0s linear infinite;\r\n                -o-animation: Spinner4-rotate-inner 3s" +
" 0s linear infinite;\r\n                -ms-animation: Spinner4-rotate-inner 3s 0s l" +
"inear infinite;\r\n                animation: Spinner4-rotate-inner 3s 0s linear infi" +
"nite;\r\n            }\r\n\r\n            .Spinner4 .Spinner4-circle.Spinner4-circle-s" +
"ingle-1 {\r\n                width: 38.4px;\r\n                height: 38.4px;\r\n           " +
"     border-width: 9.6px;\r\n                top: 3.200000000000001px;\r\n               " +
" left: 3.200000000000001px;\r\n                opacity: 0.9;\r\n                -ms-filter" +
": privenex(opacity=30);\r\n                filter: privenex(opacity=30);\r\n                -w" +
"ebkit-animation: Spinner4-rotate-single-1 5s 0s ease-in-out infinite;\r\n             " +
"   -moz-animation: Spinner4-rotate-single-1 5s 0s ease-in-out infinite;\r\n            " +
"    -o-animation: Spinner4-rotate-single-1 5s 0s ease-in-out infinite;\r\n               " +
" -ms-animation: Spinner4-rotate-single-1 5s 0s ease-in-out infinite;\r\n                a" +
"nimation: Spinner4-rotate-single-1 5s 0s ease-in-out infinite;\r\n                border-c" +
"olor: transparent transparent transparent #4dc3ff;\r\n                -webkit-box-shadow" +
": 2px 0 2px #4dc3ff;\r\n                box-shadow: 2px 0 2px #4dc3ff;\r\n            }\r\n\r\n " +
"           .Spinner4 .Spinner4-circle.Spinner4-circle-single-2 {\r\n                wi" +
"dth: 0;\r\n                height: 0;\r\n                border-width: 25.6px;\r\n            " +
"    top: 6.399999999999999px;\r\n                left: 6.399999999999999px;\r\n            " +
"    opacity: 0.0;\r\n                -ms-filter: privenex(opacity=30);\r\n                fil" +
"ter: privenex(opacity=30);\r\n                -webkit-animation: Spinner4-rotate-single-2" +
" 7s 0s ease-in-out infinite;\r\n                -moz-animation: Spinner4-rotate-single-" +
"2 7s 0s ease-in-out infinite;\r\n                -o-animation: Spinner4-rotate-single-2" +
" 7s 0s ease-in-out infinite;\r\n                -ms-animation: Spinner4-rotate-single-" +
"2 7s 0s ease-in-out infinite;\r\n                animation: Spinner4-rotate-single-2 7s" +
" 0s ease-in-out infinite;\r\n                border-color: #4dc3ff transparent transpar" +
"ent transparent;\r\n                -webkit-box-shadow: 0 -12px 4px #4dc3ff;\r\n         " +
"       box-shadow: 0 -12px 4px #4dc3ff;\r\n            }\r\n\r\n    ");
WriteLiteral(@"@-moz-keyframes Spinner4-rotate-outer {
        0% {
            -webkit-transform: rotateZ(0deg);
            -moz-transform: rotateZ(0deg);
            -o-transform: rotateZ(0deg);
            -ms-transform: rotateZ(0deg);
            transform: rotateZ(0deg);
        }

        100% {
            -webkit-transform: rotateZ(360deg);
            -moz-transform: rotateZ(360deg);
            -o-transform: rotateZ(360deg);
            -ms-transform: rotateZ(360deg);
            transform: rotateZ(360deg);
        }
    }

    ");
WriteLiteral("@-webkit-keyframes Spinner4-rotate-outer {\r\n        0% {\r\n            -webkit-" +
"transform: rotateZ(0deg);\r\n            -moz-transform: rotateZ(0deg);\r\n            -" +
"o-transform: rotateZ(0deg);\r\n            -ms-transform: rotateZ(0deg);\r\n            t" +
"ransform: rotateZ(0deg);\r\n        }\r\n\r\n        100% {\r\n            -webkit-transfor" +
"m: rotateZ(360deg);\r\n            -moz-transform: rotateZ(360deg);\r\n            -o-t" +
"ransform: rotateZ(360deg);\r\n            -ms-transform: rotateZ(360deg);\r\n            " +
"transform: rotateZ(360deg);\r\n        }\r\n    }\r\n\r\n    ");
WriteLiteral("@-o-keyframes Spinner4-rotate-outer {\r\n        0% {\r\n            -webkit-t" +
"ransform: rotateZ(0deg);\r\n            -moz-transform: rotateZ(0deg);\r\n            -o" +
"-transform: rotateZ(0deg);\r\n            -ms-transform: rotateZ(0deg);\r\n            t" +
"ransform: rotateZ(0deg);\r\n        }\r\n\r\n        100% {\r\n            -webkit-transf" +
"orm: rotateZ(360deg);\r\n            -moz-transform: rotateZ(360deg);\r\n            -o" +
"-transform: rotateZ(360deg);\r\n            -ms-transform: rotateZ(360deg);\r\n           " +
" transform: rotateZ(360deg);\r\n        }\r\n    }\r\n\r\n    ");
WriteLiteral("@-ms-keyframes Spinner4-rotate-outer {\r\n        0% {\r\n            -webkit-" +
"transform: rotateZ(0deg);\r\n            -moz-transform: rotateZ(0deg);\r\n            -" +
"o-transform: rotateZ(0deg);\r\n            -ms-transform: rotateZ(0deg);\r\n            t" +
"ransform: rotateZ(0deg);\r\n        }\r\n\r\n        100% {\r\n            -webkit-transfor" +
"m: rotateZ(360deg);\r\n            -moz-transform: rotateZ(360deg);\r\n            -o-t" +
"ransform: rotateZ(360deg);\r\n            -ms-transform: rotateZ(360deg);\r\n            " +
"transform: rotateZ(360deg);\r\n        }\r\n    }\r\n\r\n    ");
WriteLiteral("@keyframes Spinner4-rotate-outer {\r\n        0% {\r\n            -webkit-trans" +
"form: rotateZ(0deg);\r\n            -moz-transform: rotateZ(0deg);\r\n            -o-tr" +
"ansform: rotateZ(0deg);\r\n            -ms-transform: rotateZ(0deg);\r\n            trans" +
"form: rotateZ(0deg);\r\n        }\r\n\r\n        100% {\r\n            -webkit-transform: " +
"rotateZ(360deg);\r\n            -moz-transform: rotateZ(360deg);\r\n            -o-trans" +
"form: rotateZ(360deg);\r\n            -ms-transform: rotateZ(360deg);\r\n            tran" +
"sform: rotateZ(360deg);\r\n        }\r\n    }\r\n\r\n    ");
WriteLiteral("@-moz-keyframes Spinner4-rotate-inner {\r\n        0% {\r\n            -webkit" +
"-transform: rotateZ(30deg);\r\n            -moz-transform: rotateZ(30deg);\r\n            " +
"-o-transform: rotateZ(30deg);\r\n            -ms-transform: rotateZ(30deg);\r\n          " +
"  transform: rotateZ(30deg);\r\n        }\r\n\r\n        100% {\r\n            -webkit-t" +
"ransform: rotateZ(390deg);\r\n            -moz-transform: rotateZ(390deg);\r\n            -" +
"o-transform: rotateZ(390deg);\r\n            -ms-transform: rotateZ(390deg);\r\n          " +
"  transform: rotateZ(390deg);\r\n        }\r\n    }\r\n\r\n    ");
WriteLiteral("@-webkit-keyframes Spinner4-rotate-inner {\r\n        0% {\r\n            -webk" +
"it-transform: rotateZ(30deg);\r\n            -moz-transform: rotateZ(30deg);\r\n         " +
"   -o-transform: rotateZ(30deg);\r\n            -ms-transform: rotateZ(30deg);\r\n         " +
"   transform: rotateZ(30deg);\r\n        }\r\n\r\n        100% {\r\n            -webkit-trans" +
"form: rotateZ(390deg);\r\n            -moz-transform: rotateZ(390deg);\r\n            -o-" +
"transform: rotateZ(390deg);\r\n            -ms-transform: rotateZ(390deg);\r\n            " +
"transform: rotateZ(390deg);\r\n        }\r\n    }\r\n\r\n    ");
WriteLiteral("@-o-keyframes Spinner4-rotate-inner {\r\n        0% {\r\n            -webkit-tr" +
"ansform: rotateZ(30deg);\r\n            -moz-transform: rotateZ(30deg);\r\n            -" +
"o-transform: rotateZ(30deg);\r\n            -ms-transform: rotateZ(30deg);\r\n           " +
" transform: rotateZ(30deg);\r\n        }\r\n\r\n        100% {\r\n            -webkit-tra" +
"nsform: rotateZ(390deg);\r\n            -moz-transform: rotateZ(390deg);\r\n            -" +
"o-transform: rotateZ(390deg);\r\n            -ms-transform: rotateZ(390deg);\r\n          " +
"  transform: rotateZ(390deg);\r\n        }\r\n    }\r\n\r\n    ");
WriteLiteral("@-ms-keyframes Spinner4-rotate-inner {\r\n        0% {\r\n            -webkit-" +
"transform: rotateZ(30deg);\r\n            -moz-transform: rotateZ(30deg);\r\n            " +
"-o-transform: rotateZ(30deg);\r\n            -ms-transform: rotateZ(30deg);\r\n          " +
"  transform: rotateZ(30deg);\r\n        }\r\n\r\n        100% {\r\n            -webkit-t" +
"ransform: rotateZ(390deg);\r\n            -moz-transform: rotateZ(390deg);\r\n            -" +
"o-transform: rotateZ(390deg);\r\n            -ms-transform: rotateZ(390deg);\r\n          " +
"  transform: rotateZ(390deg);\r\n        }\r\n    }\r\n\r\n    ");
WriteLiteral("@keyframes Spinner4-rotate-inner {\r\n        0% {\r\n            -webkit-transfo" +
"rm: rotateZ(30deg);\r\n            -moz-transform: rotateZ(30deg);\r\n            -o-tran" +
"sform: rotateZ(30deg);\r\n            -ms-transform: rotateZ(30deg);\r\n            trans" +
"form: rotateZ(30deg);\r\n        }\r\n\r\n        100% {\r\n            -webkit-transform: " +
"rotateZ(390deg);\r\n            -moz-transform: rotateZ(390deg);\r\n            -o-tran" +
"sform: rotateZ(390deg);\r\n            -ms-transform: rotateZ(390deg);\r\n            tran" +
"sform: rotateZ(390deg);\r\n        }\r\n    }\r\n\r\n    ");
WriteLiteral(@"@-moz-keyframes Spinner4-rotate-single-1 {
        0% {
            -webkit-transform: rotateZ(56deg);
            -moz-transform: rotateZ(56deg);
            -o-transform: rotateZ(56deg);
            -ms-transform: rotateZ(56deg);
            transform: rotateZ(56deg);
        }

        20% {
            -webkit-transform: rotateZ(-132deg);
            -moz-transform: rotateZ(-132deg);
            -o-transform: rotateZ(-132deg);
            -ms-transform: rotateZ(-132deg);
            transform: rotateZ(-132deg);
        }

        40% {
            -webkit-transform: rotateZ(-250deg);
            -moz-transform: rotateZ(-250deg);
            -o-transform: rotateZ(-250deg);
            -ms-transform: rotateZ(-250deg);
            transform: rotateZ(-250deg);
        }

        60% {
            -webkit-transform: rotateZ(40deg);
            -moz-transform: rotateZ(40deg);
            -o-transform: rotateZ(40deg);
            -ms-transform: rotateZ(40deg);
            transform: rotateZ(40deg);
        }

        70% {
            -webkit-transform: rotateZ(-80deg);
            -moz-transform: rotateZ(-80deg);
            -o-transform: rotateZ(-80deg);
            -ms-transform: rotateZ(-80deg);
            transform: rotateZ(-80deg);
        }

        100% {
            -webkit-transform: rotateZ(56deg);
            -moz-transform: rotateZ(56deg);
            -o-transform: rotateZ(56deg);
            -ms-transform: rotateZ(56deg);
            transform: rotateZ(56deg);
        }
    }

    ");
WriteLiteral(@"@-webkit-keyframes Spinner4-rotate-single-1 {
        0% {
            -webkit-transform: rotateZ(56deg);
            -moz-transform: rotateZ(56deg);
            -o-transform: rotateZ(56deg);
            -ms-transform: rotateZ(56deg);
            transform: rotateZ(56deg);
        }

        20% {
            -webkit-transform: rotateZ(-132deg);
            -moz-transform: rotateZ(-132deg);
            -o-transform: rotateZ(-132deg);
            -ms-transform: rotateZ(-132deg);
            transform: rotateZ(-132deg);
        }

        40% {
            -webkit-transform: rotateZ(-250deg);
            -moz-transform: rotateZ(-250deg);
            -o-transform: rotateZ(-250deg);
            -ms-transform: rotateZ(-250deg);
            transform: rotateZ(-250deg);
        }

        60% {
            -webkit-transform: rotateZ(40deg);
            -moz-transform: rotateZ(40deg);
            -o-transform: rotateZ(40deg);
            -ms-transform: rotateZ(40deg);
            transform: rotateZ(40deg);
        }

        70% {
            -webkit-transform: rotateZ(-80deg);
            -moz-transform: rotateZ(-80deg);
            -o-transform: rotateZ(-80deg);
            -ms-transform: rotateZ(-80deg);
            transform: rotateZ(-80deg);
        }

        100% {
            -webkit-transform: rotateZ(56deg);
            -moz-transform: rotateZ(56deg);
            -o-transform: rotateZ(56deg);
            -ms-transform: rotateZ(56deg);
            transform: rotateZ(56deg);
        }
    }

    ");
WriteLiteral(@"@-o-keyframes Spinner4-rotate-single-1 {
        0% {
            -webkit-transform: rotateZ(56deg);
            -moz-transform: rotateZ(56deg);
            -o-transform: rotateZ(56deg);
            -ms-transform: rotateZ(56deg);
            transform: rotateZ(56deg);
        }

        20% {
            -webkit-transform: rotateZ(-132deg);
            -moz-transform: rotateZ(-132deg);
            -o-transform: rotateZ(-132deg);
            -ms-transform: rotateZ(-132deg);
            transform: rotateZ(-132deg);
        }

        40% {
            -webkit-transform: rotateZ(-250deg);
            -moz-transform: rotateZ(-250deg);
            -o-transform: rotateZ(-250deg);
            -ms-transform: rotateZ(-250deg);
            transform: rotateZ(-250deg);
        }

        60% {
            -webkit-transform: rotateZ(40deg);
            -moz-transform: rotateZ(40deg);
            -o-transform: rotateZ(40deg);
            -ms-transform: rotateZ(40deg);
            transform: rotateZ(40deg);
        }

        70% {
            -webkit-transform: rotateZ(-80deg);
            -moz-transform: rotateZ(-80deg);
            -o-transform: rotateZ(-80deg);
            -ms-transform: rotateZ(-80deg);
            transform: rotateZ(-80deg);
        }

        100% {
            -webkit-transform: rotateZ(56deg);
            -moz-transform: rotateZ(56deg);
            -o-transform: rotateZ(56deg);
            -ms-transform: rotateZ(56deg);
            transform: rotateZ(56deg);
        }
    }

    ");
WriteLiteral(@"@-ms-keyframes Spinner4-rotate-single-1 {
        0% {
            -webkit-transform: rotateZ(56deg);
            -moz-transform: rotateZ(56deg);
            -o-transform: rotateZ(56deg);
            -ms-transform: rotateZ(56deg);
            transform: rotateZ(56deg);
        }

        20% {
            -webkit-transform: rotateZ(-132deg);
            -moz-transform: rotateZ(-132deg);
            -o-transform: rotateZ(-132deg);
            -ms-transform: rotateZ(-132deg);
            transform: rotateZ(-132deg);
        }

        40% {
            -webkit-transform: rotateZ(-250deg);
            -moz-transform: rotateZ(-250deg);
            -o-transform: rotateZ(-250deg);
            -ms-transform: rotateZ(-250deg);
            transform: rotateZ(-250deg);
        }

        60% {
            -webkit-transform: rotateZ(40deg);
            -moz-transform: rotateZ(40deg);
            -o-transform: rotateZ(40deg);
            -ms-transform: rotateZ(40deg);
            transform: rotateZ(40deg);
        }

        70% {
            -webkit-transform: rotateZ(-80deg);
            -moz-transform: rotateZ(-80deg);
            -o-transform: rotateZ(-80deg);
            -ms-transform: rotateZ(-80deg);
            transform: rotateZ(-80deg);
        }

        100% {
            -webkit-transform: rotateZ(56deg);
            -moz-transform: rotateZ(56deg);
            -o-transform: rotateZ(56deg);
            -ms-transform: rotateZ(56deg);
            transform: rotateZ(56deg);
        }
    }

    ");
WriteLiteral(@"@keyframes Spinner4-rotate-single-1 {
        0% {
            -webkit-transform: rotateZ(56deg);
            -moz-transform: rotateZ(56deg);
            -o-transform: rotateZ(56deg);
            -ms-transform: rotateZ(56deg);
            transform: rotateZ(56deg);
        }

        20% {
            -webkit-transform: rotateZ(-132deg);
            -moz-transform: rotateZ(-132deg);
            -o-transform: rotateZ(-132deg);
            -ms-transform: rotateZ(-132deg);
            transform: rotateZ(-132deg);
        }

        40% {
            -webkit-transform: rotateZ(-250deg);
            -moz-transform: rotateZ(-250deg);
            -o-transform: rotateZ(-250deg);
            -ms-transform: rotateZ(-250deg);
            transform: rotateZ(-250deg);
        }

        60% {
            -webkit-transform: rotateZ(40deg);
            -moz-transform: rotateZ(40deg);
            -o-transform: rotateZ(40deg);
            -ms-transform: rotateZ(40deg);
            transform: rotateZ(40deg);
        }

        70% {
            -webkit-transform: rotateZ(-80deg);
            -moz-transform: rotateZ(-80deg);
            -o-transform: rotateZ(-80deg);
            -ms-transform: rotateZ(-80deg);
            transform: rotateZ(-80deg);
        }

        100% {
            -webkit-transform: rotateZ(56deg);
            -moz-transform: rotateZ(56deg);
            -o-transform: rotateZ(56deg);
            -ms-transform: rotateZ(56deg);
            transform: rotateZ(56deg);
        }
    }

    ");
WriteLiteral(@"@-moz-keyframes Spinner4-rotate-single-2 {
        0% {
            -webkit-transform: rotateZ(-24deg);
            -moz-transform: rotateZ(-24deg);
            -o-transform: rotateZ(-24deg);
            -ms-transform: rotateZ(-24deg);
            transform: rotateZ(-24deg);
        }

        10% {
            -webkit-transform: rotateZ(142deg);
            -moz-transform: rotateZ(142deg);
            -o-transform: rotateZ(142deg);
            -ms-transform: rotateZ(142deg);
            transform: rotateZ(142deg);
        }

        20% {
            -webkit-transform: rotateZ(-87deg);
            -moz-transform: rotateZ(-87deg);
            -o-transform: rotateZ(-87deg);
            -ms-transform: rotateZ(-87deg);
            transform: rotateZ(-87deg);
        }

        30% {
            -webkit-transform: rotateZ(-345deg);
            -moz-transform: rotateZ(-345deg);
            -o-transform: rotateZ(-345deg);
            -ms-transform: rotateZ(-345deg);
            transform: rotateZ(-345deg);
        }

        40% {
            -webkit-transform: rotateZ(86deg);
            -moz-transform: rotateZ(86deg);
            -o-transform: rotateZ(86deg);
            -ms-transform: rotateZ(86deg);
            transform: rotateZ(86deg);
        }

        50% {
            -webkit-transform: rotateZ(175deg);
            -moz-transform: rotateZ(175deg);
            -o-transform: rotateZ(175deg);
            -ms-transform: rotateZ(175deg);
            transform: rotateZ(175deg);
        }

        60% {
            -webkit-transform: rotateZ(-245deg);
            -moz-transform: rotateZ(-245deg);
            -o-transform: rotateZ(-245deg);
            -ms-transform: rotateZ(-245deg);
            transform: rotateZ(-245deg);
        }

        70% {
            -webkit-transform: rotateZ(4deg);
            -moz-transform: rotateZ(4deg);
            -o-transform: rotateZ(4deg);
            -ms-transform: rotateZ(4deg);
            transform: rotateZ(4deg);
        }

        80% {
            -webkit-transform: rotateZ(-132deg);
            -moz-transform: rotateZ(-132deg);
            -o-transform: rotateZ(-132deg);
            -ms-transform: rotateZ(-132deg);
            transform: rotateZ(-132deg);
        }

        90% {
            -webkit-transform: rotateZ(345deg);
            -moz-transform: rotateZ(345deg);
            -o-transform: rotateZ(345deg);
            -ms-transform: rotateZ(345deg);
            transform: rotateZ(345deg);
        }

        100% {
            -webkit-transform: rotateZ(-24deg);
            -moz-transform: rotateZ(-24deg);
            -o-transform: rotateZ(-24deg);
            -ms-transform: rotateZ(-24deg);
            transform: rotateZ(-24deg);
        }
    }

    ");
WriteLiteral(@"@-webkit-keyframes Spinner4-rotate-single-2 {
        0% {
            -webkit-transform: rotateZ(-24deg);
            -moz-transform: rotateZ(-24deg);
            -o-transform: rotateZ(-24deg);
            -ms-transform: rotateZ(-24deg);
            transform: rotateZ(-24deg);
        }

        10% {
            -webkit-transform: rotateZ(142deg);
            -moz-transform: rotateZ(142deg);
            -o-transform: rotateZ(142deg);
            -ms-transform: rotateZ(142deg);
            transform: rotateZ(142deg);
        }

        20% {
            -webkit-transform: rotateZ(-87deg);
            -moz-transform: rotateZ(-87deg);
            -o-transform: rotateZ(-87deg);
            -ms-transform: rotateZ(-87deg);
            transform: rotateZ(-87deg);
        }

        30% {
            -webkit-transform: rotateZ(-345deg);
            -moz-transform: rotateZ(-345deg);
            -o-transform: rotateZ(-345deg);
            -ms-transform: rotateZ(-345deg);
            transform: rotateZ(-345deg);
        }

        40% {
            -webkit-transform: rotateZ(86deg);
            -moz-transform: rotateZ(86deg);
            -o-transform: rotateZ(86deg);
            -ms-transform: rotateZ(86deg);
            transform: rotateZ(86deg);
        }

        50% {
            -webkit-transform: rotateZ(175deg);
            -moz-transform: rotateZ(175deg);
            -o-transform: rotateZ(175deg);
            -ms-transform: rotateZ(175deg);
            transform: rotateZ(175deg);
        }

        60% {
            -webkit-transform: rotateZ(-245deg);
            -moz-transform: rotateZ(-245deg);
            -o-transform: rotateZ(-245deg);
            -ms-transform: rotateZ(-245deg);
            transform: rotateZ(-245deg);
        }

        70% {
            -webkit-transform: rotateZ(4deg);
            -moz-transform: rotateZ(4deg);
            -o-transform: rotateZ(4deg);
            -ms-transform: rotateZ(4deg);
            transform: rotateZ(4deg);
        }

        80% {
            -webkit-transform: rotateZ(-132deg);
            -moz-transform: rotateZ(-132deg);
            -o-transform: rotateZ(-132deg);
            -ms-transform: rotateZ(-132deg);
            transform: rotateZ(-132deg);
        }

        90% {
            -webkit-transform: rotateZ(345deg);
            -moz-transform: rotateZ(345deg);
            -o-transform: rotateZ(345deg);
            -ms-transform: rotateZ(345deg);
            transform: rotateZ(345deg);
        }

        100% {
            -webkit-transform: rotateZ(-24deg);
            -moz-transform: rotateZ(-24deg);
            -o-transform: rotateZ(-24deg);
            -ms-transform: rotateZ(-24deg);
            transform: rotateZ(-24deg);
        }
    }

    ");
WriteLiteral(@"@-o-keyframes Spinner4-rotate-single-2 {
        0% {
            -webkit-transform: rotateZ(-24deg);
            -moz-transform: rotateZ(-24deg);
            -o-transform: rotateZ(-24deg);
            -ms-transform: rotateZ(-24deg);
            transform: rotateZ(-24deg);
        }

        10% {
            -webkit-transform: rotateZ(142deg);
            -moz-transform: rotateZ(142deg);
            -o-transform: rotateZ(142deg);
            -ms-transform: rotateZ(142deg);
            transform: rotateZ(142deg);
        }

        20% {
            -webkit-transform: rotateZ(-87deg);
            -moz-transform: rotateZ(-87deg);
            -o-transform: rotateZ(-87deg);
            -ms-transform: rotateZ(-87deg);
            transform: rotateZ(-87deg);
        }

        30% {
            -webkit-transform: rotateZ(-345deg);
            -moz-transform: rotateZ(-345deg);
            -o-transform: rotateZ(-345deg);
            -ms-transform: rotateZ(-345deg);
            transform: rotateZ(-345deg);
        }

        40% {
            -webkit-transform: rotateZ(86deg);
            -moz-transform: rotateZ(86deg);
            -o-transform: rotateZ(86deg);
            -ms-transform: rotateZ(86deg);
            transform: rotateZ(86deg);
        }

        50% {
            -webkit-transform: rotateZ(175deg);
            -moz-transform: rotateZ(175deg);
            -o-transform: rotateZ(175deg);
            -ms-transform: rotateZ(175deg);
            transform: rotateZ(175deg);
        }

        60% {
            -webkit-transform: rotateZ(-245deg);
            -moz-transform: rotateZ(-245deg);
            -o-transform: rotateZ(-245deg);
            -ms-transform: rotateZ(-245deg);
            transform: rotateZ(-245deg);
        }

        70% {
            -webkit-transform: rotateZ(4deg);
            -moz-transform: rotateZ(4deg);
            -o-transform: rotateZ(4deg);
            -ms-transform: rotateZ(4deg);
            transform: rotateZ(4deg);
        }

        80% {
            -webkit-transform: rotateZ(-132deg);
            -moz-transform: rotateZ(-132deg);
            -o-transform: rotateZ(-132deg);
            -ms-transform: rotateZ(-132deg);
            transform: rotateZ(-132deg);
        }

        90% {
            -webkit-transform: rotateZ(345deg);
            -moz-transform: rotateZ(345deg);
            -o-transform: rotateZ(345deg);
            -ms-transform: rotateZ(345deg);
            transform: rotateZ(345deg);
        }

        100% {
            -webkit-transform: rotateZ(-24deg);
            -moz-transform: rotateZ(-24deg);
            -o-transform: rotateZ(-24deg);
            -ms-transform: rotateZ(-24deg);
            transform: rotateZ(-24deg);
        }
    }

    ");
WriteLiteral(@"@-ms-keyframes Spinner4-rotate-single-2 {
        0% {
            -webkit-transform: rotateZ(-24deg);
            -moz-transform: rotateZ(-24deg);
            -o-transform: rotateZ(-24deg);
            -ms-transform: rotateZ(-24deg);
            transform: rotateZ(-24deg);
        }

        10% {
            -webkit-transform: rotateZ(142deg);
            -moz-transform: rotateZ(142deg);
            -o-transform: rotateZ(142deg);
            -ms-transform: rotateZ(142deg);
            transform: rotateZ(142deg);
        }

        20% {
            -webkit-transform: rotateZ(-87deg);
            -moz-transform: rotateZ(-87deg);
            -o-transform: rotateZ(-87deg);
            -ms-transform: rotateZ(-87deg);
            transform: rotateZ(-87deg);
        }

        30% {
            -webkit-transform: rotateZ(-345deg);
            -moz-transform: rotateZ(-345deg);
            -o-transform: rotateZ(-345deg);
            -ms-transform: rotateZ(-345deg);
            transform: rotateZ(-345deg);
        }

        40% {
            -webkit-transform: rotateZ(86deg);
            -moz-transform: rotateZ(86deg);
            -o-transform: rotateZ(86deg);
            -ms-transform: rotateZ(86deg);
            transform: rotateZ(86deg);
        }

        50% {
            -webkit-transform: rotateZ(175deg);
            -moz-transform: rotateZ(175deg);
            -o-transform: rotateZ(175deg);
            -ms-transform: rotateZ(175deg);
            transform: rotateZ(175deg);
        }

        60% {
            -webkit-transform: rotateZ(-245deg);
            -moz-transform: rotateZ(-245deg);
            -o-transform: rotateZ(-245deg);
            -ms-transform: rotateZ(-245deg);
            transform: rotateZ(-245deg);
        }

        70% {
            -webkit-transform: rotateZ(4deg);
            -moz-transform: rotateZ(4deg);
            -o-transform: rotateZ(4deg);
            -ms-transform: rotateZ(4deg);
            transform: rotateZ(4deg);
        }

        80% {
            -webkit-transform: rotateZ(-132deg);
            -moz-transform: rotateZ(-132deg);
            -o-transform: rotateZ(-132deg);
            -ms-transform: rotateZ(-132deg);
            transform: rotateZ(-132deg);
        }

        90% {
            -webkit-transform: rotateZ(345deg);
            -moz-transform: rotateZ(345deg);
            -o-transform: rotateZ(345deg);
            -ms-transform: rotateZ(345deg);
            transform: rotateZ(345deg);
        }

        100% {
            -webkit-transform: rotateZ(-24deg);
            -moz-transform: rotateZ(-24deg);
            -o-transform: rotateZ(-24deg);
            -ms-transform: rotateZ(-24deg);
            transform: rotateZ(-24deg);
        }
    }

    ");
WriteLiteral(@"@keyframes Spinner4-rotate-single-2 {
        0% {
            -webkit-transform: rotateZ(-24deg);
            -moz-transform: rotateZ(-24deg);
            -o-transform: rotateZ(-24deg);
            -ms-transform: rotateZ(-24deg);
            transform: rotateZ(-24deg);
        }

        10% {
            -webkit-transform: rotateZ(142deg);
            -moz-transform: rotateZ(142deg);
            -o-transform: rotateZ(142deg);
            -ms-transform: rotateZ(142deg);
            transform: rotateZ(142deg);
        }

        20% {
            -webkit-transform: rotateZ(-87deg);
            -moz-transform: rotateZ(-87deg);
            -o-transform: rotateZ(-87deg);
            -ms-transform: rotateZ(-87deg);
            transform: rotateZ(-87deg);
        }

        30% {
            -webkit-transform: rotateZ(-345deg);
            -moz-transform: rotateZ(-345deg);
            -o-transform: rotateZ(-345deg);
            -ms-transform: rotateZ(-345deg);
            transform: rotateZ(-345deg);
        }

        40% {
            -webkit-transform: rotateZ(86deg);
            -moz-transform: rotateZ(86deg);
            -o-transform: rotateZ(86deg);
            -ms-transform: rotateZ(86deg);
            transform: rotateZ(86deg);
        }

        50% {
            -webkit-transform: rotateZ(175deg);
            -moz-transform: rotateZ(175deg);
            -o-transform: rotateZ(175deg);
            -ms-transform: rotateZ(175deg);
            transform: rotateZ(175deg);
        }

        60% {
            -webkit-transform: rotateZ(-245deg);
            -moz-transform: rotateZ(-245deg);
            -o-transform: rotateZ(-245deg);
            -ms-transform: rotateZ(-245deg);
            transform: rotateZ(-245deg);
        }

        70% {
            -webkit-transform: rotateZ(4deg);
            -moz-transform: rotateZ(4deg);
            -o-transform: rotateZ(4deg);
            -ms-transform: rotateZ(4deg);
            transform: rotateZ(4deg);
        }

        80% {
            -webkit-transform: rotateZ(-132deg);
            -moz-transform: rotateZ(-132deg);
            -o-transform: rotateZ(-132deg);
            -ms-transform: rotateZ(-132deg);
            transform: rotateZ(-132deg);
        }

        90% {
            -webkit-transform: rotateZ(345deg);
            -moz-transform: rotateZ(345deg);
            -o-transform: rotateZ(345deg);
            -ms-transform: rotateZ(345deg);
            transform: rotateZ(345deg);
        }

        100% {
            -webkit-transform: rotateZ(-24deg);
            -moz-transform: rotateZ(-24deg);
            -o-transform: rotateZ(-24deg);
            -ms-transform: rotateZ(-24deg);
            transform: rotateZ(-24deg);
        }
    }



</style>


<div");
WriteLiteral(" class=\"Spinner4\"");
WriteLiteral(">\r\n    <div");
WriteLiteral(" class=\"Spinner4-circle Spinner4-circle-outer\"");
WriteLiteral("></div>\r\n    <div");
WriteLiteral(" class=\"Spinner4-circle-off Spinner4-circle-inner\"");
WriteLiteral("></div>\r\n    <div");
WriteLiteral(" class=\"Spinner4-circle Spinner4-circle-single-1\"");
WriteLiteral("></div>\r\n    <div");
WriteLiteral(" class=\"Spinner4-circle Spinner4-circle-single-2\"");
WriteLiteral("></div>\r\n</div>");
        }
    }
}
