using System;
using System.Collections.Generic;

namespace Privenex.SetiUploader.HtmlParser
{
    /// <summary>
    /// Un atributo de un tag: nombre, valor (null si el atributo no tiene valor) y el delimitador
    /// con que venia el valor (' o ", 0 si no tenia).
    /// </summary>
    public class Attribute : ICloneable
    {
        public string Name = "";
        public string Value = null;
        public char Delim = (char)0x0;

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
    /// Lista de atributos de un tag; Name es el nombre del tag. Los indexadores devuelven null
    /// cuando el atributo no existe.
    /// </summary>
    public class AttributeList : Attribute
    {
        protected List<Attribute> m_list = new List<Attribute>();

        public List<Attribute> List
        {
            get { return m_list; }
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
            get
            {
                if (index < 0 || index >= m_list.Count)
                    return null;
                return m_list[index];
            }
        }

        public Attribute this[string name]
        {
            get
            {
                foreach (Attribute a in m_list)
                {
                    if (string.Equals(a.Name, name, StringComparison.OrdinalIgnoreCase))
                        return a;
                }
                return null;
            }
        }
    }

    /// <summary>
    /// Estado del recorrido caracter a caracter del HTML (Source) y lectura de los atributos del
    /// tag actual. Pasado el final, GetCurrentChar devuelve '>' para que un tag sin cerrar termine.
    /// </summary>
    public class Parse : AttributeList
    {
        protected string m_source = "";
        protected int m_idx = 0;
        protected string m_tag = "";
        protected string ParseName = "";
        protected string ParseValue = "";
        protected char ParseDelim = (char)0x0;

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

        public char GetCurrentChar()
        {
            return GetCurrentChar(0);
        }

        public char GetCurrentChar(int peek)
        {
            if (m_idx + peek < m_source.Length)
                return m_source[m_idx + peek];
            return '>';
        }

        public void Advance()
        {
            if (m_idx < m_source.Length)
                m_idx++;
        }

        public char AdvanceCurrentChar()
        {
            char ch = GetCurrentChar();
            Advance();
            return ch;
        }

        public static bool IsWhiteSpace(char ch)
        {
            return ch == ' ' || ch == '\t' || ch == '\r' || ch == '\n' || ch == '\f';
        }

        public void EatWhiteSpace()
        {
            while (!Eof() && IsWhiteSpace(GetCurrentChar()))
                Advance();
        }

        /// <summary>
        /// Lee el nombre del atributo hasta un espacio, '=' o '>', y deja el cursor en lo que sigue.
        /// </summary>
        protected void ParseAttributeName()
        {
            EatWhiteSpace();
            while (!Eof())
            {
                char ch = GetCurrentChar();
                if (IsWhiteSpace(ch) || ch == '=' || ch == '>')
                    break;
                ParseName += ch.ToString();
                Advance();
            }
            EatWhiteSpace();
        }

        /// <summary>
        /// Lee el valor que sigue a '=' (entre comillas simples o dobles, o hasta un espacio o '>').
        /// Sin '=' el atributo queda sin valor (null).
        /// </summary>
        protected void ParseAttributeValue()
        {
            if (GetCurrentChar() != '=')
            {
                ParseValue = null;
                return;
            }
            Advance();
            EatWhiteSpace();
            char ch = GetCurrentChar();
            if (!Eof() && (ch == '"' || ch == '\''))
            {
                ParseDelim = ch;
                Advance();
                while (!Eof() && GetCurrentChar() != ParseDelim)
                {
                    ParseValue += GetCurrentChar().ToString();
                    Advance();
                }
                Advance();
            }
            else
            {
                while (!Eof() && !IsWhiteSpace(GetCurrentChar()) && GetCurrentChar() != '>')
                {
                    ParseValue += GetCurrentChar().ToString();
                    Advance();
                }
            }
            EatWhiteSpace();
        }

        protected void AddAttribute()
        {
            Add(new Attribute(ParseName, ParseValue, ParseDelim));
        }
    }
}
