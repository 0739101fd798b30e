using Privenex.SetiUploader.Http;
using Xunit;

namespace Privenex.SetiUploader.Http.Tests
{
    public class SetiParserTests
    {
        /// <summary>
        /// Pagina de traspaso a SETI con otro form (sin name) y un input sin type antes de myform:
        /// el login igual toma myform, token y sign.
        /// </summary>
        [Fact]
        public void Traspaso_con_un_form_sin_nombre_antes_de_myform()
        {
            SelectSystem ss = SetiParser.parseSelectSystem("<form action=\"buscar\"><input name=\"q\"></form>\r\n" +
                "<form name=\"myform\" method=\"post\" action=\"https://seti.afip.gob.ar/setiweb/\">" +
                "<input type=\"hidden\" name=\"token\" value=\"T1\"><input type=\"hidden\" name=\"sign\" value=\"S1\"></form>");

            Assert.NotNull(ss);
            Assert.Equal("https://seti.afip.gob.ar/setiweb/", ss.myform.Action);
            Assert.Equal("T1", ss.hiddenSign.Value);
        }
    }
}
