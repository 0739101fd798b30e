/*
 * Holds one customer row as private fields behind get/set properties: Cuit and IDCLIENTE, contact
 * strings, condiva and condivafact codes, the eximgan and ivaareduccion values with their temp
 * copies and VENC dates, and several decimal amounts. Every setter stores its value unchanged and
 * every getter returns it unchanged; nothing is validated, formatted or derived. Decimal, int and
 * DateTime members cannot hold null, so never-set values read as 0 or DateTime.MinValue and look
 * like real data.
 */
using System;

namespace Privenex.Zaltano4.DA.Entidades.SQL
{
    public class clientes
    {
        /// <summary>
        /// Cuit and IDCLIENTE are independent strings; neither is derived from the other, and
        /// Cuit's format is never checked.
        /// </summary>
        private string _Cuit;
        private string _Nombre;
        /// <summary>
        /// Domicilio, localidad and codpost are separate strings, and no combined address is built
        /// here.
        /// </summary>
        private string _Domicilio;
        /// <summary>
        /// email is kept as given, with no format check.
        /// </summary>
        private string _email;
        /// <summary>
        /// Telefonos is one string, so several numbers share it in whatever layout the caller
        /// chooses.
        /// </summary>
        private string _Telefonos;
        /// <summary>
        /// FInitActiv is non-nullable, so an unknown date reads as DateTime.MinValue rather than
        /// null.
        /// </summary>
        private DateTime _FInitActiv;
        /// <summary>
        /// cvdi, condiva and condivafact are free-text codes, and nothing restricts them to a fixed
        /// set.
        /// </summary>
        private string _cvdi;
        private string _condiva;
        /// <summary>
        /// eximganvalor and ivaareduccionvalor are strings, not decimals, so numeric use needs
        /// parsing, and text such as "5%" would fail decimal.Parse.
        /// </summary>
        private string _eximgan;
        private string _eximganvalor;
        private string _ivaareduccion;
        private string _ivaareduccionvalor;
        private string _Contacto;
        /// <summary>
        /// These temp strings are separate fields; writing eximganvalor or ivaareduccionvalor never
        /// updates them, and writing them never updates the originals.
        /// </summary>
        private string _eximganvalortemp;
        private string _ivaareduccionvalortemp;
        private string _codpost;
        private string _condivafact;
        /// <summary>
        /// INGBRU, regalias, HONORARIO, ivaexento and ajxvinc_4102 are non-nullable decimals, so 0
        /// stands for both a real zero and a missing value.
        /// </summary>
        private decimal _INGBRU;
        private string _localidad;
        private decimal _regalias;
        /// <summary>
        /// ExcepLAPIAEC, CIB, CML and NIN are plain strings with no flags or checks attached.
        /// </summary>
        private string _ExcepLAPIAEC;
        private string _CIB;
        private string _CML;
        private string _NIN;
        private decimal _HONORARIO;
        private decimal _ivaexento;
        private decimal _ajxvinc_4102;
        /// <summary>
        /// idCITT is an int that reads 0 when never set.
        /// </summary>
        private int _idCITT;
        private string _LUGARDEPMERC;
        private string _IDCLIENTE;
        /// <summary>
        /// VENC_EXIMGAN and VENC_IVAADREDUCCION pair with eximgan and ivaareduccion by name only.
        /// Nothing here compares them with any date or clears those values.
        /// </summary>
        private DateTime _VENC_EXIMGAN;
        private DateTime _VENC_IVAADREDUCCION;
        public string Cuit
        {
            get
            {
                return _Cuit;
            }
            set
            {
                _Cuit = value;
            }
        }
        public string Nombre
        {
            get
            {
                return _Nombre;
            }
            set
            {
                _Nombre = value;
            }
        }
        public string Domicilio
        {
            get
            {
                return _Domicilio;
            }
            set
            {
                _Domicilio = value;
            }
        }
        public string email
        {
            get
            {
                return _email;
            }
            set
            {
                _email = value;
            }
        }
        public string Telefonos
        {
            get
            {
                return _Telefonos;
            }
            set
            {
                _Telefonos = value;
            }
        }
        /// <summary>
        /// The date is stored with its Kind untouched and no time-of-day trimming.
        /// </summary>
        public DateTime FInitActiv
        {
            get
            {
                return _FInitActiv;
            }
            set
            {
                _FInitActiv = value;
            }
        }
        public string cvdi
        {
            get
            {
                return _cvdi;
            }
            set
            {
                _cvdi = value;
            }
        }
        public string condiva
        {
            get
            {
                return _condiva;
            }
            set
            {
                _condiva = value;
            }
        }
        public string eximgan
        {
            get
            {
                return _eximgan;
            }
            set
            {
                _eximgan = value;
            }
        }
        public string eximganvalor
        {
            get
            {
                return _eximganvalor;
            }
            set
            {
                _eximganvalor = value;
            }
        }
        public string ivaareduccion
        {
            get
            {
                return _ivaareduccion;
            }
            set
            {
                _ivaareduccion = value;
            }
        }
        public string ivaareduccionvalor
        {
            get
            {
                return _ivaareduccionvalor;
            }
            set
            {
                _ivaareduccionvalor = value;
            }
        }
        public string Contacto
        {
            get
            {
                return _Contacto;
            }
            set
            {
                _Contacto = value;
            }
        }
        public string eximganvalortemp
        {
            get
            {
                return _eximganvalortemp;
            }
            set
            {
                _eximganvalortemp = value;
            }
        }
        public string ivaareduccionvalortemp
        {
            get
            {
                return _ivaareduccionvalortemp;
            }
            set
            {
                _ivaareduccionvalortemp = value;
            }
        }
        /// <summary>
        /// codpost is text, so leading zeros and letters are kept.
        /// </summary>
        public string codpost
        {
            get
            {
                return _codpost;
            }
            set
            {
                _codpost = value;
            }
        }
        public string condivafact
        {
            get
            {
                return _condivafact;
            }
            set
            {
                _condivafact = value;
            }
        }
        /// <summary>
        /// Returned exactly as stored, with no rounding or scale applied.
        /// </summary>
        public decimal INGBRU
        {
            get
            {
                return _INGBRU;
            }
            set
            {
                _INGBRU = value;
            }
        }
        public string localidad
        {
            get
            {
                return _localidad;
            }
            set
            {
                _localidad = value;
            }
        }
        public decimal regalias
        {
            get
            {
                return _regalias;
            }
            set
            {
                _regalias = value;
            }
        }
        public string ExcepLAPIAEC
        {
            get
            {
                return _ExcepLAPIAEC;
            }
            set
            {
                _ExcepLAPIAEC = value;
            }
        }
        public string CIB
        {
            get
            {
                return _CIB;
            }
            set
            {
                _CIB = value;
            }
        }
        public string CML
        {
            get
            {
                return _CML;
            }
            set
            {
                _CML = value;
            }
        }
        public string NIN
        {
            get
            {
                return _NIN;
            }
            set
            {
                _NIN = value;
            }
        }
        public decimal HONORARIO
        {
            get
            {
                return _HONORARIO;
            }
            set
            {
                _HONORARIO = value;
            }
        }
        public decimal ivaexento
        {
            get
            {
                return _ivaexento;
            }
            set
            {
                _ivaexento = value;
            }
        }
        public decimal ajxvinc_4102
        {
            get
            {
                return _ajxvinc_4102;
            }
            set
            {
                _ajxvinc_4102 = value;
            }
        }
        public int idCITT
        {
            get
            {
                return _idCITT;
            }
            set
            {
                _idCITT = value;
            }
        }
        public string LUGARDEPMERC
        {
            get
            {
                return _LUGARDEPMERC;
            }
            set
            {
                _LUGARDEPMERC = value;
            }
        }
        /// <summary>
        /// A string id, so "10" sorts before "9" in textual comparisons.
        /// </summary>
        public string IDCLIENTE
        {
            get
            {
                return _IDCLIENTE;
            }
            set
            {
                _IDCLIENTE = value;
            }
        }
        /// <summary>
        /// The setter keeps the DateTime as given, including its Kind; a never-set value reads as
        /// DateTime.MinValue.
        /// </summary>
        public DateTime VENC_EXIMGAN
        {
            get
            {
                return _VENC_EXIMGAN;
            }
            set
            {
                _VENC_EXIMGAN = value;
            }
        }
        public DateTime VENC_IVAADREDUCCION
        {
            get
            {
                return _VENC_IVAADREDUCCION;
            }
            set
            {
                _VENC_IVAADREDUCCION = value;
            }
        }

    }
}
