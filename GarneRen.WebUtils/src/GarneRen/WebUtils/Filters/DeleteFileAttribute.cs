/*
 * After the action's result executes, flushes the response, then deletes from disk the file that
 * the FilePathResult served.
 */
using System.IO;
using System.Web.Mvc;

namespace GarneRen.WebUtils.Filters
{
    public class DeleteFileAttribute : ActionFilterAttribute
    {
        public override void OnResultExecuted(ResultExecutedContext filterContext)
        {
            filterContext.HttpContext.Response.Flush();
            string FilePath = (filterContext.Result as FilePathResult).FileName;
            File.Delete(FilePath);
        }
    }
}
