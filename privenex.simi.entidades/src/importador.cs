/// <summary>
/// Holds an address, a phone code, a phone number and a mail value as strings that default to
/// empty. StringParaForm puts them on three CRLF-separated lines with the code in parentheses: "D",
/// "11", "4000" and "C" give "D\r\n(11) 4000\r\nC".
/// </summary>
public class importador
{
	private string telefono_codigo = "";

	private string domicilio = "";

	private string telefono = "";

	private string correo = "";

	public string Telefono_codigo
	{
		get
		{
			return telefono_codigo;
		}
		set
		{
			telefono_codigo = value;
		}
	}

	public string Domicilio
	{
		get
		{
			return domicilio;
		}
		set
		{
			domicilio = value;
		}
	}

	public string Telefono
	{
		get
		{
			return telefono;
		}
		set
		{
			telefono = value;
		}
	}

	public string Correo
	{
		get
		{
			return correo;
		}
		set
		{
			correo = value;
		}
	}

	public string StringParaForm()
	{
		return Domicilio + "\r\n(" + Telefono_codigo + ") " + Telefono + "\r\n" + Correo;
	}
}
