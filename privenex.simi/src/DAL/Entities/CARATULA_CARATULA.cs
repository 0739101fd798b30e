using System;
using System.ComponentModel;

namespace privenex.simi.DAL.Entities
{
    /// <summary>
    /// Has no explicit constructor and doesn't implement INotifyPropertyChanged, so a control bound
    /// to an instance shows a changed value only when it reads the property again. Each field
    /// starts at its type's default (null, 0 or a null date), except the non-nullable DateTime
    /// fields, which start at DateTime.Now.
    /// </summary>
    public class CARATULA_CARATULA
    {
        /// <summary>
        /// String fields start null, and every setter stores what it receives, null and empty
        /// included, with no trimming, length check or format check, so any cleaning of input has
        /// to happen before the value is set.
        /// </summary>
        private string _DESPACHO;

        /// <summary>
        /// The caption comes only from DisplayName: renaming the property leaves the caption as it
        /// is, but it changes the column name that SqlManager.EjecutarQuery&lt;T&gt; looks for.
        /// </summary>
        [DisplayName("Despacho")]
        public string DESPACHO
        {
            get
            {
                return _DESPACHO;
            }
            set
            {
                _DESPACHO = value;
            }
        }


        private string _DESTINACION;

        [DisplayName("Destinación")]
        public string DESTINACION
        {
            get
            {
                return _DESTINACION;
            }
            set
            {
                _DESTINACION = value;
            }
        }
        private string _DECLARACION_SUMARIA;

        [DisplayName("Declaración Sumaria")]
        public string DECLARACION_SUMARIA
        {
            get
            {
                return _DECLARACION_SUMARIA;
            }
            set
            {
                _DECLARACION_SUMARIA = value;
            }
        }


        private string _DOC_TRANSPORTE;

        [DisplayName("Doc. transporte")]
        public string DOC_TRANSPORTE
        {
            get
            {
                return _DOC_TRANSPORTE;
            }
            set
            {
                _DOC_TRANSPORTE = value;
            }
        }


        /// <summary>
        /// Codes are held as text, so a value such as "001" keeps its leading zeros; turning it
        /// into a number would give 1, which no longer equals the stored text.
        /// </summary>
        private string _COD_ADUANA;

        [DisplayName("Cod. aduana")]
        public string COD_ADUANA
        {
            get
            {
                return _COD_ADUANA;
            }
            set
            {
                _COD_ADUANA = value;
            }
        }

        /// <summary>
        /// Kept as text with no format validation: hyphens or spaces stay exactly as supplied, so
        /// "20-1" and "201" are different strings to any equality check.
        /// </summary>
        private string _CUIT_DESPACHANTE;

        [DisplayName("Cuit Despachante")]
        public string CUIT_DESPACHANTE
        {
            get
            {
                return _CUIT_DESPACHANTE;
            }
            set
            {
                _CUIT_DESPACHANTE = value;
            }
        }


        /// <summary>
        /// Status is held as free text and any string is accepted. ID_ESTADO_DESPACHO and
        /// ID_ESTADO_DJAI hold numbers, and Estado is another separate string, so none of the four
        /// is kept in step with the others.
        /// </summary>
        private string _ESTADO_DECLARACION;

        [DisplayName("Estado declaración")]
        public string ESTADO_DECLARACION
        {
            get
            {
                return _ESTADO_DECLARACION;
            }
            set
            {
                _ESTADO_DECLARACION = value;
            }
        }


        /// <summary>
        /// Accepts any string, not just a fixed pair of values; code that branches on it has to
        /// handle null, which is the value until something sets it.
        /// </summary>
        private string _TIPO_IMPO_EXPO;

        [DisplayName("Impo/Expo")]
        public string TIPO_IMPO_EXPO
        {
            get
            {
                return _TIPO_IMPO_EXPO;
            }
            set
            {
                _TIPO_IMPO_EXPO = value;
            }

        }


        private string _PUERTO_COMPANIA_AEREA;

        [Browsable(false)]
        public string PUERTO_COMPANIA_AEREA
        {
            get
            {
                return _PUERTO_COMPANIA_AEREA;
            }
            set
            {
                _PUERTO_COMPANIA_AEREA = value;
            }
        }


