/*
 * Lazily builds one shared ConfigXml bound to a data.cnf file in the all-users application data
 * folder. It creates the two nested folders first when they are absent, and later calls return the
 * cached instance.
 */
using System;
using Privenex.Util;
using System.Windows.Forms;
using System.IO;

namespace Privenex.CALRIREN.WebScraping.Apps
{
    public static class FactoryCfg
    {
        private static ConfigXml cfg = null;
        public static ConfigXml getCfgData()
        {
            // The path is resolved and the folders are created only on the first call; cfg then
            // holds the instance for the life of the process.
            if (cfg == null) {
                string cAppData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                cAppData = Path.Combine(cAppData, "Privenex 2000");
                if (!Directory.Exists(cAppData))
                {
                    Directory.CreateDirectory(cAppData);
                }
                cAppData = Path.Combine(cAppData, "ConsultaCALRIREN");
                if (!Directory.Exists(cAppData))
                {
                    Directory.CreateDirectory(cAppData);
                }
                string fileData = Path.Combine(cAppData, "data.cnf");
                cfg = new ConfigXml(fileData);
            }
            return cfg;   
        }
    }
}
