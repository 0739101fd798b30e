using System.Linq;
using Privenex.Despachos.Datos.DA;
using Privenex.Despachos.Datos.DA.Rensatix;
using Privenex.Despachos.Modelo.WebApi.RensatixXML;
using GarneRen.General;
using GarneRen.General.Entidades.Login;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Text;
using Privenex.Despachos.Modelo.Enums;
using GarneRen.General.Entidades.WebService.Enums;
using Privenex.Despachos.Datos.DA.Rensatix;
using Rensatix_IEXTS = Privenex.Despachos.Modelo.Model.Rensatix.Rensatix_IEXTS;
using Rensatix_IMP = Privenex.Despachos.Modelo.Model.Rensatix.Rensatix_IMP;
using Rensatix_ART = Privenex.Despachos.Modelo.Model.Rensatix.Rensatix_ART;
using Rensatix_BUL = Privenex.Despachos.Modelo.Model.Rensatix.Rensatix_BUL;
using Rensatix_CPL = Privenex.Despachos.Modelo.Model.Rensatix.Rensatix_CPL;
using Rensatix_DCN = Privenex.Despachos.Modelo.Model.Rensatix.Rensatix_DCN;
using Rensatix_DDT = Privenex.Despachos.Modelo.Model.Rensatix.Rensatix_DDT;
using Rensatix_DHA = Privenex.Despachos.Modelo.Model.Rensatix.Rensatix_DHA;
using Rensatix_DVD = Privenex.Despachos.Modelo.Model.Rensatix.Rensatix_DVD;
using Rensatix_LIT = Privenex.Despachos.Modelo.Model.Rensatix.Rensatix_LIT;
using Rensatix_LQA = Privenex.Despachos.Modelo.Model.Rensatix.Rensatix_LQA;
using Rensatix_SBT = Privenex.Despachos.Modelo.Model.Rensatix.Rensatix_SBT;
using Rensatix_SRG = Privenex.Despachos.Modelo.Model.Rensatix.Rensatix_SRG;