        /// <summary>
        /// NRO_GUIA and NRO_REG_MANIFIESTO are strings, so numbers with leading zeros or mixed
        /// letters survive unchanged.
        /// </summary>
        private string _NRO_GUIA;

        [DisplayName("Nro. guía")]
        public string NRO_GUIA
        {
            get
            {
                return _NRO_GUIA;
            }
            set
            {
                _NRO_GUIA = value;
            }
        }


        private string _NRO_REG_MANIFIESTO;

        [DisplayName("Nro Reg. Manifiesto")]
        public string NRO_REG_MANIFIESTO
        {
            get
            {
                return _NRO_REG_MANIFIESTO;
            }
            set
            {
                _NRO_REG_MANIFIESTO = value;
            }
        }


        private string _COMPRADOR_VENDEDOR;

        [DisplayName("Comprador/Vendedor")]
        public string COMPRADOR_VENDEDOR
        {
            get
            {
                return _COMPRADOR_VENDEDOR;
            }
            set
            {
                _COMPRADOR_VENDEDOR = value;
            }
        }


        private string _CUIT_IMPO_EXPO;

        [DisplayName("Cuit Impo/Expo")]
        public string CUIT_IMPO_EXPO
        {
            get
            {
                return _CUIT_IMPO_EXPO;
            }
            set
            {
                _CUIT_IMPO_EXPO = value;
            }
        }


        private string _NOMBRE_IMPO_EXPO;

        [DisplayName("Nombre Impo/Expo")]
        public string NOMBRE_IMPO_EXPO
        {
            get
            {
                return _NOMBRE_IMPO_EXPO;
            }
            set
            {
                _NOMBRE_IMPO_EXPO = value;
            }
        }

        /// <summary>
        /// Each DIVISA_* field is independent of the MONTO_* amount beside it. Setting MONTO_SEGURO
        /// does not set DIVISA_SEGURO, which stays null until it is assigned on its own.
        /// </summary>
        private string _DIVISA_SEGURO;

        [DisplayName("Divisa seguro")]
        public string DIVISA_SEGURO
        {
            get
            {
                return _DIVISA_SEGURO;
            }
            set
            {
                _DIVISA_SEGURO = value;
            }
        }


        private string _DIVISA_FLETE;

        [DisplayName("Divisa Flete")]
        public string DIVISA_FLETE
        {
            get
            {
                return _DIVISA_FLETE;
            }
            set
            {
                _DIVISA_FLETE = value;
            }
        }


        private string _DIVISA_FOB;

        [DisplayName("Divisa FOB")]
        public string DIVISA_FOB
        {
            get
            {
                return _DIVISA_FOB;
            }
            set
            {
                _DIVISA_FOB = value;
            }
        }


        /// <summary>
        /// Weights and amounts use decimal, which keeps base-10 fractions exact, so 0.1 + 0.2 is
        /// exactly 0.3 here, where double gives 0.30000000000000004. When filled by reflection the
        /// reader must return a decimal (a SQL decimal, numeric or money column), because
        /// PropertyInfo.SetValue does not convert a double or an int.
        /// </summary>
        private decimal _PESO_BRUTO_BULTOS;

        [DisplayName("Peso Bruto Bultos")]
        public decimal PESO_BRUTO_BULTOS
        {
            get
            {
                return _PESO_BRUTO_BULTOS;
            }
            set
            {
                _PESO_BRUTO_BULTOS = value;
            }
        }


        /// <summary>
        /// A count held as decimal accepts fractions: 2.5 is stored as 2.5, so code that needs a
        /// whole number must round or truncate it itself.
        /// </summary>
        private decimal _CANTIDAD_BULTOS;

        [DisplayName("Cantidad Bultos")]
        public decimal CANTIDAD_BULTOS
        {
            get
            {
                return _CANTIDAD_BULTOS;
            }
            set
            {
                _CANTIDAD_BULTOS = value;
            }
        }


        private decimal _MONTO_SEGURO;

