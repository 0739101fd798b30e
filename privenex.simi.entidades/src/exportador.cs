/// <summary>
/// Holds three strings that default to empty, and StringParaForm joins them with CRLF: "N", "D" and
/// "P" give "N\r\nD\r\nP". Because StringParaForm is internal, only code in this assembly can call
/// it.
/// </summary>
public class exportador
{
	private string apellido_nombre_razonsocial = "";

	private string domcilio = "";

	private string pais = "";

	public string Apellido_nombre_razonsocial
	{
		get
		{
			return apellido_nombre_razonsocial;
		}
		set
		{
			apellido_nombre_razonsocial = value;
		}
	}

	public string Domcilio
	{
		get
		{
			return domcilio;
		}
		set
		{
			domcilio = value;
		}
	}

	public string Pais
	{
		get
		{
			return pais;
		}
		set
		{
			pais = value;
		}
	}

	internal string StringParaForm()
	{
		return Apellido_nombre_razonsocial + "\r\n" + domcilio + "\r\n" + pais;
	}
}
