/*
 * Holds an image source string, which stays null until a caller assigns it.
 */
namespace Privenex.MOA.Web.HtmlTag
{
    public class ImageTag
    {
        public string src = null;
    }
}