        [DisplayName("Monto Seguro")]
        public decimal MONTO_SEGURO
        {
            get
            {
                return _MONTO_SEGURO;
            }
            set
            {
                _MONTO_SEGURO = value;
            }
        }


        private decimal _MONTO_FLETE;

        [DisplayName("Monto Flete")]
        public decimal MONTO_FLETE
        {
            get
            {
                return _MONTO_FLETE;
            }
            set
            {
                _MONTO_FLETE = value;
            }
        }


        private decimal _MONTO_FOB;

        [DisplayName("Monto FOB")]
        public decimal MONTO_FOB
        {
            get
            {
                return _MONTO_FOB;
            }
            set
            {
                _MONTO_FOB = value;
            }
        }


        /// <summary>
        /// Stored, not derived: it is not recomputed from MONTO_FOB, MONTO_FLETE or MONTO_SEGURO,
        /// so changing any of those leaves this value as it was.
        /// </summary>
        private decimal _BASE_IMPONIBLE;

        [DisplayName("Base Imponible")]
        public decimal BASE_IMPONIBLE
        {
            get
            {
                return _BASE_IMPONIBLE;
            }
            set
            {
                _BASE_IMPONIBLE = value;
            }
        }

        private string _CUIT_TRANSPORTISTA;

        [DisplayName("CUIT Transportista")]
        public string CUIT_TRANSPORTISTA
        {
            get
            {
                return _CUIT_TRANSPORTISTA;
            }
            set
            {
                _CUIT_TRANSPORTISTA = value;
            }
        }


        /// <summary>
        /// Separate from MedioTransporteAsignado further down; setting one never updates the other.
        /// </summary>
        private string _MEDIO_TRANSPORTE;

        [DisplayName("Medio Transporte")]
        public string MEDIO_TRANSPORTE
        {
            get
            {
                return _MEDIO_TRANSPORTE;
            }
            set
            {
                _MEDIO_TRANSPORTE = value;
            }
        }

        private string _MARCA_BULTOS;

        [DisplayName("Marca Bultos")]
        public string MARCA_BULTOS
        {
            get
            {
                return _MARCA_BULTOS;
            }
            set
            {
                _MARCA_BULTOS = value;
            }
        }


        /// <summary>
        /// Country values here and in PAIS_DESTINO are free strings; no list of allowed values is
        /// checked.
        /// </summary>
        private string _PAIS_MEDIO_TRANSPORTE;

        [DisplayName("Pais Medio Transporte")]
        public string PAIS_MEDIO_TRANSPORTE
        {
            get
            {
                return _PAIS_MEDIO_TRANSPORTE;
            }
            set
            {
                _PAIS_MEDIO_TRANSPORTE = value;
            }
        }


        private string _MATRICULA_MEDIO_TRANSPORTE;

        [DisplayName("Matricula Medio Transporte")]
        public string MATRICULA_MEDIO_TRANSPORTE
        {
            get
            {
                return _MATRICULA_MEDIO_TRANSPORTE;
            }
            set
            {
                _MATRICULA_MEDIO_TRANSPORTE = value;
            }
        }


        private string _CONDICION_VENTA;

        [DisplayName("Condición venta")]
        public string CONDICION_VENTA
        {
            get
            {
                return _CONDICION_VENTA;
            }
            set
            {
                _CONDICION_VENTA = value;
            }
        }


        private string _CODIGO_DEPOSITO;

        [DisplayName("Código Deposito")]
        public string CODIGO_DEPOSITO
        {
            get
            {
                return _CODIGO_DEPOSITO;
            }
            set
            {
                _CODIGO_DEPOSITO = value;
            }
        }


        /// <summary>
        /// Nullable, so an absent value stays null rather than becoming a placeholder date; when
        /// SqlManager.EjecutarQuery&lt;T&gt; meets DBNull it skips the setter and this null
        /// survives. The non-nullable DateTime fields further down behave differently because they
        /// start at DateTime.Now.
        /// </summary>
        private DateTime? _FECHA_OFICIALIZACION;

