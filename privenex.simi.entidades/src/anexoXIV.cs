/*
 * Annex XIV data: Denominacion_tecnicaycomercial, Lcm, Norma, Organismo and Certificado, filling
 * the anexo14.pdf form. agregarPaginas adds the value 15.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using iText.Forms;
using iText.Forms.Fields;

namespace privenex.simi.entidades
{
	public class anexoXIV : Simi
	{
		private string denominacion_tecnicaycomercial;

		private string norma;

		private string organismo;

		private string certificado;

		public string Denominacion_tecnicaycomercial
		{
			get
			{
				return denominacion_tecnicaycomercial;
			}
			set
			{
				denominacion_tecnicaycomercial = value;
			}
		}

		public string Norma
		{
			get
			{
				return norma;
			}
			set
			{
				norma = value;
			}
		}

		public string Organismo
		{
			get
			{
				return organismo;
			}
			set
			{
				organismo = value;
			}
		}

		public string Certificado
		{
			get
			{
				return certificado;
			}
			set
			{
				certificado = value;
			}
		}

		/// <summary>
		/// This is the only auto-property here. It is written to fill_9_10, between the first text
		/// field and Norma.
		/// </summary>
		public string Lcm { get; set; }

		public override void setCampos(IDictionary<string, PdfFormField> formFields)
		{
			// Both party lines need assigned records. An unset Importador throws
			// NullReferenceException before any write; an unset Exportador throws after the
			// importer field is set.
			formFields["1Domicilio Especial  2Teléfono  3Correo Electrónico_13"].SetValue(base.Importador.StringParaForm());
			formFields["1Apellido y Nombre  Razón Social  2Domicilio  3País_12"].SetValue(base.Exportador.StringParaForm());
			formFields["fill_7_12"].SetValue(denominacion_tecnicaycomercial ?? "");
			formFields["fill_9_10"].SetValue(Lcm ?? "");
			// With Lcm in fill_9_10, Norma, Organismo and Certificado shift to fill_11_11,
			// fill_13_11 and fill_15_4.
			formFields["fill_11_11"].SetValue(norma ?? "");
			formFields["fill_13_11"].SetValue(organismo ?? "");
			formFields["fill_15_4"].SetValue(certificado ?? "");
		}

		public override string getArchivo()
		{
			return "anexo14.pdf";
		}

		public override void agregarPaginas(ICollection<int> listaPaginas)
		{
			if (listaPaginas == null)
			{
				// A null list raises ArgumentNullException; otherwise the value 15 is appended.
				throw new ArgumentNullException();
			}
			listaPaginas.Add(15);
		}
	}
}
