/*
 * Annex XIII data: Denominacion_tecnicaycomercial, Norma, Organismo, Certificado and a three-line
 * field built from Objeto_soc, Domicilio_real and Actividad, filling the anexo13.pdf form.
 * agregarPaginas adds the value 14.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using iText.Forms;
using iText.Forms.Fields;

namespace privenex.simi.entidades
{
	public class anexoXIII : Simi
	{
		/// <summary>
		/// Backing fields start null. setCampos coalesces each single-value field to "".
		/// </summary>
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

		public string Objeto_soc { get; set; }

		public string Domicilio_real { get; set; }

		public string Actividad { get; set; }

		public override void setCampos(IDictionary<string, PdfFormField> formFields)
		{
			// Importador and Exportador must be assigned, because Simi leaves them null. Keys end
			// in _12 and _11 and must match the template, or the indexer throws.
			formFields["1Domicilio Especial  2Teléfono  3Correo Electrónico_12"].SetValue(base.Importador.StringParaForm());
			formFields["1Apellido y Nombre  Razón Social  2Domicilio  3País_11"].SetValue(base.Exportador.StringParaForm());
			formFields["fill_7_11"].SetValue(denominacion_tecnicaycomercial ?? "");
			formFields["fill_9_9"].SetValue(norma ?? "");
			formFields["fill_11_10"].SetValue(organismo ?? "");
			formFields["fill_13_10"].SetValue(certificado ?? "");
			// Nulls among the three parts become empty lines, so the field always holds two CRLFs;
			// with all three unset it is "\r\n\r\n".
			formFields["Objeto Social  Domicilio Real donde se desarrollan las actividades  Descripción de la Actividad desarrollada que acredite su condición de usuario_3"].SetValue(Objeto_soc + "\r\n" + Domicilio_real + "\r\n" + Actividad);
		}

		public override string getArchivo()
		{
			return "anexo13.pdf";
		}

		public override void agregarPaginas(ICollection<int> listaPaginas)
		{
			if (listaPaginas == null)
			{
				throw new ArgumentNullException();
			}
			// Each call adds the single value 14.
			listaPaginas.Add(14);
		}
	}
}