        [DisplayName("Fecha Oficialización")]
        public DateTime? FECHA_OFICIALIZACION
        {
            get
            {
                return _FECHA_OFICIALIZACION;
            }
            set
            {
                _FECHA_OFICIALIZACION = value;
            }
        }


        /// <summary>
        /// Unlike FECHA_OFICIALIZACION, this is text and nothing parses it, so ordering compares
        /// characters: "10/01" sorts before "9/01" because '1' precedes '9'.
        /// </summary>
        private string _FECHA_LLEGADA_TRANSPORTE;

        [DisplayName("Fecha Llegada Transporte")]
        public string FECHA_LLEGADA_TRANSPORTE
        {
            get
            {
                return _FECHA_LLEGADA_TRANSPORTE;
            }
            set
            {
                _FECHA_LLEGADA_TRANSPORTE = value;
            }
        }


        /// <summary>
        /// A string rather than a bool, so any text is accepted; a check on it must compare strings
        /// and treat null as a separate case.
        /// </summary>
        private string _INSCRIPTO_EN_IVA;

        [DisplayName("Inscripto en IVA")]
        public string INSCRIPTO_EN_IVA
        {
            get
            {
                return _INSCRIPTO_EN_IVA;
            }
            set
            {
                _INSCRIPTO_EN_IVA = value;
            }
        }


        /// <summary>
        /// No amount in this class is multiplied by this value, so any conversion that uses it
        /// happens elsewhere; its default of 0 would zero such a product.
        /// </summary>
        private decimal _COTIZACION_PAGOS;

        [DisplayName("Cotización Pagos")]
        public decimal COTIZACION_PAGOS
        {
            get
            {
                return _COTIZACION_PAGOS;
            }
            set
            {
                _COTIZACION_PAGOS = value;
            }
        }


        /// <summary>
        /// Independent of PESO_BRUTO_BULTOS; nothing compares one with the other or copies one into
        /// the other.
        /// </summary>
        private decimal _PESO_GUIA;

        [DisplayName("Peso guía")]
        public decimal PESO_GUIA
        {
            get
            {
                return _PESO_GUIA;
            }
            set
            {
                _PESO_GUIA = value;
            }
        }


        /// <summary>
        /// The caption "Nro. de Carpeta" does not echo the property name, so a grid column with
        /// that label is IDENTIFICADOR_PROPIO when you trace it through code or queries.
        /// </summary>
        private string _IDENTIFICADOR_PROPIO;

        [DisplayName("Nro. de Carpeta")]
        public string IDENTIFICADOR_PROPIO
        {
            get
            {
                return _IDENTIFICADOR_PROPIO;
            }
            set
            {
                _IDENTIFICADOR_PROPIO = value;
            }
        }
        private string _DEP_ALMACENAMIENTO;

        [Browsable(false)]
        public string DEP_ALMACENAMIENTO
        {
            get
            {
                return _DEP_ALMACENAMIENTO;
            }
            set
            {
                _DEP_ALMACENAMIENTO = value;
            }
        }


        private string _ADUANA_DESTINO;

        [Browsable(false)]
        public string ADUANA_DESTINO
        {
            get
            {
                return _ADUANA_DESTINO;
            }
            set
            {
                _ADUANA_DESTINO = value;
            }
        }


        private string _PAIS_DESTINO;

        [DisplayName("País Destino")]
        public string PAIS_DESTINO
        {
            get
            {
                return _PAIS_DESTINO;
            }
            set
            {
                _PAIS_DESTINO = value;
            }
        }

        /// <summary>
        /// Another date-like value kept as a string, with the same character-by-character ordering
        /// as FECHA_LLEGADA_TRANSPORTE.
        /// </summary>
        private string _FECHA_VTO_EMBARQUE;

        [DisplayName("Fecha Vto Embarque")]
        public string FECHA_VTO_EMBARQUE
        {
            get
            {
                return _FECHA_VTO_EMBARQUE;
            }
            set
            {
                _FECHA_VTO_EMBARQUE = value;
            }
        }
        private string _MOTIVO_SUSPENSIVA;

        [Browsable(false)]

