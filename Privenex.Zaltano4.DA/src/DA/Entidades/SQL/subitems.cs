/*
 * Holds one subitems row as private fields behind get/set properties: the int id and string id2,
 * its interno, NROITEM and NROSUBITEM, the article fields also found in catarticulos, KGNETO and
 * KGBRUTO, FOB, SBTREI, the two adjustments, an invoice number and certorig strings. Every setter
 * stores its value unchanged, and nothing is validated or derived. id, interno and NROITEM have
 * the same names as the columns the ArmadoItemsDA navigation queries filter and sort on. Several
 * members share names with catarticulos but not types: insumostemp, insumosacons and valorderesp
 * are decimals here.
 */
namespace Privenex.Zaltano4.DA.Entidades.SQL
{
    public class subitems
    {
        /// <summary>
        /// Navigation steps to the nearest smaller or larger id, so item order is id order, not
        /// NROITEM order. Gaps such as 5, 8 and 12 are simply skipped over.
        /// </summary>
        private int _id;
        /// <summary>
        /// id2 is a separate string with no tie to id in this class.
        /// </summary>
        private string _id2;
        /// <summary>
        /// Navigation only moves between rows that share the same interno value.
        /// </summary>
        private string _interno;
        private string _IdCatalogo;
        private string _IDARTICULO;
        private string _ncm;
        private string _IdUnidad;
        /// <summary>
        /// Cantidad, Preciounitario and FOB are independent: Cantidad 10 and Preciounitario 2.5
        /// leave FOB at whatever was set, or 0 if nothing was.
        /// </summary>
        private decimal _Cantidad;
        private decimal _Preciounitario;
        private string _Estadistica;
        private decimal _valorrelacionestadistica;
        private string _IdPais;
        private string _EstadoMerc;
        private string _descripcion;
        private string _Biendeuso;
        private string _codprorrateo;
        /// <summary>
        /// insumostemp and insumosacons are strings in catarticulos. Copying from there means
        /// parsing, which throws on non-numeric text with decimal.Parse.
        /// </summary>
        private decimal _insumostemp;
        private decimal _insumosacons;
        private string _cancelaciones;
        /// <summary>
        /// cancCantidad stays a string here too, unlike Cantidad.
        /// </summary>
        private string _cancCantidad;
        private string _cancnroitem;
        private string _cancnrosubitem;
        private string _deresp;
        /// <summary>
        /// valorderesp is a decimal here and a string in catarticulos, while deresp remains text.
        /// </summary>
        private decimal _valorderesp;
        /// <summary>
        /// SUFIJOS is capitalised here, whereas catarticulos names its property Sufijos.
        /// </summary>
        private string _SUFIJOS;
        private string _lapi;
        /// <summary>
        /// KGNETO and KGBRUTO are set independently, and nothing checks that KGBRUTO is at least
        /// KGNETO.
        /// </summary>
        private decimal _KGNETO;
        private decimal _KGBRUTO;
        private decimal _FOB;
        /// <summary>
        /// SBTREI is a non-nullable decimal that reads 0 when never set.
        /// </summary>
        private decimal _SBTREI;
        private string _ITFILLER;
        private string _otros;
        private string _codigoean;
        private string _ONCCACategoria;
        private string _ONCCACortes;
        /// <summary>
        /// idext, idexportacion and item_asociado are non-nullable ints, so an unset link reads as
        /// 0.
        /// </summary>
        private int _idext;
        private string _certorig;
        /// <summary>
        /// ctit and tipoitem are free text, with nothing restricting them to fixed values.
        /// </summary>
        private string _ctit;
        private string _tipoitem;
        private string _idpaisproc;
        private int _idexportacion;
        /// <summary>
        /// These are non-nullable decimals here, while caratula has nullable ones with the same
        /// names. A null coming from caratula needs a fallback such as 0, because .Value throws on
        /// null.
        /// </summary>
        private decimal _ajusteincluir;
        private decimal _ajustededucir;
        private string _naladisa;
        private string _Descripcion_Rensatix;
        /// <summary>
        /// factura_nro is a single string, while caratula keeps factura1 to factura10 and FACTURAS
        /// keeps one FACTURA per ORDEN; no code here links them.
        /// </summary>
        private string _factura_nro;
        private string _itventajas;
        /// <summary>
        /// NROITEM is text, and navigation skips only an exact '000000', so '0' or '00000' are
        /// still visited.
        /// </summary>
        private string _NROITEM;
        /// <summary>
        /// NROSUBITEM plays no part in navigation, so several rows sharing one NROITEM are each
        /// visited in id order.
        /// </summary>
        private string _NROSUBITEM;
        private int _item_asociado;
        private string _CodArtAlternativo;
        private string _IDNormasOrigenNCM;
        private string _IDNormasOrigenNALADISA;
        /// <summary>
        /// certorigNOPREF is separate from certorig; setting one does not touch the other.
        /// </summary>
        private string _certorigNOPREF;
        public int id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }
        public string id2
        {
            get
            {
                return _id2;
            }
            set
            {
                _id2 = value;
            }
        }
        public string interno
        {
            get
            {
                return _interno;
            }
            set
            {
                _interno = value;
            }
        }
        public string IdCatalogo
        {
            get
            {
                return _IdCatalogo;
            }
            set
            {
                _IdCatalogo = value;
            }
        }
        public string IDARTICULO
        {
            get
            {
                return _IDARTICULO;
            }
            set
            {
                _IDARTICULO = value;
            }
        }
        public string ncm
        {
            get
            {
                return _ncm;
            }
            set
            {
                _ncm = value;
            }
        }
        public string IdUnidad
        {
            get
            {
                return _IdUnidad;
            }
            set
            {
                _IdUnidad = value;
            }
        }
        public decimal Cantidad
        {
            get
            {
                return _Cantidad;
            }
            set
            {
                _Cantidad = value;
            }
        }
        public decimal Preciounitario
        {
            get
            {
                return _Preciounitario;
            }
            set
            {
                _Preciounitario = value;
            }
        }
        public string Estadistica
        {
            get
            {
                return _Estadistica;
            }
            set
            {
                _Estadistica = value;
            }
        }
        public decimal valorrelacionestadistica
        {
            get
            {
                return _valorrelacionestadistica;
            }
            set
            {
                _valorrelacionestadistica = value;
            }
        }
        public string IdPais
        {
            get
            {
                return _IdPais;
            }
            set
            {
                _IdPais = value;
            }
        }
        public string EstadoMerc
        {
            get
            {
                return _EstadoMerc;
            }
            set
            {
                _EstadoMerc = value;
            }
        }
        public string descripcion
        {
            get
            {
                return _descripcion;
            }
            set
            {
                _descripcion = value;
            }
        }
        public string Biendeuso
        {
            get
            {
                return _Biendeuso;
            }
            set
            {
                _Biendeuso = value;
            }
        }
        public string codprorrateo
        {
            get
            {
                return _codprorrateo;
            }
            set
            {
                _codprorrateo = value;
            }
        }
        public decimal insumostemp
        {
            get
            {
                return _insumostemp;
            }
            set
            {
                _insumostemp = value;
            }
        }
        public decimal insumosacons
        {
            get
            {
                return _insumosacons;
            }
            set
            {
                _insumosacons = value;
            }
        }
        public string cancelaciones
        {
            get
            {
                return _cancelaciones;
            }
            set
            {
                _cancelaciones = value;
            }
        }
        public string cancCantidad
        {
            get
            {
                return _cancCantidad;
            }
            set
            {
                _cancCantidad = value;
            }
        }
        public string cancnroitem
        {
            get
            {
                return _cancnroitem;
            }
            set
            {
                _cancnroitem = value;
            }
        }
        public string cancnrosubitem
        {
            get
            {
                return _cancnrosubitem;
            }
            set
            {
                _cancnrosubitem = value;
            }
        }
        public string deresp
        {
            get
            {
                return _deresp;
            }
            set
            {
                _deresp = value;
            }
        }
        public decimal valorderesp
        {
            get
            {
                return _valorderesp;
            }
            set
            {
                _valorderesp = value;
            }
        }
        public string SUFIJOS
        {
            get
            {
                return _SUFIJOS;
            }
            set
            {
                _SUFIJOS = value;
            }
        }
        public string lapi
        {
            get
            {
                return _lapi;
            }
            set
            {
                _lapi = value;
            }
        }
        public decimal KGNETO
        {
            get
            {
                return _KGNETO;
            }
            set
            {
                _KGNETO = value;
            }
        }
        public decimal KGBRUTO
        {
            get
            {
                return _KGBRUTO;
            }
            set
            {
                _KGBRUTO = value;
            }
        }
        public decimal FOB
        {
            get
            {
                return _FOB;
            }
            set
            {
                _FOB = value;
            }
        }
        public decimal SBTREI
        {
            get
            {
                return _SBTREI;
            }
            set
            {
                _SBTREI = value;
            }
        }
        public string ITFILLER
        {
            get
            {
                return _ITFILLER;
            }
            set
            {
                _ITFILLER = value;
            }
        }
        public string otros
        {
            get
            {
                return _otros;
            }
            set
            {
                _otros = value;
            }
        }
        public string codigoean
        {
            get
            {
                return _codigoean;
            }
            set
            {
                _codigoean = value;
            }
        }
        public string ONCCACategoria
        {
            get
            {
                return _ONCCACategoria;
            }
            set
            {
                _ONCCACategoria = value;
            }
        }
        public string ONCCACortes
        {
            get
            {
                return _ONCCACortes;
            }
            set
            {
                _ONCCACortes = value;
            }
        }
        public int idext
        {
            get
            {
                return _idext;
            }
            set
            {
                _idext = value;
            }
        }
        public string certorig
        {
            get
            {
                return _certorig;
            }
            set
            {
                _certorig = value;
            }
        }
        public string ctit
        {
            get
            {
                return _ctit;
            }
            set
            {
                _ctit = value;
            }
        }
        public string tipoitem
        {
            get
            {
                return _tipoitem;
            }
            set
            {
                _tipoitem = value;
            }
        }
        public string idpaisproc
        {
            get
            {
                return _idpaisproc;
            }
            set
            {
                _idpaisproc = value;
            }
        }
        public int idexportacion
        {
            get
            {
                return _idexportacion;
            }
            set
            {
                _idexportacion = value;
            }
        }
        public decimal ajusteincluir
        {
            get
            {
                return _ajusteincluir;
            }
            set
            {
                _ajusteincluir = value;
            }
        }
        public decimal ajustededucir
        {
            get
            {
                return _ajustededucir;
            }
            set
            {
                _ajustededucir = value;
            }
        }
        public string naladisa
        {
            get
            {
                return _naladisa;
            }
            set
            {
                _naladisa = value;
            }
        }
        public string Descripcion_Rensatix
        {
            get
            {
                return _Descripcion_Rensatix;
            }
            set
            {
                _Descripcion_Rensatix = value;
            }
        }
        public string factura_nro
        {
            get
            {
                return _factura_nro;
            }
            set
            {
                _factura_nro = value;
            }
        }
        public string itventajas
        {
            get
            {
                return _itventajas;
            }
            set
            {
                _itventajas = value;
            }
        }
        /// <summary>
        /// The setter keeps the text as given, so any zero padding such as '000001' must come from
        /// the caller.
        /// </summary>
        public string NROITEM
        {
            get
            {
                return _NROITEM;
            }
            set
            {
                _NROITEM = value;
            }
        }
        public string NROSUBITEM
        {
            get
            {
                return _NROSUBITEM;
            }
            set
            {
                _NROSUBITEM = value;
            }
        }
        public int item_asociado
        {
            get
            {
                return _item_asociado;
            }
            set
            {
                _item_asociado = value;
            }
        }
        public string CodArtAlternativo
        {
            get
            {
                return _CodArtAlternativo;
            }
            set
            {
                _CodArtAlternativo = value;
            }
        }
        public string IDNormasOrigenNCM
        {
            get
            {
                return _IDNormasOrigenNCM;
            }
            set
            {
                _IDNormasOrigenNCM = value;
            }
        }
        public string IDNormasOrigenNALADISA
        {
            get
            {
                return _IDNormasOrigenNALADISA;
            }
            set
            {
                _IDNormasOrigenNALADISA = value;
            }
        }
        public string certorigNOPREF
        {
            get
            {
                return _certorigNOPREF;
            }
            set
            {
                _certorigNOPREF = value;
            }
        }
    }
}
