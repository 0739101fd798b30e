/*
 * Holds, as plain data, what one dossier's ratification check yields. Two status classes share the
 * same members: a result code that starts at OK, text fields that start empty, and a SelectSystem
 * reference that starts null. Each status class also has two substring tests, one on its Estado
 * text and one on its DetalleLegajo text. SelectSystem groups a form object with two name/value
 * pairs that a caller fills before the form is used.
 */
using System;
using System.Windows.Forms;
using System.Web;
using System.Text.RegularExpressions;        // class Regex
using HtmlAgilityPack;

// Logueo
using Privenex.Util.Log;

namespace Privenex.SetiUploader.Http
{
    /// <summary>
    /// A name/value pair. Both fields start null until assigned.
    /// </summary>
    public class InputHidden
    {
        public string Name;
        public string Value;
    }
    class ParseRatificacion
    {
        public ParseRatificacion()
        {
        }


    }
    /// <summary>
    /// A new instance reports OK with empty texts and no Action. Code alone therefore cannot tell
    /// an untouched object from a filled-in successful one.
    /// </summary>
    public class LegajoRatificacion
    {
        #region Propiedades

        public string Mensaje
        {
            get { return _Mensaje; }
            set { _Mensaje = value; }
        }

        public SelectSystem Action
        {
            get { return _Action; }
            set { _Action = value; }
        }

        public ResultadoUpload Code
        {
            get { return _Code; }
            set { _Code = value; }
        }

        public string MessageError
        {
            get { return _MessageError; }
            set { _MessageError = value; }
        }

        public string DetalleLegajo
        {
            get { return _DetalleLegajo; }
            set { _DetalleLegajo = value; }
        }

        public string Estado
        {
            get { return _Estado; }
            set { _Estado = value; }
        }

        public string TipoDepositario
        {
            get { return _TipoDepositario; }
            set { _TipoDepositario = value; }
        }

        public string CodDocumento
        {
            get { return _CodDocumento; }
            set { _CodDocumento = value; }
        }

        public string RatificaDescripcion
        {
            get { return _RatificaDescripcion; }
            set { _RatificaDescripcion = value; }
        }

        /// <summary>
        /// Searches from position 1 and treats any positive result as a match. An Estado holding
        /// "DIGI" anywhere, for example as part of a longer word, counts as ratified.
        /// </summary>
        public Boolean IsRatificada()
        {
            //FUENTE INFORMACION DIGITAL

            if (Privenex.Util.HelperString.InStr(1, _Estado, "DIGI", true) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A substring test rather than an equality test. Legajo "123" also matches a detail text
        /// containing "41234", so a short number can match a different dossier.
        /// </summary>
        public Boolean isLegajo(string legajo)
        {

            if (Privenex.Util.HelperString.InStr(1, _DetalleLegajo, legajo, true) > 0)
            {
                return true;
            }
            return false;
        }

        #endregion

        #region Atributos

        /// <summary>
        /// Starts at OK, so a failure is only reported if some code sets it explicitly.
        /// </summary>
        private ResultadoUpload _Code = ResultadoUpload.OK;
        private string _MessageError = "";
        private string _DetalleLegajo = "";
        private string _Estado = "";
        private string _TipoDepositario = "";
        private string _CodDocumento = "";
        private string _RatificaDescripcion = "";
        private string _Mensaje = "";

        /// <summary>
        /// Stays null until a caller assigns a SelectSystem, so read it only after Code confirms a
        /// successful lookup.
        /// </summary>
        private SelectSystem _Action = null;

        #endregion
    }

    /// <summary>
    /// Has the same members, defaults and tests as LegajoRatificacion, but the two are separate
    /// types. A change to one is not reflected in the other, and no conversion between them exists
    /// here.
    /// </summary>
    public class LegajoDetalle
    {
        #region Propiedades

        public string Mensaje
        {
            get { return _Mensaje; }
            set { _Mensaje = value; }
        }

        public SelectSystem Action
        {
            get { return _Action; }
            set { _Action = value; }
        }

        public ResultadoUpload Code
        {
            get { return _Code; }
            set { _Code = value; }
        }

        public string MessageError
        {
            get { return _MessageError; }
            set { _MessageError = value; }
        }

        public string DetalleLegajo
        {
            get { return _DetalleLegajo; }
            set { _DetalleLegajo = value; }
        }

        public string Estado
        {
            get { return _Estado; }
            set { _Estado = value; }
        }

        public string TipoDepositario
        {
            get { return _TipoDepositario; }
            set { _TipoDepositario = value; }
        }

        public string CodDocumento
        {
            get { return _CodDocumento; }
            set { _CodDocumento = value; }
        }

        public string RatificaDescripcion
        {
            get { return _RatificaDescripcion; }
            set { _RatificaDescripcion = value; }
        }

        public Boolean IsRatificada()
        {
            //FUENTE INFORMACION DIGITAL

            if (Privenex.Util.HelperString.InStr(1, _Estado, "DIGI", true) > 0)
            {
                return true;
            }
            return false;
        }

        public Boolean isLegajo(string legajo)
        {

            if (Privenex.Util.HelperString.InStr(1, _DetalleLegajo, legajo, true) > 0)
            {
                return true;
            }
            return false;
        }

        #endregion

        #region Atributos

        private ResultadoUpload _Code = ResultadoUpload.OK;
        private string _MessageError = "";
        private string _DetalleLegajo = "";
        private string _Estado = "";
        private string _TipoDepositario = "";
        private string _CodDocumento = "";
        private string _RatificaDescripcion = "";
        private string _Mensaje = "";

        private SelectSystem _Action = null;

        #endregion
    }

    /// <summary>
    /// Each instance builds its own form and two hidden pairs when constructed. The public fields
    /// are never null unless a caller reassigns them.
    /// </summary>
    public class SelectSystem
    {
        public HtmlForm myform = new HtmlForm();
        public InputHidden hiddenToken = new InputHidden();
        public InputHidden hiddenSign = new InputHidden();
    }
}