        public string MOTIVO_SUSPENSIVA
        {
            get
            {
                return _MOTIVO_SUSPENSIVA;
            }
            set
            {
                _MOTIVO_SUSPENSIVA = value;
            }
        }

        private string _AUTO_DEST_SUSPENSIVA;

        [Browsable(false)]

        public string AUTO_DEST_SUSPENSIVA
        {
            get
            {
                return _AUTO_DEST_SUSPENSIVA;
            }
            set
            {
                _AUTO_DEST_SUSPENSIVA = value;
            }
        }

        /// <summary>
        /// PLAZO_SUSPENSIVA is text, so any arithmetic on it needs parsing first. Like
        /// MOTIVO_SUSPENSIVA and AUTO_DEST_SUSPENSIVA, it is hidden from bound views.
        /// </summary>
        private string _PLAZO_SUSPENSIVA;

        [Browsable(false)]
        public string PLAZO_SUSPENSIVA
        {
            get
            {
                return _PLAZO_SUSPENSIVA;
            }
            set
            {
                _PLAZO_SUSPENSIVA = value;
            }
        }

        /// <summary>
        /// LoadComplete, LoadComplete_Caratula and LoadComplete_Item are three separate strings,
        /// not bools. The class never derives one from the others, so callers must set each one
        /// themselves.
        /// </summary>
        private string _LoadComplete;

        [Browsable(false)]
        public string LoadComplete
        {
            get
            {
                return _LoadComplete;
            }
            set
            {
                _LoadComplete = value;
            }
        }

        /// <summary>
        /// The xml_* strings are stored unparsed. xml_FechaLib in particular is text, whereas
        /// xml_Procesado, xml_Enviado and the other xml_* timestamps below are DateTime.
        /// </summary>
        private string _xml_ProcessRC;

        [Browsable(false)]
        public string xml_ProcessRC
        {
            get
            {
                return _xml_ProcessRC;
            }
            set
            {
                _xml_ProcessRC = value;
            }
        }

        private string _xml_FechaLib;

        [Browsable(false)]
        public string xml_FechaLib
        {
            get
            {
                return _xml_FechaLib;
            }
            set
            {
                _xml_FechaLib = value;
            }
        }

        private string _xml_Canal;

        [Browsable(false)]
        public string xml_Canal
        {
            get
            {
                return _xml_Canal;
            }
            set
            {
                _xml_Canal = value;
            }
        }

        /// <summary>
        /// The initializer runs once per instance at construction, in local time, so a new object
        /// reports its creation moment rather than DateTime.MinValue. If
        /// SqlManager.EjecutarQuery&lt;T&gt; reads DBNull for this column, it skips the setter and
        /// that creation moment remains. The same holds for every DateTime field below that is
        /// initialised with DateTime.Now.
        /// </summary>
        private DateTime _xml_Procesado = DateTime.Now;

        [Browsable(false)]
        public DateTime xml_Procesado
        {
            get
            {
                return _xml_Procesado;
            }
            set
            {
                _xml_Procesado = value;
            }
        }

        private DateTime _xml_Enviado = DateTime.Now;

        [Browsable(false)]
        public DateTime xml_Enviado
        {
            get
            {
                return _xml_Enviado;
            }
            set
            {
                _xml_Enviado = value;
            }
        }

        private string _LoadComplete_Caratula;

        [Browsable(false)]
        public string LoadComplete_Caratula
        {
            get
            {
                return _LoadComplete_Caratula;
            }
            set
            {
                _LoadComplete_Caratula = value;
            }
        }

        private string _LoadComplete_Item;

        [Browsable(false)]
        public string LoadComplete_Item
        {
            get
            {
                return _LoadComplete_Item;
            }
            set
            {
                _LoadComplete_Item = value;
            }
        }

        /// <summary>
        /// One string; the class neither builds it nor splits it.
        /// </summary>
        private string _HostNameUserName;

        [Browsable(false)]
        public string HostNameUserName
        {
            get
            {
                return _HostNameUserName;
            }
            set
            {
                _HostNameUserName = value;
            }
        }

