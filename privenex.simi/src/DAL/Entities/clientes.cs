using System;

namespace privenex.simi.DAL.Entities
{
    /// <summary>
    /// No constructor and no checks: strings start null, numbers start at 0, and FInitActiv starts
    /// at DateTime.Now. If the object is filled by SqlManager.EjecutarQuery&lt;T&gt;, every
    /// property name below must exist as a result column.
    /// </summary>
    public class clientes
    {
        /// <summary>
        /// Kept as text, so separators and leading zeros stay as entered, and any comparison with
        /// the CUIT_* strings in CARATULA_CARATULA is a plain string comparison.
        /// </summary>
        private string _Cuit;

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

        private string _Nombre;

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

        /// <summary>
        /// Domicilio, localidad and codpost are separate strings; no combined value is composed
        /// from them here.
        /// </summary>
        private string _Domicilio;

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

        /// <summary>
        /// Stored with no format check; any string is accepted, including one without an @.
        /// </summary>
        private string _email;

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



        /// <summary>
        /// Telefonos and CodigoTelefono are separate; nothing here joins or splits them.
        /// </summary>
        private string _Telefonos;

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
        /// Initialised per instance at construction, in local time, so an unset or DBNull value
        /// reads as the creation moment rather than as absent; DateTime is not nullable here.
        /// </summary>
        private DateTime _FInitActiv = DateTime.Now;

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

        private string _cvdi;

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

        private string _condiva;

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


        private string _eximgan;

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

        /// <summary>
        /// eximganvalor and ivaareduccionvalor hold their values as text, so arithmetic needs
        /// parsing first; eximgan and ivaareduccion beside them are strings too, not bools.
        /// </summary>
        private string _eximganvalor;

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

        private string _ivaareduccion;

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

        private string _ivaareduccionvalor;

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


        private string _Contacto;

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


        /// <summary>
        /// The *temp fields are independent: no setter moves a value between eximganvalortemp and
        /// eximganvalor, or between the two ivaareduccion fields.
        /// </summary>
        private string _eximganvalortemp;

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

        private string _ivaareduccionvalortemp;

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

        private string _codpost;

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

        /// <summary>
        /// condivafact is separate from condiva; setting one leaves the other as it was.
        /// </summary>
        private string _condivafact;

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
        /// INGBRU is a double, which stores binary fractions, so 0.1 + 0.2 gives
        /// 0.30000000000000004. Read through reflection, it needs a SQL float column, because a
        /// decimal column makes PropertyInfo.SetValue throw ArgumentException.
        /// </summary>
        private double _INGBRU;

        public double INGBRU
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

        private string _localidad;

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

        /// <summary>
        /// regalias, HONORARIO, ivaexento and ajxvinc_4102 share INGBRU's double type and the same
        /// column rule.
        /// </summary>
        private double _regalias;

        public double regalias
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

        private string _ExcepLAPIAEC;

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

        private string _CodigoTelefono;

        public string CodigoTelefono
        {
            get
            {
                return _CodigoTelefono;
            }
            set
            {
                _CodigoTelefono = value;
            }
        }

        /// <summary>
        /// CIB, CML and NIN are plain strings with no checks.
        /// </summary>
        private string _CIB;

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

        private string _CML;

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

        private string _NIN;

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

        private double _HONORARIO;

        public double HONORARIO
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

        private double _ivaexento;

        public double ivaexento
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

        private double _ajxvinc_4102;

        public double ajxvinc_4102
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

        /// <summary>
        /// An int that defaults to 0, so 0 means both unset and DBNull.
        /// </summary>
        private int _idCITT;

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

        private string _LUGARDEPMERC;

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

    }
}
