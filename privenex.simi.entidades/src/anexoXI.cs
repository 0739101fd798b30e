/*
 * Annex XI data: Descrip_merca, Norma, Organismo, Certificado, Comprobante_sisco and three values
 * for one combined field, filling the anexo11.pdf form. agregarPaginas adds two values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using iText.Forms;
using iText.Forms.Fields;

namespace privenex.simi.entidades
{
	public class anexoXI : Simi
	{
		private string descrip_merca;

		private string norma;

		private string organismo;

		private string certificado;

		public string Descrip_merca
		{
			get
			{
				return descrip_merca;
			}
			set
			{
				descrip_merca = value;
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
		/// These auto-properties are null by default. Comprobante_sisco is coalesced, while the
		/// other three pass through concatenation only.
		/// </summary>
		public string Comprobante_sisco { get; set; }

		public string Objeto_soc { get; set; }

		public string Domicilio_real { get; set; }

		public string Actividad { get; set; }

		public override void setCampos(IDictionary<string, PdfFormField> formFields)
		{
			formFields["1Domicilio Especial  2Teléfono  3Correo Electrónico_10"].SetValue(base.Importador.StringParaForm());
			formFields["1Apellido y Nombre  Razón Social  2Domicilio  3País_9"].SetValue(base.Exportador.StringParaForm());
			formFields["fill_7_9"].SetValue(descrip_merca ?? "");
			formFields["fill_9_7"].SetValue(norma ?? "");
			formFields["fill_11_8"].SetValue(organismo ?? "");
			// In this template Certificado goes to fill_12_3 and Comprobante_sisco to fill_13_8.
			formFields["fill_12_3"].SetValue(certificado ?? "");
			formFields["fill_13_8"].SetValue(Comprobante_sisco ?? "");
			// The field holds three CRLF-separated lines in the order Objeto_soc, Domicilio_real,
			// Actividad. With only Actividad "A" set, the value is "\r\n\r\nA".
			formFields["Objeto Social  Domicilio Real donde se desarrollan las actividades  Descripción de la Actividad desarrollada que acredite su condición de usuario"].SetValue(Objeto_soc + "\r\n" + Domicilio_real + "\r\n" + Actividad);
		}

		public override string getArchivo()
		{
			return "anexo11.pdf";
		}

		public override void agregarPaginas(ICollection<int> listaPaginas)
		{
			if (listaPaginas == null)
			{
				throw new ArgumentNullException();
			}
			// Adds 10, then 11, so callers reading an ordered collection such as a List see them
			// in that order.
			listaPaginas.Add(10);
			listaPaginas.Add(11);
		}
	}
}