        /// <summary>
        /// Stored as given; the class opens, checks or creates nothing from it.
        /// </summary>
        private string _UbicacionPDF;

        [Browsable(false)]
        public string UbicacionPDF
        {
            get
            {
                return _UbicacionPDF;
            }
            set
            {
                _UbicacionPDF = value;
            }
        }


        /// <summary>
        /// An int, so it holds 0 when unset and cannot represent an absent value; a DBNull column
        /// leaves that 0 in place.
        /// </summary>
        private int _NRO_LINEA;

        [Browsable(false)]
        public int NRO_LINEA
        {
            get
            {
                return _NRO_LINEA;
            }
            set
            {
                _NRO_LINEA = value;
            }
        }

        private string _CODIGO;

        [Browsable(false)]
        public string CODIGO
        {
            get
            {
                return _CODIGO;
            }
            set
            {
                _CODIGO = value;
            }
        }


        private string _SUFIJO_DATO_COMP;

        [Browsable(false)]
        public string SUFIJO_DATO_COMP
        {
            get
            {
                return _SUFIJO_DATO_COMP;
            }
            set
            {
                _SUFIJO_DATO_COMP = value;
            }
        }


        private string _VALOR;

        [Browsable(false)]
        public string VALOR
        {
            get
            {
                return _VALOR;
            }
            set
            {
                _VALOR = value;
            }
        }


        private string _CODIGO_CONCEPTO;

        [Browsable(false)]
        public string CODIGO_CONCEPTO
        {
            get
            {
                return _CODIGO_CONCEPTO;
            }
            set
            {
                _CODIGO_CONCEPTO = value;
            }
        }


        private string _TIPO_OBLIGACION;

        [Browsable(false)]
        public string TIPO_OBLIGACION
        {
            get
            {
                return _TIPO_OBLIGACION;
            }
            set
            {
                _TIPO_OBLIGACION = value;
            }
        }


        private string _MOTIVO_GARANTIA;

        [Browsable(false)]
        public string MOTIVO_GARANTIA
        {
            get
            {
                return _MOTIVO_GARANTIA;
            }
            set
            {
                _MOTIVO_GARANTIA = value;
            }
        }


        private decimal _MONTO_CONCEPTO;

        [DisplayName("Monto Concepto")]
        public decimal MONTO_CONCEPTO
        {
            get
            {
                return _MONTO_CONCEPTO;
            }
            set
            {
                _MONTO_CONCEPTO = value;
            }
        }


        /// <summary>
        /// Nothing in the class multiplies any amount by COEFICIENTE; it defaults to 0 until set.
        /// </summary>
        private decimal _COEFICIENTE;

        [Browsable(false)]
        public decimal COEFICIENTE
        {
            get
            {
                return _COEFICIENTE;
            }
            set
            {
                _COEFICIENTE = value;
            }
        }


        /// <summary>
        /// A short holds -32768 to 32767, and PropertyInfo.SetValue needs an Int16 from the reader,
        /// such as a SQL smallint column; an int or bit column makes the assignment throw
        /// ArgumentException.
        /// </summary>
        private short _DESPACHO_FACTURADO;

        [DisplayName("Despacho Facturado")]
        public short DESPACHO_FACTURADO
        {
            get
            {
                return _DESPACHO_FACTURADO;
            }
            set
            {
                _DESPACHO_FACTURADO = value;
            }
        }


        /// <summary>
        /// Unlike the int ID_ESTADO_DESPACHO, this identifier is decimal, so a reflection-based
        /// read needs a decimal or numeric column; an int column makes SetValue throw
        /// ArgumentException.
        /// </summary>
        private decimal _ID_ESTADO_DJAI;

        [Browsable(false)]
        public decimal ID_ESTADO_DJAI
        {
            get
            {
                return _ID_ESTADO_DJAI;
            }
            set
            {
                _ID_ESTADO_DJAI = value;
            }
        }


        /// <summary>
        /// Held as text even though its caption names a quantity, so summing it or comparing it
        /// numerically needs parsing, and "10" sorts before "9".
        /// </summary>
        private string _CANTIDAD_DERECHO_ESPECIFICO;

