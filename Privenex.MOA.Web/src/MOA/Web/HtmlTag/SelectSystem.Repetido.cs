/*
 * Groups a form with two hidden inputs, each created empty.
 */
namespace Privenex.MOA.Web.HtmlTag
{
    public class SelectSystem
    {
        public HtmlForm myform = new HtmlForm();
        public InputHidden hiddenToken = new InputHidden();
        public InputHidden hiddenSign = new InputHidden();
    }
}
