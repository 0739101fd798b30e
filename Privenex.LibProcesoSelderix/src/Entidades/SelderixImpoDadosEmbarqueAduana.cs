/*
 * Entity classes for the customs data under a shipment. A customs document owns invoice lines,
 * each line owns materials, and each material owns additional-data rows and description rows. Each
 * child holds a non-nullable int key back to its parent, which reads 0 until it is set, plus a
 * virtual navigation to that parent. Each parent exposes its children as collections that its
 * constructor fills with an empty HashSet. None of these classes overrides Equals, so those sets
 * compare by reference: two separate objects with equal values are both kept, and only re-adding
 * the same object is ignored.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LibProcesoSelderix.Entidades {
	/// <summary>
	/// One row per customs document of a shipment; SelderixImpoDadosEmbarqueId ties it to its
	/// parent shipment through the SelderixImpoDadosEmbarque navigation.
	/// </summary>
	[Table("SelderixImpoDadosEmbarqueAduana")]
	public class SelderixImpoDadosEmbarqueAduana {

		/// <summary>
		/// Both child collections start empty, so documents of origin and lines can be added
		/// straight away without a null check; a setter can still replace them later.
		/// </summary>
		public SelderixImpoDadosEmbarqueAduana() {
			this.documento_origem = new HashSet<SelderixImpoDadosEmbaqueAduanaDocumentoOrigem>();
			this.lineas_documento = new HashSet<SelderixImpoDadosEmbarqueAduanaLineasDocumento>();
		}

		public int Id { get; set; }
		/// <summary>
		/// Must carry the Id of the parent SelderixImpoDadosEmbarque row; as a plain int it reads
		/// 0, not null, until it is assigned.
		/// </summary>
		public int SelderixImpoDadosEmbarqueId { get; set; }

		/// <summary>
		/// Nullable, so a document without an id keeps null rather than 0.
		/// </summary>
		public int? id_documento { get; set; }
		[StringLength(20)]
		public string documento { get; set; }
		[StringLength(150)]
		public string descripcion_documento { get; set; }
		
		/// <summary>
		/// The three document references each allow 1000 characters, far more than the 20 allowed
		/// for documento.
		/// </summary>
		[StringLength(1000)]
		public string nr_despacho_documento { get; set; }
		[StringLength(1000)]
		public string referencia_documento { get; set; }
		[StringLength(1000)]
		public string nr_registro_documento { get; set; }
		[StringLength(20)]
		public string situacion { get; set; }
		[StringLength(150)]
		public string descripcion_situacion { get; set; }
		/// <summary>
		/// Both dates are text of at most 10 characters; nothing here parses or checks them, so any
		/// conversion to a date is left to the code that reads them.
		/// </summary>
		[StringLength(10)]
		public string fecha_situacion { get; set; }
		[StringLength(10)]
		public string fecha_expiracion { get; set; }
		
		[StringLength(20)]
		public string moneda_documento { get; set; }
		/// <summary>
		/// Nullable, so a missing total stays distinct from a total of zero.
		/// </summary>
		public decimal? suma_total_documento { get; set; }

		/// <summary>
		/// These two carry no StringLength attribute, so no length cap is declared for them here.
		/// </summary>
		public string via_transporte_codigo { get; set; }
		public string via_transporte_descripcion { get; set; }


		public virtual ICollection<SelderixImpoDadosEmbaqueAduanaDocumentoOrigem> documento_origem { get; set; }
		public virtual SelderixImpoDadosEmbarque SelderixImpoDadosEmbarque { get; set; }
		public virtual ICollection<SelderixImpoDadosEmbarqueAduanaLineasDocumento> lineas_documento { get; set; }

	}

	/// <summary>
	/// One invoice line of a customs document, owned through SelderixImpoDadosEmbarqueAduanaId.
	/// </summary>
	[Table("SelderixImpoDadosEmbarqueAduanaLineasDocumento")]
	public class SelderixImpoDadosEmbarqueAduanaLineasDocumento {

		/// <summary>
		/// articulos starts empty so materials can be added at once; as with the other sets here,
		/// equality is by reference.
		/// </summary>
		public SelderixImpoDadosEmbarqueAduanaLineasDocumento() {
			this.articulos = new HashSet<SelderixImpoDadosEmbarqueAduanaLineasDocumentoMaterial>();
		}

		public int Id { get; set; }
		/// <summary>
		/// Must carry the Id of the parent SelderixImpoDadosEmbarqueAduana row; reads 0 until set.
		/// </summary>
		public int SelderixImpoDadosEmbarqueAduanaId { get; set; }

		public int? id_linha { get; set; }
		[StringLength(25)]
		public string factura_documento { get; set; }
		[StringLength(25)]
		public string reference_vendor { get; set; }
		/// <summary>
		/// A date held as text of at most 10 characters, like the dates on the parent document.
		/// </summary>
		[StringLength(10)]
		public string factura_data { get; set; }
		[StringLength(20)]
		public string incoterms_factura { get; set; }
		
		[StringLength(60)]
		public string codigo_exportador { get; set; }
		[StringLength(150)]
		public string empresa_exportador { get; set; }
		[StringLength(30)]
		public string direccion_cod_exportador { get; set; }
		/// <summary>
		/// Addresses allow 161 characters while address codes allow 30; the same pair of limits
		/// recurs for the supplier here and in the agent, carrier and responsible-party classes.
		/// </summary>
		[StringLength(161)]
		public string direccion_exportador { get; set; }
		[StringLength(20)]
		public string cod_pais_exportador { get; set; }
		[StringLength(150)]
		public string origem_pais_exportador { get; set; }

		[StringLength(60)]
		public string codigo_proveedor { get; set; }
		[StringLength(150)]
		public string empresa_proveedor { get; set; }
		[StringLength(30)]
		public string direccion_cod_proveedor { get; set; }
		[StringLength(161)]
		public string direccion_proveedor { get; set; }
		
		/// <summary>
		/// The invoice line numbers, quantity, price and weight are all nullable, so values absent
		/// from the source stay null instead of becoming 0.
		/// </summary>
		public int? linea_factura { get; set; }
		public int? id_linea_factura { get; set; }
		public decimal? cantidades_linea { get; set; }
		[StringLength(20)]
		public string unidad_medida_linea { get; set; }
		/// <summary>
		/// This is the only decimal in these classes that carries DecimalPrecision(19, 6); the
		/// others have no precision attribute.
		/// </summary>
		[DecimalPrecision(19, 6)]
		public decimal? precio_unitario_linea { get; set; }
		public decimal? peso_unitario_linea { get; set; }
		/// <summary>
		/// Holds at most one character.
		/// </summary>
		[StringLength(1)]
		public string usado_linea { get; set; }
		
		[StringLength(60)]
		public string codigo_fabricante { get; set; }
		[StringLength(150)]
		public string empresa_fabricante { get; set; }
		[StringLength(20)]
		public string codigo_pais_fabricante { get; set; }
		[StringLength(150)]
		public string descripcion_pais_fabricante { get; set; }

		[StringLength(40)]
		public string fabricante_part_number { get; set; }

		[StringLength(20)]
		public string cod_pais_linea { get; set; }
		[StringLength(150)]
		public string valor_pais_linea { get; set; }

		public virtual SelderixImpoDadosEmbarqueAduana SelderixImpoDadosEmbarqueAduana { get; set; }
		public virtual ICollection<SelderixImpoDadosEmbarqueAduanaLineasDocumentoMaterial> articulos { get; set; }

	}

	/// <summary>
	/// One material or article on an invoice line. Its key property is named
	/// SelderixImpoDadosEmbarqueAduanaLineaDocumentoId, singular "Linea", while the parent class
	/// uses the plural.
	/// </summary>
	[Table("SelderixImpoDadosEmbarqueAduanaLineasDocumentoMaterial")]
	public class SelderixImpoDadosEmbarqueAduanaLineasDocumentoMaterial {

		/// <summary>
		/// Both child collections start empty so additional data and extra descriptions can be
		/// attached without a null check.
		/// </summary>
		public SelderixImpoDadosEmbarqueAduanaLineasDocumentoMaterial() {
			this.SelderixImpoDadosEmbarqueAduanaLineasDocumentoMaterialDatosAdicionales = new HashSet<SelderixImpoDadosEmbarqueAduanaLineasDocumentoMaterialDatosAdicionales>();
			this.descripcion_adicional = new HashSet<SelderixImpoDadosEmbarqueAduanaLineasDocumentoMaterialDescripcion>();
		}

		public int Id { get; set; }
		public int SelderixImpoDadosEmbarqueAduanaLineaDocumentoId { get; set; }

		[StringLength(120)]
		public string usuario { get; set; }

		[StringLength(256)]
		public string cod_articulo { get; set; }		
		/// <summary>
		/// pos_arancelaria allows 20 characters while pos_arancelaria_articulo below allows only 8,
		/// so a value longer than 8 fits the first field but not the second.
		/// </summary>
		[StringLength(20)]
		public string pos_arancelaria { get; set; }

		[StringLength(4)]
		public string tipo_licencia { get; set; }
		/// <summary>
		/// traduccion, declaracion and descripcion_articulo allow 4000 characters, the widest cap
		/// used in these classes.
		/// </summary>
		[StringLength(4000)]
		public string traduccion { get; set; }
		[StringLength(4000)]
		public string declaracion { get; set; }

		[StringLength(256)]
		public string articulo_factura { get; set; }
		[StringLength(520)]
		public string descripcion_material { get; set; }
		[StringLength(8)]
		public string pos_arancelaria_articulo { get; set; }
		[StringLength(4000)]
		public string descripcion_articulo { get; set; }
		[StringLength(150)]
		public string und_estad_articulo { get; set; }
		/// <summary>
		/// The five tax figures are nullable decimals, so a tax not supplied stays null instead of
		/// 0.
		/// </summary>
		public decimal? articulo_ad_valorem { get; set; }
		public decimal? articulo_impuestos_valor_agregado { get; set; }
		public decimal? articulo_impuesto_adicional { get; set; }
		public decimal? articulo_impuesto_tabacos { get; set; }
		public decimal? articulo_impuesto_adicional_bebidas { get; set; }
		/// <summary>
		/// These three fields each hold at most one character, unlike the decimal tax figures above
		/// them.
		/// </summary>
		[StringLength(1)]
		public string articulo_derechos_especifico { get; set; }
		[StringLength(1)]
		public string articulo_impuestos_combustibles { get; set; }
		[StringLength(1)]
		public string articulo_Impuestos_veiculos { get; set; }


		[StringLength(256)]
		public string codigo_articulo_factura { get; set; }
		[StringLength(520)]
		public string descripcion_generica_material { get; set; }
		[StringLength(520)]
		public string descripcion_factura { get; set; }
		[StringLength(20)]
		public string codigo_unidad_medida { get; set; }
		[StringLength(150)]
		public string descripcion_unidad_medida { get; set; }


		public virtual SelderixImpoDadosEmbarqueAduanaLineasDocumento SelderixImpoDadosEmbarqueAduanaLineasDocumento { get; set; }
		public virtual ICollection<SelderixImpoDadosEmbarqueAduanaLineasDocumentoMaterialDatosAdicionales> SelderixImpoDadosEmbarqueAduanaLineasDocumentoMaterialDatosAdicionales { get; set; }
		public virtual ICollection<SelderixImpoDadosEmbarqueAduanaLineasDocumentoMaterialDescripcion> descripcion_adicional { get; set; }

	}

	/// <summary>
	/// Unlike every other class in this file, this one has no Table attribute, so its table name is
	/// not fixed here; its four text fields each allow 4000 characters.
	/// </summary>
	public class SelderixImpoDadosEmbarqueAduanaLineasDocumentoMaterialDatosAdicionales {

		public int Id { get; set; }
		/// <summary>
		/// Must carry the Id of the parent material row; reads 0 until set.
		/// </summary>
		public int SelderixImpoDadosEmbarqueAduanaLineasDocumentoMaterialId { get; set; }

		[StringLength(4000)]
		public string codigo_tipo_adicional { get; set; }
		[StringLength(4000)]
		public string descripcion_tipo_adicional { get; set; }
		[StringLength(4000)]
		public string codigo_adicional { get; set; }
		[StringLength(4000)]
		public string descripcion_adicional { get; set; }
		
		public virtual SelderixImpoDadosEmbarqueAduanaLineasDocumentoMaterial SelderixImpoDadosEmbarqueAduanaLineasDocumentoMaterial { get; set; }
	}

	[Table("SelderixImpoDadosEmbarqueAduanaLineasDocumentoMaterialDescripcion")]
	public class SelderixImpoDadosEmbarqueAduanaLineasDocumentoMaterialDescripcion {

		public int Id { get; set; }
		/// <summary>
		/// Holds the Id of the parent material row, reachable through the navigation at the end of
		/// the class; reads 0 until set.
		/// </summary>
		public int SelderixImpoDadosEmbarqueAduanaLineaDocumentoMaterialId { get; set; }

		[StringLength(20)]
		public string tipo { get; set; }
		[StringLength(15)]
		public string aplicacao { get; set; }
		[StringLength(20)]
		public string pais_codigo { get; set; }
		[StringLength(150)]
		public string pais_descripcion { get; set; }
		[StringLength(20)]
		public string idioma_codigo { get; set; }
		[StringLength(150)]
		public string idioma_descripcion { get; set; }
		[StringLength(60)]
		public string entidade_codigo { get; set; }
		[StringLength(30)]
		public string entidade_direccion_codigo { get; set; }
		[StringLength(4000)]
		public string descripcion { get; set; }
		
		public virtual SelderixImpoDadosEmbarqueAduanaLineasDocumentoMaterial SelderixImpoDadosEmbarqueAduanaLineasDocumentoMaterial { get; set; }
	}
}