        [DisplayName("Cantidad Derecho Especifico")]
        public string CANTIDAD_DERECHO_ESPECIFICO
        {
            get
            {
                return _CANTIDAD_DERECHO_ESPECIFICO;
            }
            set
            {
                _CANTIDAD_DERECHO_ESPECIFICO = value;
            }
        }


        private string _SUFIJOS_DE_VALOR;

        [DisplayName("Sufijos de Valor")]
        public string SUFIJOS_DE_VALOR
        {
            get
            {
                return _SUFIJOS_DE_VALOR;
            }
            set
            {
                _SUFIJOS_DE_VALOR = value;
            }
        }


        private string _INDICADOR_PROPIO;

        [DisplayName("Indicador propio")]
        public string INDICADOR_PROPIO
        {
            get
            {
                return _INDICADOR_PROPIO;
            }
            set
            {
                _INDICADOR_PROPIO = value;
            }
        }


        /// <summary>
        /// Free text with no length limit in the class; line breaks and any other characters are
        /// kept.
        /// </summary>
        private string _OBSERVACIONES;

        [DisplayName("Observaciones")]
        public string OBSERVACIONES
        {
            get
            {
                return _OBSERVACIONES;
            }
            set
            {
                _OBSERVACIONES = value;
            }
        }


        /// <summary>
        /// Fecha_Prorroga and Fecha_Vto_DJAI are nullable and independent; nothing here checks that
        /// one falls before the other.
        /// </summary>
        private DateTime? _Fecha_Prorroga;

        [DisplayName("Fecha Prorroga")]
        public DateTime? Fecha_Prorroga
        {
            get
            {
                return _Fecha_Prorroga;
            }
            set
            {
                _Fecha_Prorroga = value;
            }
        }


        private DateTime? _Fecha_Vto_DJAI;

        [DisplayName("Fecha Vto DJAI")]
        public DateTime? Fecha_Vto_DJAI
        {
            get
            {
                return _Fecha_Vto_DJAI;
            }
            set
            {
                _Fecha_Vto_DJAI = value;
            }
        }


        /// <summary>
        /// ID_ESTADO_DESPACHO and ID_RESPONSABLE are non-nullable ints, so 0 stands for both unset
        /// and DBNull, and this object cannot tell those two cases apart.
        /// </summary>
        private int _ID_ESTADO_DESPACHO;

        [Browsable(false)]
        public int ID_ESTADO_DESPACHO
        {
            get
            {
                return _ID_ESTADO_DESPACHO;
            }
            set
            {
                _ID_ESTADO_DESPACHO = value;
            }
        }


        private int _ID_RESPONSABLE;

        [Browsable(false)]
        public int ID_RESPONSABLE
        {
            get
            {
                return _ID_RESPONSABLE;
            }
            set
            {
                _ID_RESPONSABLE = value;
            }
        }


        private string _Cop_Notas;

        [Browsable(false)]
        public string Cop_Notas
        {
            get
            {
                return _Cop_Notas;
            }
            set
            {
                _Cop_Notas = value;
            }
        }


        /// <summary>
        /// This field is held apart from MEDIO_TRANSPORTE, NotasAsignadas apart from Cop_Notas, and
        /// FechaArrivoAsignada apart from every other date; no setter copies between them.
        /// </summary>
        private string _MedioTransporteAsignado;

        [Browsable(false)]
        public string MedioTransporteAsignado
        {
            get
            {
                return _MedioTransporteAsignado;
            }
            set
            {
                _MedioTransporteAsignado = value;
            }
        }


        /// <summary>
        /// Nullable, so it stays null until set, unlike FechaReady next to it, which starts at
        /// construction time.
        /// </summary>
        private DateTime? _FechaArrivoAsignada;

        [Browsable(false)]
        public DateTime? FechaArrivoAsignada
        {
            get
            {
                return _FechaArrivoAsignada;
            }
            set
            {
                _FechaArrivoAsignada = value;
            }
        }


        private string _NotasAsignadas;

