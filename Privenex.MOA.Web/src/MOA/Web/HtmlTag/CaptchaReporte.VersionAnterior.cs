/*
 * Groups a form, an image tag and a hidden input, each created empty.
 */
namespace Privenex.MOA.Web.HtmlTag
{
    public class CaptchaReporte
    {
        public HtmlForm myForm = new HtmlForm();
        public ImageTag myimage = new ImageTag();
        public InputHidden hiddenviewstate = new InputHidden();
    }
}
