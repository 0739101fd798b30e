using System;
using System.Collections;

namespace Privenex.MOA.Web.ParseHtml
{
    /// <summary>
    /// Atributo de una etiqueta: nombre, valor (null si el atributo no tiene valor) y el delimitador
    /// con que venia el valor ('"', '\'' o '\0').
    /// </summary>
    public class Attribute : ICloneable
    {
        public string Name;
        public string Value;
        public char Delim;

        public Attribute()
        {
        }

        public Attribute(string name, string value, char delim)
        {
            Name = name;
            Value = value;
            Delim = delim;
        }

        public object Clone()
        {
            return new Attribute(Name, Value, Delim);
        }
    }

    /// <summary>
    /// Etiqueta leida: su nombre y sus atributos. El indice por nombre no distingue mayusculas y
    /// devuelve null si la etiqueta no tiene ese atributo; el indice por posicion devuelve null
    /// pasado el ultimo.
    /// </summary>
    public class AttributeList
    {
        protected ArrayList m_list = new ArrayList();

        public string Name;

        public ArrayList List
        {
            get { return m_list; }
        }

        public int Count
        {
            get { return m_list.Count; }
        }

        public void Add(Attribute a)
        {
            m_list.Add(a);
        }

        public void Clear()
        {
            m_list.Clear();
        }

        public Attribute this[int index]
        {
            get { return index >= 0 && index < m_list.Count ? (Attribute)m_list[index] : null; }
        }

        public Attribute this[string name]
        {
            get
            {
                foreach (Attribute a in m_list)
                {
                    if (string.Equals(a.Name, name, StringComparison.OrdinalIgnoreCase))
                    {
                        return a;
                    }
                }
                return null;
            }
        }
    }

    /// <summary>
    /// Recorrido caracter a caracter del HTML (Source) con la lectura de nombres y valores de
    /// atributos que usa ParseHTML para armar cada etiqueta.
    /// </summary>
    public class Parse : AttributeList
    {
        private string m_source = "";
        private int m_idx;
        protected string m_tag;

        public string ParseName;
        public string ParseValue;
        public char ParseDelim;

        public string Source
        {
            get { return m_source; }
            set
            {
                m_source = value ?? "";
                m_idx = 0;
            }
        }

        public bool Eof()
        {
            return m_idx >= m_source.Length;
        }

        /// <summary>
        /// Caracter actual (o el que esta peek posiciones adelante). Pasado el final devuelve '>', asi
        /// una etiqueta cortada al final de la pagina termina en vez de quedar esperando su cierre.
        /// </summary>
        public char GetCurrentChar()
        {
            return GetCurrentChar(0);
        }

        public char GetCurrentChar(int peek)
        {
            int i = m_idx + peek;
            return i < m_source.Length ? m_source[i] : '>';
        }

        public void Advance()
        {
            m_idx++;
        }

        public char AdvanceCurrentChar()
        {
            char c = GetCurrentChar();
            Advance();
            return c;
        }

        public static bool IsWhiteSpace(char ch)
        {
            return "\t\n\r ".IndexOf(ch) != -1;
        }

        public void EatWhiteSpace()
        {
            while (!Eof() && IsWhiteSpace(GetCurrentChar()))
            {
                Advance();
            }
        }

        /// <summary>Lee el nombre del atributo hasta un blanco, '=' o '>'.</summary>
        public void ParseAttributeName()
        {
            EatWhiteSpace();
            while (!Eof())
            {
                char c = GetCurrentChar();
                if (IsWhiteSpace(c) || c == '=' || c == '>')
                {
                    break;
                }
                ParseName += c;
                Advance();
            }
            EatWhiteSpace();
        }

        /// <summary>
        /// Lee el valor despues del '=' (entre comillas simples o dobles, o hasta un blanco o '>');
        /// un atributo sin '=' queda con valor null.
        /// </summary>
        public void ParseAttributeValue()
        {
            if (GetCurrentChar() != '=')
            {
                ParseValue = null;
                return;
            }
            Advance();
            EatWhiteSpace();
            char c = GetCurrentChar();
            if (c == '"' || c == '\'')
            {
                ParseDelim = c;
                Advance();
                while (!Eof() && GetCurrentChar() != ParseDelim)
                {
                    ParseValue += GetCurrentChar();
                    Advance();
                }
                Advance();
            }
            else
            {
                while (!Eof() && !IsWhiteSpace(GetCurrentChar()) && GetCurrentChar() != '>')
                {
                    ParseValue += GetCurrentChar();
                    Advance();
                }
            }
            EatWhiteSpace();
        }

        /// <summary>Agrega el atributo leido (ParseName, ParseValue, ParseDelim) a la etiqueta actual.</summary>
        public void AddAttribute()
        {
            if (string.IsNullOrEmpty(ParseName))
            {
                return;
            }
            Add(new Attribute(ParseName, ParseValue, ParseDelim));
        }
    }
}