        [Browsable(false)]
        public string NotasAsignadas
        {
            get
            {
                return _NotasAsignadas;
            }
            set
            {
                _NotasAsignadas = value;
            }
        }


        private DateTime _FechaReady = DateTime.Now;

        [Browsable(false)]
        public DateTime FechaReady
        {
            get
            {
                return _FechaReady;
            }
            set
            {
                _FechaReady = value;
            }
        }


        private string _Xml_B2SFile;

        [Browsable(false)]
        public string Xml_B2SFile
        {
            get
            {
                return _Xml_B2SFile;
            }
            set
            {
                _Xml_B2SFile = value;
            }
        }


        /// <summary>
        /// Like xml_Procesado, these start at DateTime.Now, so on a fresh object xml_FechaCumplido
        /// and xml_FechaPago both equal its creation time. They may differ by a few ticks, because
        /// DateTime.Now is read once per field in declaration order.
        /// </summary>
        private DateTime _xml_FechaCumplido = DateTime.Now;

        [Browsable(false)]
        public DateTime xml_FechaCumplido
        {
            get
            {
                return _xml_FechaCumplido;
            }
            set
            {
                _xml_FechaCumplido = value;
            }
        }


        private DateTime _xml_FechaPago = DateTime.Now;

        [Browsable(false)]
        public DateTime xml_FechaPago
        {
            get
            {
                return _xml_FechaPago;
            }
            set
            {
                _xml_FechaPago = value;
            }
        }

        private string _xml_Status;

        [Browsable(false)]
        public string xml_Status
        {
            get
            {
                return _xml_Status;
            }
            set
            {
                _xml_Status = value;
            }
        }

        /// <summary>
        /// FlagSeguimiento is a decimal, not a bool, and its setter does not touch
        /// FechaFlagSeguimiento; code that changes the flag must set that date itself, or the date
        /// keeps its construction time.
        /// </summary>
        private decimal _FlagSeguimiento;

        [Browsable(false)]
        public decimal FlagSeguimiento
        {
            get
            {
                return _FlagSeguimiento;
            }
            set
            {
                _FlagSeguimiento = value;
            }
        }


        private DateTime _FechaFlagSeguimiento = DateTime.Now;

        [Browsable(false)]
        public DateTime FechaFlagSeguimiento
        {
            get
            {
                return _FechaFlagSeguimiento;
            }
            set
            {
                _FechaFlagSeguimiento = value;
            }
        }


        /// <summary>
        /// Setting any other property leaves FechaDatosActualizado and FechaMovEstado untouched;
        /// they change only when assigned directly.
        /// </summary>
        private DateTime _FechaDatosActualizado = DateTime.Now;

        [Browsable(false)]
        public DateTime FechaDatosActualizado
        {
            get
            {
                return _FechaDatosActualizado;
            }
            set
            {
                _FechaDatosActualizado = value;
            }
        }


        private DateTime _FechaMovEstado = DateTime.Now;

        [Browsable(false)]
        public DateTime FechaMovEstado
        {
            get
            {
                return _FechaMovEstado;
            }
            set
            {
                _FechaMovEstado = value;
            }
        }


        /// <summary>
        /// FechaCarga also starts at construction time, so an object built now and filled later
        /// reports when it was created, not when its values arrived.
        /// </summary>
        private DateTime _FechaCarga = DateTime.Now;

        [Browsable(false)]
        public DateTime FechaCarga
        {
            get
            {
                return _FechaCarga;
            }
            set
            {
                _FechaCarga = value;
            }
        }


        private string _Estado;

        [Browsable(false)]
        public string Estado
        {
            get
            {
                return _Estado;
            }
            set
            {
                _Estado = value;
            }
        }


        /// <summary>
        /// Holds only the identifier text; no clientes instance is referenced or loaded from this
        /// class.
        /// </summary>
        private string _IDENTIFICADOR_CLIENTE;

        [Browsable(false)]
        public string IDENTIFICADOR_CLIENTE
        {
            get
            {
                return _IDENTIFICADOR_CLIENTE;
            }
            set
            {
                _IDENTIFICADOR_CLIENTE = value;
            }
        }



    }
}
