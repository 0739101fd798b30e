/*
 * Models one item row of a LanviTix_DDT, with classification, quantities, amounts and many coded
 * fields, each marked as an XML attribute with length limits and list display settings. A group of
 * NotMapped members holds validation state that is not stored. The constructor starts the three
 * validity flags as true and the lists empty, and DatosSonValidos combines those flags. ToWebApi
 * copies a subset of the fields into an ItemWebApi with descriptive property names.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Xml.Serialization;
using Privenex.LanviTix.Modelo.WebApi;
using GarneRen.General.Entidades.Atributos.SQL;
using GarneRen.General.Entidades.Atributos.WebUtils;
using GarneRen.General.Entidades.Enums.WebUtils;
using GarneRen.General.Entidades.WebUtils;

namespace Privenex.LanviTix.Modelo.Model
{
    public class LanviTix_ART
    {
        /// <summary>
        /// ID is the only member flagged EsIdentificador, and it is kept out of the list and its
        /// filters.
        /// </summary>
        [WebUtilsListaAtributo(EsIdentificador = true, MostrarEnLista = false, Filtro = false)]
        [SqlAttribute(WhereUpdate = true, WhereDelete = true, Actualizable = false)]
        public int ID { get; set; }
        
        /// <summary>
        /// NART and NARTEXT share the display name Item, but NART is hidden from the list, while
        /// NARTEXT is shown, filterable and marked NombreIdentificador; ToWebApi sends NART, not
        /// NARTEXT.
        /// </summary>
        [XmlAttribute]
        [DisplayName("Item")]
        [MaxLength(4)]
        [WebUtilsListaAtributo(NombreColumna = "Item", Alineacion = WebUtilsAlineacionEnum.Izquierda, MostrarEnLista = false, Filtro = false)]
        public string NART { get; set; }

        /// <summary>
        /// Non-nullable, unlike the link in ArchivoDespacho, so every item must refer to a
        /// LanviTix_DDT; an unset value reads as 0.
        /// </summary>
        public int LanviTix_DDTID { get; set; }
        public virtual LanviTix_DDT LanviTix_DDT { get; set; }

        [XmlAttribute]
        [MaxLength(4)]
        [DisplayName("Item")]
        [WebUtilsListaAtributo(NombreColumna = "Item", Alineacion = WebUtilsAlineacionEnum.Derecha, MostrarEnLista = true, NombreIdentificador = true, Filtro = true)]
        public string NARTEXT { get; set; }

        [XmlAttribute]
        [DisplayName("Posicion")]
        [WebUtilsListaAtributo(NombreColumna = "Posicion", Alineacion = WebUtilsAlineacionEnum.Izquierda, MostrarEnLista = true, Filtro = true)]
        [MaxLength(16)]
        public string IESPNCE { get; set; }

        [XmlAttribute]
        [DisplayName("Lista")]
        [WebUtilsListaAtributo(NombreColumna = "Lista", Alineacion = WebUtilsAlineacionEnum.Derecha, MostrarEnLista = true, Filtro = true)]
        [MaxLength(16)]
        public string LISTA { get; set; }

        /// <summary>
        /// CARTPAYORI and CARTPAYPRC are both three characters long and shown as Clasificador
        /// columns; only CARTPAYPRC reaches ToWebApi, as PaisProcedencia.
        /// </summary>
        [XmlAttribute]
        [DisplayName("Origen")]
        [WebUtilsListaAtributo(NombreColumna = "Origen", Alineacion = WebUtilsAlineacionEnum.Derecha, MostrarEnLista = true, TipoDato = WebUtilsTipoDatosListaEnum.Clasificador, Filtro = true)]
        [MaxLength(3)]
        public string CARTPAYORI { get; set; }

        [XmlAttribute]
        [DisplayName("Procedencia")]
        [WebUtilsListaAtributo(NombreColumna = "Procedencia", Alineacion = WebUtilsAlineacionEnum.Derecha, MostrarEnLista = true, TipoDato = WebUtilsTipoDatosListaEnum.Clasificador, Filtro = true)]
        [MaxLength(3)]
        public string CARTPAYPRC { get; set; }

        /// <summary>
        /// CARTUNTDCL and CARTUNTEST hold two-character codes displayed with the Unidad data type,
        /// and each is paired with the quantity that follows it.
        /// </summary>
        [XmlAttribute]
        [DisplayName("Unidad")]
        [WebUtilsListaAtributo(NombreColumna = "Unidad", Alineacion = WebUtilsAlineacionEnum.Derecha, MostrarEnLista = true, TipoDato = WebUtilsTipoDatosListaEnum.Unidad, Filtro = true)]
        [MaxLength(2)]
        public string CARTUNTDCL { get; set; }

        /// <summary>
        /// Quantities and amounts are nullable doubles, so a missing value stays null instead of
        /// becoming zero; every list column from here to MARTAJUDED is flagged Totalizar.
        /// </summary>
        [XmlAttribute]
        [DisplayName("Cantidad")]
        [WebUtilsListaAtributo(NombreColumna = "Cantidad", Alineacion = WebUtilsAlineacionEnum.Centro, MostrarEnLista = true, Totalizar = true, Filtro = true)]
        public double? QARTUNTDCL { get; set; }

        [XmlAttribute]
        [DisplayName("Unid. Est.")]
        [MaxLength(2)]
        [WebUtilsListaAtributo(NombreColumna = "Unid. Est.", Alineacion = WebUtilsAlineacionEnum.Derecha, TipoDato = WebUtilsTipoDatosListaEnum.Unidad, MostrarEnLista = true, Filtro = true)]
        public string CARTUNTEST { get; set; }

        [XmlAttribute]
        [DisplayName("Cant. Est.")]
        [WebUtilsListaAtributo(NombreColumna = "Cant. Est.", Alineacion = WebUtilsAlineacionEnum.Centro, MostrarEnLista = true, Totalizar = true, Filtro = true)]
        public double? QARTUNTEST { get; set; }

        [XmlAttribute]
        [DisplayName("Kilo Neto")]
        [WebUtilsListaAtributo(NombreColumna = "Kilo Neto", Alineacion = WebUtilsAlineacionEnum.Centro, MostrarEnLista = true, Totalizar = true, Filtro = true)]
        public double? QARTKGRNET { get; set; }

        [XmlAttribute]
        [DisplayName("FOB")]
        [WebUtilsListaAtributo(NombreColumna = "FOB", Alineacion = WebUtilsAlineacionEnum.Centro, MostrarEnLista = true, Totalizar = true, Filtro = true)]
        public double? MARTFOB { get; set; }

        /// <summary>
        /// MARTFOBDOL has no display name or list attribute, unlike MARTFOB above it, and ToWebApi
        /// does not copy it.
        /// </summary>
        [XmlAttribute]
        public double? MARTFOBDOL { get; set; }

        [XmlAttribute]
        [DisplayName("Flete")]
        [WebUtilsListaAtributo(NombreColumna = "Flete", Alineacion = WebUtilsAlineacionEnum.Centro, MostrarEnLista = true, Totalizar = true, Filtro = true)]
        public double? MARTFLE { get; set; }

        [XmlAttribute]
        [DisplayName("Seguro")]
        [WebUtilsListaAtributo(NombreColumna = "Seguro", Alineacion = WebUtilsAlineacionEnum.Centro, MostrarEnLista = true, Totalizar = true, Filtro = true)]
        public double? MARTASS { get; set; }

        [XmlAttribute]
        [DisplayName("Aj. incluir")]
        [WebUtilsListaAtributo(NombreColumna = "Aj. incluir", Alineacion = WebUtilsAlineacionEnum.Centro, MostrarEnLista = true, Totalizar = true, Filtro = true)]
        public double? MARTAJUINC { get; set; }

        [XmlAttribute]
        [DisplayName("Aj. deducir")]
        [WebUtilsListaAtributo(NombreColumna = "Aj. deducir", Alineacion = WebUtilsAlineacionEnum.Centro, MostrarEnLista = true, Totalizar = true, Filtro = true)]
        public double? MARTAJUDED { get; set; }

        /// <summary>
        /// Unlike the neighbouring columns, Ventajas is a list and has no Filtro or Totalizar
        /// setting; the constructor starts it empty, and ToWebApi leaves it out.
        /// </summary>
        [XmlAttribute]
        [DisplayName("Ventajas")]
        [WebUtilsListaAtributo(NombreColumna = "Ventajas", Alineacion = WebUtilsAlineacionEnum.Izquierda, MostrarEnLista = true)]
        public List<string> Ventajas { get; set; }

        /// <summary>
        /// From here on no field carries WebUtilsListaAtributo, so none gets list column settings;
        /// several still have display names, and some of them feed ToWebApi.
        /// </summary>
        [XmlAttribute]
        [DisplayName("Tipo")]
        [MaxLength(1)]
        public string CARTTYP { get; set; }

        [XmlAttribute]
        [MaxLength(4)]
        public string NARTPRDFIN { get; set; }

        [XmlAttribute]
        [MaxLength(4)]
        public string NARTAPU { get; set; }

        [XmlAttribute]
        [DisplayName("Posicion GATT/NALADISA")]
        [MaxLength(16)]
        public string IESPNALGAT { get; set; }

        [XmlAttribute]
        [MaxLength(16)]
        public string IDDT { get; set; }

        [XmlAttribute]
        [MaxLength(16)]
        public string IDDTAPU { get; set; }

        [XmlAttribute]
        [MaxLength(16)]
        public string IARTESPAPU { get; set; }

        [XmlAttribute]
        [DisplayName("Certificado Tipificación")]
        [MaxLength(15)]
        public string CARTCRTTPF { get; set; }

        /// <summary>
        /// LARTTXT allows up to 500 characters, the longest limit in the class.
        /// </summary>
        [XmlAttribute]
        [MaxLength(500)]
        public string LARTTXT { get; set; }

        [XmlAttribute]
        [MaxLength(16)]
        public string IDVD { get; set; }

        [XmlAttribute]
        [MaxLength(16)]
        public string ICPL { get; set; }

        [XmlAttribute]
        [MaxLength(16)]
        public string IBNF { get; set; }

        [XmlAttribute]
        [MaxLength(16)]
        public string ISRG { get; set; }

        /// <summary>
        /// DARTIMPONI is the only date field in the item and, like the numbers, is nullable.
        /// </summary>
        [XmlAttribute]
        public DateTime? DARTIMPONI { get; set; }

        /// <summary>
        /// Single-character fields such as this one, CARTSBITEM and CARTPAGREG are strings limited
        /// to one character, not bools; ToWebApi passes CARTSBITEM, CARTUSO, CARTPAGREG and
        /// CARTCALDST through unchanged.
        /// </summary>
        [XmlAttribute]
        [MaxLength(1)]
        public string CARTCIRVIS { get; set; }

        [XmlAttribute]
        [MaxLength(1)]
        public string CARTETA { get; set; }

        [XmlAttribute]
        [MaxLength(1)]
        public string CARTSTUDEV { get; set; }

        [XmlAttribute]
        [DisplayName("Tiene subitems")]
        [MaxLength(1)]
        public string CARTSBITEM { get; set; }

        [XmlAttribute]
        [DisplayName("Estado mercaderia")]
        [MaxLength(1)]
        public string CARTUSO { get; set; }

        [XmlAttribute]
        [MaxLength(2)]
        public string CARTUNDE { get; set; }

        /// <summary>
        /// QARTDE is exported as CantidadUnidadesDerechoEspecifico, while its unit code CARTUNDE
        /// above is not exported.
        /// </summary>
        [XmlAttribute]
        [DisplayName("Cantidad unidades derecho específico")]
        public double? QARTDE { get; set; }

        [XmlAttribute]
        public double? MARTVALDE { get; set; }

        [XmlAttribute]
        public double? QARTUNTAPU { get; set; }

        [XmlAttribute]
        public double? QARTUNTDSP { get; set; }

        [XmlAttribute]
        public double? MARTMONDSP { get; set; }

        [XmlAttribute]
        public double? MARTCANDOL { get; set; }

        [XmlAttribute]
        public double? MARTBASIMP { get; set; }

        [XmlAttribute]
        public double? MARTBASDIV { get; set; }

        [XmlAttribute]
        public double? MARTUNITAR { get; set; }

        [XmlAttribute]
        public double? MARTPREOFI { get; set; }

        [XmlAttribute]
        [MaxLength(2)]
        public string CARTUNTOFI { get; set; }

        /// <summary>
        /// Together with QARTDE, MARTCOEFIC, MARTINSTMP and MARTINSCON are the only numbers without
        /// list settings that ToWebApi exports.
        /// </summary>
        [XmlAttribute]
        [DisplayName("Coeficiente derecho incluido")]
        public double? MARTCOEFIC { get; set; }

        [XmlAttribute]
        [MaxLength(16)]
        public string CARTPRO { get; set; }

        [XmlAttribute]
        [DisplayName("Insumos importados temporarios")]
        public double? MARTINSTMP { get; set; }

        [XmlAttribute]
        [DisplayName("Insumos para consumo")]
        public double? MARTINSCON { get; set; }

        /// <summary>
        /// IEXT here is limited to 20 characters; the IEXT in ArchivoDespacho has no limit, and its
        /// view shortens it to six characters.
        /// </summary>
        [XmlAttribute]
        [MaxLength(20)]
        public string IEXT { get; set; }

        [XmlAttribute]
        [MaxLength(1)]
        public string CARTLMAN { get; set; }

        [XmlAttribute]
        [MaxLength(16)]
        public string CARTNORMA { get; set; }

        [XmlAttribute]
        [MaxLength(1)]
        public string CARTVERIF { get; set; }

        [XmlAttribute]
        [MaxLength(10)]
        public string CARTREGLA { get; set; }

        [XmlAttribute]
        [DisplayName("Tiene pago de regalias")]
        [MaxLength(1)]
        public string CARTPAGREG { get; set; }

        [XmlAttribute]
        [DisplayName("Tiene calidad distinta de estándar")]
        [MaxLength(1)]
        public string CARTCALDST { get; set; }

        [XmlAttribute]
        public double? QARTVALST { get; set; }

        /// <summary>
        /// CARTCODEAN, up to 14 characters, is exported as CodigoProducto.
        /// </summary>
        [XmlAttribute]
        [DisplayName("Codigo de producto")]
        [MaxLength(14)]
        public string CARTCODEAN { get; set; }

        /// <summary>
        /// NARTCUPO/CARTCUPO and NARTOCUPO/CARTOCUPO form two pairs with matching 8 and 16
        /// character limits.
        /// </summary>
        [XmlAttribute]
        [MaxLength(8)]
        public string NARTCUPO { get; set; }

        [XmlAttribute]
        [MaxLength(16)]
        public string CARTCUPO { get; set; }

        [XmlAttribute]
        [MaxLength(16)]
        public string CARTOCUPO { get; set; }

        [XmlAttribute]
        [MaxLength(8)]
        public string NARTOCUPO { get; set; }

        [XmlAttribute]
        [MaxLength(1)]
        public string CARTCATAL { get; set; }

        [XmlAttribute]
        [MaxLength(20)]
        public string CARTCRC { get; set; }

        /// <summary>
        /// Apart from SYDELIA and Salteado, every member from here on is NotMapped, so it lives
        /// only on the object and is not read from or written to the database; the first five also
        /// carry Sql(Actualizable = false).
        /// </summary>
        [GarneRen.General.Entidades.Atributos.SQL.Sql(Actualizable = false)]
        [NotMapped]
        public List<string> Errores { get; set; }
        
        /// <summary>
        /// DatosValidos is one of the three flags that DatosSonValidos requires; it starts true, so
        /// an item counts as valid until some code sets a flag to false.
        /// </summary>
        [GarneRen.General.Entidades.Atributos.SQL.Sql(Actualizable = false)]
        [NotMapped]
        public bool DatosValidos { get; set; }

        [GarneRen.General.Entidades.Atributos.SQL.Sql(Actualizable = false)]
        [NotMapped]
        public WebUtilsListaDatosFila WebUtilsListaDatosFila { get; set; }

        /// <summary>
        /// CPLValidos and SRGValidos also start true in the constructor, and clearing either one
        /// makes DatosSonValidos return false.
        /// </summary>
        [GarneRen.General.Entidades.Atributos.SQL.Sql(Actualizable = false)]
        [NotMapped]
        public bool CPLValidos { get; set; }

        [GarneRen.General.Entidades.Atributos.SQL.Sql(Actualizable = false)]
        [NotMapped]
        public bool SRGValidos { get; set; }
        
        /// <summary>
        /// SYDELIA and Salteado have no NotMapped attribute, so they are persisted; SYDELIA is
        /// nullable and may be null, true or false.
        /// </summary>
        public bool? SYDELIA { get; set; }

        public bool Salteado { get; set; }

        /// <summary>
        /// This Error flag is separate from the Errores list and from the three flags that
        /// DatosSonValidos checks, and that method does not read it.
        /// </summary>
        [NotMapped]
        public bool Error { get; set; }

        [NotMapped]
        public string CCPAC { get; set; }




        /// <summary>
        /// Starting the flags at true and the collections empty lets callers add errors, read flags
        /// or fill the row data without null checks.
        /// </summary>
        public LanviTix_ART()
        {
            Errores = new List<string>();
            WebUtilsListaDatosFila = new WebUtilsListaDatosFila();
            CPLValidos = true;
            SRGValidos = true;
            DatosValidos = true;
            Ventajas = new List<string>();
        }

        /// <summary>
        /// Builds a new ItemWebApi on each call and copies values as they are, with no conversion:
        /// nulls stay null and the one-character codes stay strings. Item takes NART and Acuerdo
        /// takes LISTA. CARTPAYORI, CARTUNTEST, MARTFOBDOL, Ventajas and the validation state are
        /// among the values not sent.
        /// </summary>
        public ItemWebApi ToWebApi()
        {
            ItemWebApi itemWebApi = new ItemWebApi();
            itemWebApi.Item = NART;
            itemWebApi.Tipo = CARTTYP;
            itemWebApi.Posicion = IESPNCE;
            itemWebApi.PosicionGattNaladisa = IESPNALGAT;
            itemWebApi.Acuerdo = LISTA;
            itemWebApi.CertificadoTipificacion = CARTCRTTPF;
            itemWebApi.TieneSubitems = CARTSBITEM;
            itemWebApi.EstadoMercaderia = CARTUSO;
            itemWebApi.PesoNetoKilos = QARTKGRNET;
            itemWebApi.PaisProcedencia = CARTPAYPRC;
            itemWebApi.UnidadDeclarada = CARTUNTDCL;
            itemWebApi.CantidadDeclarada = QARTUNTDCL;
            itemWebApi.CantidadEstadistica = QARTUNTEST;
            itemWebApi.CantidadUnidadesDerechoEspecifico = QARTDE;
            itemWebApi.MontoFobDivisa = MARTFOB;
            itemWebApi.MontoSeguroDivisa = MARTASS;
            itemWebApi.MontoFleteDivisa = MARTFLE;
            itemWebApi.MontoAjusteDeducirDivisas = MARTAJUDED;
            itemWebApi.MontoAjusteIncluirDivisas = MARTAJUINC;
            itemWebApi.CoeficienteDerechoIncluido = MARTCOEFIC;
            itemWebApi.InsumosImportadosTemporarios = MARTINSTMP;
            itemWebApi.InsumosParaConsumo = MARTINSCON;
            itemWebApi.TienePagoRegalias = CARTPAGREG;
            itemWebApi.TieneCalidadDistintaEstandar = CARTCALDST;
            itemWebApi.CodigoProducto = CARTCODEAN;
            return itemWebApi;
        }

        /// <summary>
        /// Returns true only when CPLValidos, SRGValidos and DatosValidos are all true, so
        /// CPLValidos true with SRGValidos false gives false. Entries in Errores and the Error flag
        /// are not consulted, so adding an error message alone does not make this return false.
        /// </summary>
        public bool DatosSonValidos()
        {
            if (CPLValidos && SRGValidos && DatosValidos)
            {
                return true;
            }

            return false;
        }
    }
}
