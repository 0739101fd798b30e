/*
 * Annex XII data: Descrip_merca, Norma, Organismo and Certificado plus a three-line field built
 * from Objeto_soc, Domicilio_real and Actividad, filling the anexo12.pdf form. agregarPaginas adds
 * 12 and 13.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using iText.Forms;
using iText.Forms.Fields;

namespace privenex.simi.entidades
{
	public class anexoXII : Simi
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
		/// These auto-properties stay null until set. setCampos tolerates that because
		/// concatenation renders null as empty text.
		/// </summary>
		public string Objeto_soc { get; set; }

		public string Domicilio_real { get; set; }

		public string Actividad { get; set; }

		public override void setCampos(IDictionary<string, PdfFormField> formFields)
		{
			// Party keys end in _11 and _10. The dictionary indexer throws KeyNotFoundException on
			// the first line if the template lacks them.
			formFields["1Domicilio Especial  2Teléfono  3Correo Electrónico_11"].SetValue(base.Importador.StringParaForm());
			formFields["1Apellido y Nombre  Razón Social  2Domicilio  3País_10"].SetValue(base.Exportador.StringParaForm());
			formFields["fill_7_10"].SetValue(descrip_merca ?? "");
			formFields["fill_9_8"].SetValue(norma ?? "");
			formFields["fill_11_9"].SetValue(organismo ?? "");
			formFields["fill_13_9"].SetValue(certificado ?? "");
			// This is the same combined field as in anexoXI, with a _2 suffix. Objeto_soc "O",
			// Domicilio_real "D" and Actividad "A" give "O\r\nD\r\nA".
			formFields["Objeto Social  Domicilio Real donde se desarrollan las actividades  Descripción de la Actividad desarrollada que acredite su condición de usuario_2"].SetValue(Objeto_soc + "\r\n" + Domicilio_real + "\r\n" + Actividad);
		}

		public override string getArchivo()
		{
			return "anexo12.pdf";
		}

		public override void agregarPaginas(ICollection<int> listaPaginas)
		{
			if (listaPaginas == null)
			{
				throw new ArgumentNullException();
			}
			listaPaginas.Add(12);
			listaPaginas.Add(13);
		}
	}
}