namespace Privenex.Despachos.ServicioActualizadorRensatix.Logica
{
    /// <summary>
    /// Loads customs declaration files from four configured input folders into the Rensatix tables. It
    /// sorts each file into Procesados, Error or Provisorios, updates pending records, and can put
    /// failed files back into the input folders.
    /// </summary>
    public static class Actualizador
    {
        /// <summary>
        /// Loads files whose JSON body has an "xml" property holding the declaration XML as plain
        /// text. At most 10 files are taken per run, and the rest wait for later runs.
        /// </summary>
        public static void CargarArchivosRensatix()
        {
            LogsUtils.Loguear("Cargando Archivos Rensatix 2", TipoLogEnum.Info);
            string rutaCarpetaArchivosRensatix = ConfigurationManager.AppSettings["RutaCarpetaArchivosRensatix"].ToString();
            // The three output folders are created under the input folder before the loop, so
            // File.Move has a destination. Directory.GetFiles is not recursive, so files already
            // moved into these subfolders are never read again.
            if (!Directory.Exists(rutaCarpetaArchivosRensatix + "/Procesados"))
            {
                Directory.CreateDirectory(rutaCarpetaArchivosRensatix + "/Procesados");
            }
            if (!Directory.Exists(rutaCarpetaArchivosRensatix + "/Error"))
            {
                Directory.CreateDirectory(rutaCarpetaArchivosRensatix + "/Error");
            }
            if (!Directory.Exists(rutaCarpetaArchivosRensatix + "/Provisorios"))
            {
                Directory.CreateDirectory(rutaCarpetaArchivosRensatix + "/Provisorios");
            }
            // Take(10) limits each run to ten files. The order is whatever Directory.GetFiles
            // returns, which is not guaranteed to be sorted.
            foreach (var archivo in Directory.GetFiles(rutaCarpetaArchivosRensatix).Take(10))
            {
                try
                {
                    LogsUtils.Loguear("Procesando archivo " + archivo, TipoLogEnum.Info);
                    ResultadoCargaJsonEnum resultado = ResultadoCargaJsonEnum.Error;
                    // The reader is disposed before any File.Move below. Moving a file while this
                    // stream still has it open would fail.
                    using (StreamReader sr = new StreamReader(archivo))
                    {
                        var jsonText = sr.ReadToEnd();
                        DespachoRensatixWebApi jsonObject = (DespachoRensatixWebApi)JsonUtils.ConvertirJsonObjeto<DespachoRensatixWebApi>(jsonText);
                        var dataString = jsonObject.xml;
                        // Only the file name, not the full path, is stored with each row as
                        // NombreArchivoJson.
                        resultado = CargarDatosXml(XmlUtils.StringXmlAObjeto<Data>(dataString), Path.GetFileName(archivo));
                    }

                    // CargarDatosXml returns only Correcto, Error or Provisorio, so every file
                    // that reaches this point leaves the input folder. File.Move in .NET Framework
                    // does not overwrite, so it throws if a file with the same name already exists
                    // in the destination.
                    if (resultado == ResultadoCargaJsonEnum.Cargado)
                    {
                        File.Move(archivo, rutaCarpetaArchivosRensatix + "/Procesados/" + Path.GetFileName(archivo));
                    }
                    else if (resultado == ResultadoCargaJsonEnum.Error)
                    {
                        File.Move(archivo, rutaCarpetaArchivosRensatix + "/Error/" + Path.GetFileName(archivo));
                    }
                    else if (resultado == ResultadoCargaJsonEnum.Provisorio)
                    {
                        File.Move(archivo, rutaCarpetaArchivosRensatix + "/Provisorios/" + Path.GetFileName(archivo));
                    }
                }
                catch (System.Data.SqlClient.SqlException e)
                {
                    LogsUtils.Loguear(e.Message, TipoLogEnum.Error, e.ToString());

                    continue;
                }
                catch (Exception e)
                {
                    LogsUtils.Loguear(e.Message, TipoLogEnum.Error, e.ToString());
                    File.Move(archivo, rutaCarpetaArchivosRensatix + "/Error/" + Path.GetFileName(archivo));

                    continue;
                }
            }
            LogsUtils.Loguear("Archivos Rensatix Cargados", TipoLogEnum.Info);
        }
        /// <summary>
        /// Same flow as CargarArchivosRensatix, but the "xml" property holds Base64 text that is
        /// decoded first. This variant has no Take(10), so every file in the folder is handled in
        /// one run.
        /// </summary>
        public static void CargarArchivosRensatixBase64()
        {
            LogsUtils.Loguear("Cargando Archivos Rensatix Base64 2", TipoLogEnum.Info);
            string rutaCarpetaArchivosRensatix = ConfigurationManager.AppSettings["RutaCarpetaArchivosRensatixBase64"].ToString();
            if (!Directory.Exists(rutaCarpetaArchivosRensatix + "/Procesados"))
            {
                Directory.CreateDirectory(rutaCarpetaArchivosRensatix + "/Procesados");
            }
            if (!Directory.Exists(rutaCarpetaArchivosRensatix + "/Error"))
            {
                Directory.CreateDirectory(rutaCarpetaArchivosRensatix + "/Error");
            }
            if (!Directory.Exists(rutaCarpetaArchivosRensatix + "/Provisorios"))
            {
                Directory.CreateDirectory(rutaCarpetaArchivosRensatix + "/Provisorios");
            }
            foreach (var archivo in Directory.GetFiles(rutaCarpetaArchivosRensatix))
            {
                bool procesado = false;
                try
                {
                    LogsUtils.Loguear("Procesando archivo " + archivo, TipoLogEnum.Info);
                    ResultadoCargaJsonEnum resultado = ResultadoCargaJsonEnum.Error;
                    using (StreamReader sr = new StreamReader(archivo))
                    {
                        var jsonText = sr.ReadToEnd();
                        DespachoRensatixWebApi jsonObject = (DespachoRensatixWebApi)JsonUtils.ConvertirJsonObjeto<DespachoRensatixWebApi>(jsonText);
                        var dataStringBase64 = jsonObject.xml;
                        // Convert.FromBase64String throws FormatException on text that is not
                        // valid Base64. The general catch below then sends the file to Error.
                        var data = Convert.FromBase64String(dataStringBase64);
                        string dataString = "";
                        // Codificacion 8 selects UTF-8. Any other value, including an absent one,
                        // decodes the bytes as UTF-7.
                        if (jsonObject?.Codificacion == 8)
                        {
                            dataString = Encoding.UTF8.GetString(data);
                        }
                        else
                        {
                            dataString = Encoding.UTF7.GetString(data);
                        }
                        resultado = CargarDatosXml(XmlUtils.StringXmlAObjeto<Data>(dataString), Path.GetFileName(archivo));
                        // procesado becomes true only once CargarDatosXml has returned. If
                        // anything earlier throws, control jumps to a catch block instead.
                        procesado = true;
                    }

                    // When procesado is true, routing to Procesados, Error or Provisorios follows
                    // the same rules as the plain JSON loader.
                    if (procesado)
                    {
                        if (resultado == ResultadoCargaJsonEnum.Cargado)
                        {
                            File.Move(archivo, rutaCarpetaArchivosRensatix + "/Procesados/" + Path.GetFileName(archivo));
                        }
                        else if (resultado == ResultadoCargaJsonEnum.Error)
                        {
                            File.Move(archivo, rutaCarpetaArchivosRensatix + "/Error/" + Path.GetFileName(archivo));
                        }
                        else if (resultado == ResultadoCargaJsonEnum.Provisorio)
                        {
                            File.Move(archivo, rutaCarpetaArchivosRensatix + "/Provisorios/" + Path.GetFileName(archivo));
                        }
                    }
                    else
                    {
                        File.Move(archivo, rutaCarpetaArchivosRensatix + "/Nuevas Pendientes/" + Path.GetFileName(archivo));
                    }
                }
                catch (System.Data.SqlClient.SqlException e)
                {
                    LogsUtils.Loguear(e.Message, TipoLogEnum.Error, e.ToString());

                    continue;
                }
                catch (Exception e)
                {
                    LogsUtils.Loguear(e.Message, TipoLogEnum.Error, e.ToString());
                    File.Move(archivo, rutaCarpetaArchivosRensatix + "/Error/" + Path.GetFileName(archivo));

                    continue;
                }
            }
            LogsUtils.Loguear("Archivos Rensatix Cargados", TipoLogEnum.Info);
        }
        /// <summary>
        /// Loads from the Automatizador folder with the same Base64 decoding and the same limit of
        /// ten files per run. It calls CargarDatosXml without the Automatizador flag, so its rows
        /// go to the regular Rensatix tables.
        /// </summary>
        public static void CargarArchivosRensatixBase64Automatizador()
        {
            LogsUtils.Loguear("Cargando Archivos Rensatix Base64 Automatizador", TipoLogEnum.Info);
            string rutaCarpetaArchivosRensatix =
                ConfigurationManager.AppSettings["RutaCarpetaArchivosRensatixBase64Automatizador"].ToString();
            if (!Directory.Exists(rutaCarpetaArchivosRensatix + "/Procesados"))
            {
                Directory.CreateDirectory(rutaCarpetaArchivosRensatix + "/Procesados");
            }
            if (!Directory.Exists(rutaCarpetaArchivosRensatix + "/Error"))
            {
                Directory.CreateDirectory(rutaCarpetaArchivosRensatix + "/Error");
            }
            if (!Directory.Exists(rutaCarpetaArchivosRensatix + "/Provisorios"))
            {
                Directory.CreateDirectory(rutaCarpetaArchivosRensatix + "/Provisorios");
            }

            foreach (var archivo in Directory.GetFiles(rutaCarpetaArchivosRensatix).Take(10))
            {
                try
                {
                    LogsUtils.Loguear("Procesando archivo " + archivo, TipoLogEnum.Info);
                    ResultadoCargaJsonEnum resultado = ResultadoCargaJsonEnum.Error;
                    using (StreamReader sr = new StreamReader(archivo))
                    {
                        var jsonText = sr.ReadToEnd();
                        DespachoRensatixWebApi jsonObject = (DespachoRensatixWebApi)JsonUtils.ConvertirJsonObjeto<DespachoRensatixWebApi>(jsonText);
                        var dataStringBase64 = jsonObject.xml;
                        var data = Convert.FromBase64String(dataStringBase64);
                        string dataString = "";
                        // Same encoding rule as the Base64 loader: 8 means UTF-8, and anything
                        // else means UTF-7.
                        if (jsonObject?.Codificacion == 8)
                        {
                            dataString = Encoding.UTF8.GetString(data);
                        }
                        else
                        {
                            dataString = Encoding.UTF7.GetString(data);
                        }
                        resultado = CargarDatosXml(XmlUtils.StringXmlAObjeto<Data>(dataString), Path.GetFileName(archivo));
                    }

                    if (resultado == ResultadoCargaJsonEnum.Cargado)
                    {
                        File.Move(archivo, rutaCarpetaArchivosRensatix + "/Procesados/" + Path.GetFileName(archivo));
                    }
                    else if (resultado == ResultadoCargaJsonEnum.Error)
                    {
                        File.Move(archivo, rutaCarpetaArchivosRensatix + "/Error/" + Path.GetFileName(archivo));
                    }
                    else if (resultado == ResultadoCargaJsonEnum.Provisorio)
                    {
                        File.Move(archivo, rutaCarpetaArchivosRensatix + "/Provisorios/" + Path.GetFileName(archivo));
                    }
                }
                catch (System.Data.SqlClient.SqlException e)
                {
                    LogsUtils.Loguear(e.Message, TipoLogEnum.Error, e.ToString());

                    continue;
                }
                catch (Exception e)
                {
                    LogsUtils.Loguear(e.Message, TipoLogEnum.Error, e.ToString());
                    File.Move(archivo, rutaCarpetaArchivosRensatix + "/Error/" + Path.GetFileName(archivo));

                    continue;
                }
            }
            LogsUtils.Loguear("Archivos Rensatix Cargados", TipoLogEnum.Info);
        }
        /// <summary>
        /// Loads files that contain the declaration XML directly, with no JSON wrapper. At most ten
        /// are taken per run.
        /// </summary>
        public static void CargarArchivosRensatixXml()
        {
            LogsUtils.Loguear("Cargando Archivos Rensatix Xml", TipoLogEnum.Info);
            string rutaCarpetaArchivosRensatix = ConfigurationManager.AppSettings["RutaCarpetaArchivosRensatixXml"].ToString();
            if (!Directory.Exists(rutaCarpetaArchivosRensatix + "/Procesados"))
            {
                Directory.CreateDirectory(rutaCarpetaArchivosRensatix + "/Procesados");
            }
            if (!Directory.Exists(rutaCarpetaArchivosRensatix + "/Error"))
            {
                Directory.CreateDirectory(rutaCarpetaArchivosRensatix + "/Error");
            }
            if (!Directory.Exists(rutaCarpetaArchivosRensatix + "/Provisorios"))
            {
                Directory.CreateDirectory(rutaCarpetaArchivosRensatix + "/Provisorios");
            }
            foreach (var archivo in Directory.GetFiles(rutaCarpetaArchivosRensatix).Take(10))
            {
                try
                {
                    LogsUtils.Loguear("Procesando archivo " + archivo, TipoLogEnum.Info);
                    ResultadoCargaJsonEnum resultado = ResultadoCargaJsonEnum.Error;
                    using (StreamReader sr = new StreamReader(archivo))
                    {
                        // The whole file text is handed to the XML deserializer as is. The
                        // StreamReader detects a byte-order mark and otherwise reads the file as
                        // UTF-8.
                        var dataString = sr.ReadToEnd();
                        resultado = CargarDatosXml(XmlUtils.StringXmlAObjeto<Data>(dataString), Path.GetFileName(archivo));
                    }

                    if (resultado == ResultadoCargaJsonEnum.Cargado)
                    {
                        File.Move(archivo, rutaCarpetaArchivosRensatix + "/Procesados/" + Path.GetFileName(archivo));
                    }
                    else if (resultado == ResultadoCargaJsonEnum.Error)
                    {
                        File.Move(archivo, rutaCarpetaArchivosRensatix + "/Error/" + Path.GetFileName(archivo));
                    }
                    else if (resultado == ResultadoCargaJsonEnum.Provisorio)
                    {
                        File.Move(archivo, rutaCarpetaArchivosRensatix + "/Provisorios/" + Path.GetFileName(archivo));
                    }
                }
                catch (System.Data.SqlClient.SqlException e)
                {
                    LogsUtils.Loguear(e.Message, TipoLogEnum.Error, e.ToString());

                    continue;
                }
                catch (Exception e)
                {
                    LogsUtils.Loguear(e.Message, TipoLogEnum.Error, e.ToString());
                    File.Move(archivo, rutaCarpetaArchivosRensatix + "/Error/" + Path.GetFileName(archivo));

                    continue;
                }
            }
            LogsUtils.Loguear("Archivos Rensatix Cargados", TipoLogEnum.Info);
        }
        /// <summary>
        /// Inserts every section of one declaration and returns how the file should be routed.
        /// IEXTS is required. Its first row's OFIC must be a 16-character despacho number after
        /// trimming, or nothing is inserted. A blank or missing OFIC returns Error. A non-blank
        /// OFIC of any other length returns Provisorio.
        /// </summary>
        public static ResultadoCargaJsonEnum CargarDatosXml(Data Data, string NombreArchivoJson, bool Automatizador = false)
        {
            // The list of CUITs whose declarations also get their IMP rows stored is read from the
            // database on every call. Its values are trimmed so they compare equal to the trimmed
            // CDDTAGR and NDDTIMMIOE.
            var cuitsRegeneracionPdfs = Despachos.Datos.DA.CuitRegeneradorPdfDA.GetCuitsRegeneradorPdf().Select(c => c.Trim());
            var resultado = ResultadoCargaJsonEnum.Cargado;
            try
            {
                if (Data.IEXTS != null)
                {
                    // First() throws on an empty IEXTS row list. The outer catch turns that into
                    // Error, and no rows are inserted.
                    var IDDT = Data.IEXTS.rows.First().IDDT;
                    var OFICDestino = Data.IEXTS.rows.First().OFIC;
                    // CDDTAGR and NDDTIMMIOE come from the first IEXTS row where they are
                    // non-blank, not necessarily the first row. Either can end up null when no row
                    // carries it.
                    var CDDTAGR = Data.IEXTS.rows.FirstOrDefault(x => !string.IsNullOrWhiteSpace(x.CDDTAGR))?.CDDTAGR;
                    var NDDTIMMIOE = Data.IEXTS.rows.FirstOrDefault(x => !string.IsNullOrWhiteSpace(x.NDDTIMMIOE))?.NDDTIMMIOE;
                    if (OFICDestino != null && OFICDestino.Trim() != "")
                    {
                        // The length check is done on the trimmed value. However, the untrimmed
                        // OFICDestino is what gets stored as NroDespacho on every section row. For
                        // example, a value of "  " plus 16 characters passes the check and is
                        // stored with its leading spaces.
                        if (OFICDestino.Trim().Length == 16)
                        {
                            // IEXTS rows are inserted first and outside any try of their own. If
                            // one of them throws, the outer catch returns Error, and any IEXTS
                            // rows already inserted remain in the table.
                            foreach (var row in Data.IEXTS.rows)
                            {
                                row.NombreArchivoJson = NombreArchivoJson;
                                // Automatizador routes each row to the Automatizador tables
                                // through ToAutomatizador(). Every loader in this class passes
                                // false.
#if RENSATIX_AUTOMATIZADOR_OTRA_VERSION
                                if (Automatizador)
                                {
                                    LanviTix_IEXTSDA.Insertar(row.ToAutomatizador());
                                }
                                else
#endif
                                {
                                    Rensatix_IEXTSDA.Insertar(row);
                                }
                            }

                            // From here on, each section has two levels of catch. The inner catch
                            // lets the remaining rows of a section continue after one row fails.
                            // The outer catch keeps one failing section from stopping the others.
                            // Either level only marks the whole result as Error, and rows already
                            // inserted stay.
                            try
                            {
                                // IMP rows are stored only when CDDTAGR or NDDTIMMIOE matches a
                                // CUIT in the regeneration list. Otherwise the IMP section is
                                // skipped without changing the result.
                                if ((Data.IMP != null && !string.IsNullOrWhiteSpace(CDDTAGR) && cuitsRegeneracionPdfs.Any(c => c == CDDTAGR.Trim())) ||
                                    (Data.IMP != null && !string.IsNullOrWhiteSpace(NDDTIMMIOE) && cuitsRegeneracionPdfs.Any(c => c == NDDTIMMIOE.Trim()))
                                    )
                                {
                                    foreach (var row in Data.IMP.rows)
                                    {
                                        try
                                        {
                                            // Every section row is tagged with the despacho number
                                            // and the source file name before insertion. This is
                                            // how rows of one declaration are tied together.
                                            row.NroDespacho = OFICDestino;
                                            row.NombreArchivoJson = NombreArchivoJson;
#if RENSATIX_AUTOMATIZADOR_OTRA_VERSION
                                            if (Automatizador)
                                            {
                                                LanviTix_IMPDA.Insertar(row.ToAutomatizador());
                                            }
                                            else
#endif
                                            {
                                                Rensatix_IMPDA.Insertar(row);
                                            }
                                        }
                                        catch (Exception e)
                                        {
                                            resultado = ResultadoCargaJsonEnum.Error;
                                            LogsUtils.Loguear("Error Cargando Xml - IMP. " + e.Message, TipoLogEnum.Error, e.ToString());
                                        }
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                                resultado = ResultadoCargaJsonEnum.Error;
                                LogsUtils.Loguear("Error Cargando Xml - IMP General. " + e.Message, TipoLogEnum.Error, e.ToString());
                            }

                            #region ART
                            try
                            {
                                if (Data.ART != null)
                                {
                                    foreach (var row in Data.ART.rows)
                                    {
                                        try
                                        {
                                            row.NombreArchivoJson = NombreArchivoJson;
                                            row.NroDespacho = OFICDestino;
#if RENSATIX_AUTOMATIZADOR_OTRA_VERSION
                                            if (Automatizador)
                                            {
                                                LanviTix_ARTDA.Insertar(row.ToAutomatizador());
                                            }
                                            else
#endif
                                            {
                                                Rensatix_ARTDA.Insertar(row);
                                            }
                                        }
                                        catch (Exception e)
                                        {
                                            resultado = ResultadoCargaJsonEnum.Error;
                                            LogsUtils.Loguear("Error Cargando Xml - ART. " + e.Message, TipoLogEnum.Error, e.ToString());
                                        }
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                                resultado = ResultadoCargaJsonEnum.Error;
                                LogsUtils.Loguear("Error Cargando Xml - ART General. " + e.Message, TipoLogEnum.Error, e.ToString());
                            }
                            #endregion

                            #region BUL
                            try
                            {
                                if (Data.BUL != null)
                                {
                                    foreach (var row in Data.BUL.rows)
                                    {
                                        try
                                        {
                                            row.NombreArchivoJson = NombreArchivoJson;
                                            row.NroDespacho = OFICDestino;
#if RENSATIX_AUTOMATIZADOR_OTRA_VERSION
                                            if (Automatizador)
                                            {
                                                LanviTix_BULDA.Insertar(row.ToAutomatizador());
                                            }
                                            else
#endif
                                            {
                                                Rensatix_BULDA.Insertar(row);
                                            }
                                        }
                                        catch (Exception e)
                                        {
                                            resultado = ResultadoCargaJsonEnum.Error;
                                            LogsUtils.Loguear("Error Cargando Xml - BUL. " + e.Message, TipoLogEnum.Error, e.ToString());
                                        }
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                                resultado = ResultadoCargaJsonEnum.Error;
                                LogsUtils.Loguear("Error Cargando Xml - BUL General. " + e.Message, TipoLogEnum.Error, e.ToString());
                            }
                            #endregion

                            #region CPL
                            try
                            {
                                if (Data.CPL != null)
                                {
                                    foreach (var row in Data.CPL.rows)
                                    {
                                        try
                                        {
                                            row.NombreArchivoJson = NombreArchivoJson;
                                            row.NroDespacho = OFICDestino;
#if RENSATIX_AUTOMATIZADOR_OTRA_VERSION
                                            if (Automatizador)
                                            {
                                                LanviTix_CPLDA.Insertar(row.ToAutomatizador());
                                            }
                                            else
#endif
                                            {
                                                Rensatix_CPLDA.Insertar(row);
                                            }
                                        }
                                        catch (Exception e)
                                        {
                                            resultado = ResultadoCargaJsonEnum.Error;
                                            LogsUtils.Loguear("Error Cargando Xml - CPL. " + e.Message, TipoLogEnum.Error, e.ToString());
                                        }
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                                resultado = ResultadoCargaJsonEnum.Error;
                                LogsUtils.Loguear("Error Cargando Xml - CPL General. " + e.Message, TipoLogEnum.Error, e.ToString());
                            }
                            #endregion

                            #region DCN
                            try
                            {
                                if (Data.DCN != null)
                                {
                                    foreach (var row in Data.DCN.rows)
                                    {
                                        try
                                        {
                                            row.NombreArchivoJson = NombreArchivoJson;
                                            row.NroDespacho = OFICDestino;
#if RENSATIX_AUTOMATIZADOR_OTRA_VERSION
                                            if (Automatizador)
                                            {
                                                LanviTix_DCNDA.Insertar(row.ToAutomatizador());
                                            }
                                            else
#endif
                                            {
                                                Rensatix_DCNDA.Insertar(row);
                                            }
                                        }
                                        catch (Exception e)
                                        {
                                            resultado = ResultadoCargaJsonEnum.Error;
                                            LogsUtils.Loguear("Error Cargando Xml - DCN. " + e.Message, TipoLogEnum.Error, e.ToString());
                                        }
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                                resultado = ResultadoCargaJsonEnum.Error;
                                LogsUtils.Loguear("Error Cargando Xml - DCN General. " + e.Message, TipoLogEnum.Error, e.ToString());
                            }
                            #endregion

                            #region DDT
                            try
                            {
                                if (Data.DDT != null)
                                {
                                    foreach (var row in Data.DDT.rows)
                                    {
                                        try
                                        {
                                            row.NombreArchivoJson = NombreArchivoJson;
                                            row.NroDespacho = OFICDestino;
#if RENSATIX_AUTOMATIZADOR_OTRA_VERSION
                                            if (Automatizador)
                                            {
                                                LanviTix_DDTDA.Insertar(row.ToAutomatizador());
                                            }
                                            else
#endif
                                            {
                                                Rensatix_DDTDA.Insertar(row);
                                            }
                                        }
                                        catch (Exception e)
                                        {
                                            resultado = ResultadoCargaJsonEnum.Error;
                                            LogsUtils.Loguear("Error Cargando Xml - DDT. " + e.Message, TipoLogEnum.Error, e.ToString());
                                        }
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                                resultado = ResultadoCargaJsonEnum.Error;
                                LogsUtils.Loguear("Error Cargando Xml - DDT General. " + e.Message, TipoLogEnum.Error, e.ToString());
                            }
                            #endregion

                            #region DHA
                            try
                            {
                                if (Data.DHA != null)
                                {
                                    foreach (var row in Data.DHA.rows)
                                    {
                                        try
                                        {
                                            row.NombreArchivoJson = NombreArchivoJson;
                                            row.NroDespacho = OFICDestino;
#if RENSATIX_AUTOMATIZADOR_OTRA_VERSION
                                            if (Automatizador)
                                            {
                                                LanviTix_DHADA.Insertar(row.ToAutomatizador());
                                            }
                                            else
#endif
                                            {
                                                Rensatix_DHADA.Insertar(row);
                                            }
                                        }
                                        catch (Exception e)
                                        {
                                            resultado = ResultadoCargaJsonEnum.Error;
                                            LogsUtils.Loguear("Error Cargando Xml - DHA. " + e.Message, TipoLogEnum.Error, e.ToString());
                                        }
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                                resultado = ResultadoCargaJsonEnum.Error;
                                LogsUtils.Loguear("Error Cargando Xml - DHA General. " + e.Message, TipoLogEnum.Error, e.ToString());
                            }
                            #endregion

                            #region DVD
                            try
                            {
                                if (Data.DVD != null)
                                {
                                    foreach (var row in Data.DVD.rows)
                                    {
                                        try
                                        {
                                            row.NombreArchivoJson = NombreArchivoJson;
                                            row.NroDespacho = OFICDestino;
#if RENSATIX_AUTOMATIZADOR_OTRA_VERSION
                                            if (Automatizador)
                                            {
                                                LanviTix_DVDDA.Insertar(row.ToAutomatizador());
                                            }
                                            else
#endif
                                            {
                                                Rensatix_DVDDA.Insertar(row);
                                            }
                                        }
                                        catch (Exception e)
                                        {
                                            resultado = ResultadoCargaJsonEnum.Error;
                                            LogsUtils.Loguear("Error Cargando Xml - DVD. " + e.Message, TipoLogEnum.Error, e.ToString());
                                        }
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                                resultado = ResultadoCargaJsonEnum.Error;
                                LogsUtils.Loguear("Error Cargando Xml - DVD General. " + e.Message, TipoLogEnum.Error, e.ToString());
                            }
                            #endregion

                            #region LIT
                            try
                            {
                                if (Data.LIT != null)
                                {
                                    foreach (var row in Data.LIT.rows)
                                    {
                                        try
                                        {
                                            row.NombreArchivoJson = NombreArchivoJson;
                                            row.NroDespacho = OFICDestino;
#if RENSATIX_AUTOMATIZADOR_OTRA_VERSION
                                            if (Automatizador)
                                            {
                                                LanviTix_LITDA.Insertar(row.ToAutomatizador());
                                            }
                                            else
#endif
                                            {
                                                Rensatix_LITDA.Insertar(row);
                                            }
                                        }
                                        catch (Exception e)
                                        {
                                            resultado = ResultadoCargaJsonEnum.Error;
                                            LogsUtils.Loguear("Error Cargando Xml - LIT. " + e.Message, TipoLogEnum.Error, e.ToString());
                                        }
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                                resultado = ResultadoCargaJsonEnum.Error;
                                LogsUtils.Loguear("Error Cargando Xml - LIT General. " + e.Message, TipoLogEnum.Error, e.ToString());
                            }
                            #endregion

                            #region LQA
                            try
                            {
                                if (Data.LQA != null)
                                {
                                    foreach (var row in Data.LQA.rows)
                                    {
                                        try
                                        {
                                            row.NombreArchivoJson = NombreArchivoJson;
                                            row.NroDespacho = OFICDestino;
#if RENSATIX_AUTOMATIZADOR_OTRA_VERSION
                                            if (Automatizador)
                                            {
                                                LanviTix_LQADA.Insertar(row.ToAutomatizador());
                                            }
                                            else
#endif
                                            {
                                                Rensatix_LQADA.Insertar(row);
                                            }
                                        }
                                        catch (Exception e)
                                        {
                                            resultado = ResultadoCargaJsonEnum.Error;
                                            LogsUtils.Loguear("Error Cargando Xml - LQA. " + e.Message, TipoLogEnum.Error, e.ToString());
                                        }
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                                resultado = ResultadoCargaJsonEnum.Error;
                                LogsUtils.Loguear("Error Cargando Xml - LQA General. " + e.Message, TipoLogEnum.Error, e.ToString());
                            }
                            #endregion

                            #region SBT
                            try
                            {
                                if (Data.SBT != null)
                                {
                                    foreach (var row in Data.SBT.rows)
                                    {
                                        try
                                        {
                                            row.NombreArchivoJson = NombreArchivoJson;
                                            row.NroDespacho = OFICDestino;
#if RENSATIX_AUTOMATIZADOR_OTRA_VERSION
                                            if (Automatizador)
                                            {
                                                LanviTix_SBTDA.Insertar(row.ToAutomatizador());
                                            }
                                            else
#endif
                                            {
                                                Rensatix_SBTDA.Insertar(row);
                                            }
                                        }
                                        catch (Exception e)
                                        {
                                            resultado = ResultadoCargaJsonEnum.Error;
                                            LogsUtils.Loguear("Error Cargando Xml - SBT. " + e.Message, TipoLogEnum.Error, e.ToString());
                                        }
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                                resultado = ResultadoCargaJsonEnum.Error;
                                LogsUtils.Loguear("Error Cargando Xml - SBT General. " + e.Message, TipoLogEnum.Error, e.ToString());
                            }
                            #endregion

                            #region SRG
                            try
                            {
                                if (Data.SRG != null)
                                {
                                    foreach (var row in Data.SRG.rows)
                                    {
                                        try
                                        {
                                            row.NombreArchivoJson = NombreArchivoJson;
                                            row.NroDespacho = OFICDestino;
#if RENSATIX_AUTOMATIZADOR_OTRA_VERSION
                                            if (Automatizador)
                                            {
                                                LanviTix_SRGDA.Insertar(row.ToAutomatizador());
                                            }
                                            else
#endif
                                            {
                                                Rensatix_SRGDA.Insertar(row);
                                            }
                                        }
                                        catch (Exception e)
                                        {
                                            resultado = ResultadoCargaJsonEnum.Error;
                                            LogsUtils.Loguear("Error Cargando Xml - SRG. " + e.Message, TipoLogEnum.Error, e.ToString());
                                        }
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                                resultado = ResultadoCargaJsonEnum.Error;
                                LogsUtils.Loguear("Error Cargando Xml - SRG General. " + e.Message, TipoLogEnum.Error, e.ToString());
                            }
                            #endregion
                        }
                        else
                        {
                            // A non-blank despacho number that is not 16 characters long is
                            // treated as provisional, and the file goes to Provisorios rather than
                            // Error.
                            LogsUtils.Loguear("Nro. Despacho invalido", TipoLogEnum.Error);
                            resultado = ResultadoCargaJsonEnum.Provisorio;
                        }
                    }
                    else
                    {
                        // Both a blank OFIC and a missing IEXTS section send the file to Error.
                        LogsUtils.Loguear("Nro. Despacho null", TipoLogEnum.Error);

                        resultado = ResultadoCargaJsonEnum.Error;
                    }
                }
                else
                {
                    LogsUtils.Loguear("IEXTS null", TipoLogEnum.Error);
                    resultado = ResultadoCargaJsonEnum.Error;
                }
            }
            catch (Exception e)
            {
                resultado = ResultadoCargaJsonEnum.Error;
                LogsUtils.Loguear(e.Message, TipoLogEnum.Error, e.ToString());
            }

            return resultado;
        }
        /// <summary>
        /// Runs the pending-record updates in a fixed order: DDT, IEXTS, ART, ART from the other
        /// server, CPL, DVD, LIT, LQA. Each step except IEXTS has its own catch, so one failure
        /// does not stop the steps after it.
        /// </summary>
        public static void ProcesarDatosRensatix()
        {
            LogsUtils.Loguear("Procesando Datos Rensatix 2", TipoLogEnum.Info);
            var despachantes = new List<UtilidadesDespachante>();
            var importadoresExportadores = new List<UtilidadesImportadorExportador>();
            try
            {
                // If either list cannot be fetched, it stays empty and IEXTS processing still runs
                // with it.
                despachantes = LoginUtils.ObtenerDespachantes();
            }
            catch (Exception ex)
            {
                LogsUtils.Loguear("Error al traer los despachantes. " + ex.ToString(), TipoLogEnum.Error);
            }
            try
            {
                importadoresExportadores = LoginUtils.ObtenerImportadoresExportadores();
            }
            catch (Exception ex)
            {
                LogsUtils.Loguear("Error al traer los Importadores/Exportadores. " + ex.ToString(), TipoLogEnum.Error);
            }
            LogsUtils.Loguear("Procesando DDT", TipoLogEnum.Info);
            try
            {
                Rensatix_DDTDA.ActualizarPendientes();
            }
            catch (Exception e)
            {
                LogsUtils.Loguear(e.Message, TipoLogEnum.Error, e.ToString());
            }

            LogsUtils.Loguear("Procesando IEXTS", TipoLogEnum.Info);
            // This is the only step without a try. An exception here leaves this method, and the
            // ART, CPL, DVD, LIT and LQA updates are skipped for this run.
            Rensatix_IEXTSDA.ActualizarPendientes(despachantes, importadoresExportadores);

            try
            {
                LogsUtils.Loguear("Procesando ART", TipoLogEnum.Info);
                Rensatix_ARTDA.ActualizarPendientes();
            }
            catch (Exception e)
            {
                LogsUtils.Loguear(e.Message, TipoLogEnum.Error, e.ToString());
            }
            try
            {
                LogsUtils.Loguear("Procesando Rensatix_ART desde la 186", TipoLogEnum.Info);
                Rensatix_ARTDA.ActualizarPendientesDesdePrivenexMOAServer();
            }
            catch (Exception e)
            {
                LogsUtils.Loguear(e.Message, TipoLogEnum.Error, e.ToString());
            }
            try
            {
                LogsUtils.Loguear("Procesando CPL", TipoLogEnum.Info);
                Rensatix_CPLDA.ActualizarPendientes();
            }
            catch (Exception e)
            {
                LogsUtils.Loguear(e.Message, TipoLogEnum.Error, e.ToString());
            }

            try
            {
                LogsUtils.Loguear("Procesando DVD", TipoLogEnum.Info);
                Rensatix_DVDDA.ActualizarPendientes();
            }
            catch (Exception e)
            {
                LogsUtils.Loguear(e.Message, TipoLogEnum.Error, e.ToString());
            }
            LogsUtils.Loguear("Procesando LIT", TipoLogEnum.Info);
            try
            {
                Rensatix_LITDA.ActualizarPendientes();
            }
            catch (Exception e)
            {
                LogsUtils.Loguear(e.Message, TipoLogEnum.Error, e.ToString());
            }
            LogsUtils.Loguear("Procesando LQA", TipoLogEnum.Info);
            try
            {
                Rensatix_LQADA.ActualizarPendientes();
            }
            catch (Exception e)
            {
                LogsUtils.Loguear(e.Message, TipoLogEnum.Error, e.ToString());
            }
            LogsUtils.Loguear("Datos Rensatix Procesados", TipoLogEnum.Info);
        }
        /// <summary>
        /// Runs only when the ProcesarConError setting, trimmed, equals "1". It moves every file in
        /// each loader's Error folder back into that loader's input folder, so the next load
        /// retries it. Provisorios are not moved back.
        /// </summary>
        public static void MoverArchivosError()
        {
            if (ConfigurationManager.AppSettings["ProcesarConError"].ToString().Trim() == "1")
            {
                string rutaCarpetaArchivosRensatixXml = ConfigurationManager.AppSettings["RutaCarpetaArchivosRensatixXml"].ToString();
                string rutaCarpetaArchivosRensatixBase64Automatizador = ConfigurationManager.AppSettings["RutaCarpetaArchivosRensatixBase64Automatizador"].ToString();
                string rutaCarpetaArchivosRensatixBase64 = ConfigurationManager.AppSettings["RutaCarpetaArchivosRensatixBase64"].ToString();
                string rutaCarpetaArchivosRensatixJson = ConfigurationManager.AppSettings["RutaCarpetaArchivosRensatix"].ToString();
                // Directory.GetFiles throws DirectoryNotFoundException if an Error folder does not
                // exist yet. These folders are created only by the loaders. File.Move throws if
                // the input folder already holds a file with the same name, and an exception in
                // any of these loops stops the remaining moves.
                foreach (string archivo in Directory.GetFiles(rutaCarpetaArchivosRensatixXml + "/Error"))
                {
                    File.Move(archivo, rutaCarpetaArchivosRensatixXml + "/" + Path.GetFileName(archivo));
                }
                // The Base64Automatizador loader is not part of this cycle, so its Error folder may not exist.
                if (Directory.Exists(rutaCarpetaArchivosRensatixBase64Automatizador + "/Error"))
                foreach (string archivo in Directory.GetFiles(rutaCarpetaArchivosRensatixBase64Automatizador + "/Error"))
                {
                    File.Move(archivo, rutaCarpetaArchivosRensatixBase64Automatizador + "/" + Path.GetFileName(archivo));
                }
                foreach (string archivo in Directory.GetFiles(rutaCarpetaArchivosRensatixBase64 + "/Error"))
                {
                    File.Move(archivo, rutaCarpetaArchivosRensatixBase64 + "/" + Path.GetFileName(archivo));
                }
                foreach (string archivo in Directory.GetFiles(rutaCarpetaArchivosRensatixJson + "/Error"))
                {
                    File.Move(archivo, rutaCarpetaArchivosRensatixJson + "/" + Path.GetFileName(archivo));
                }
            }
        }



    }
}
