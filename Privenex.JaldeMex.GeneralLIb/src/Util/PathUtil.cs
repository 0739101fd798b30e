/*
 * Reports a path's extension, taken from FileUtil.ToValidPath's result; any exception gives false
 * and a null extension instead of throwing.
 */
using System;
using System.IO;

namespace Privenex.JaldeMex.GeneralLIb.Util
{
    public static class PathUtil
    {
        public static bool TryGetExtension(string ThePath, out string FileExtension)
        {
            FileExtension = null;

            try
            {
                FileExtension = Path.GetExtension(FileUtil.ToValidPath(ThePath));
                return true;
            }
            catch (Exception) {
                return false;
            }
        }
    }
}
