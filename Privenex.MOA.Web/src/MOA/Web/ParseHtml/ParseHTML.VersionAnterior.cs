/*
 * Adds tag handling to the base parser. Parse looks at the current character, and on '<' followed
 * by a letter, '!' or '/' it calls ParseTag. ParseTag fills m_tag and the attribute list, GetTag
 * copies them out with cloned attributes, and BuildTag writes them back as text.
 */
namespace Privenex.MOA.Web.ParseHtml
{
    using System;

    public class ParseHTML : Parse
    {
		public AttributeList GetTag()
		{
			AttributeList a = new AttributeList();
			a.Name = m_tag;
			foreach (Attribute b in List)
				a.Add((Attribute)b.Clone());

			return a;
		}

		public string BuildTag()
		{
			string s = "<";
			s += m_tag;
			
			// The loop stops at the first index where the indexer returns null.
			for (int i = 0; this[i] != null; i++)
			{
				s += " ";

				// An attribute with no value is written as its bare name, wrapped in the delimiter
				// when one is set. With a value, Name "href", Value "a.htm" and Delim '"' produce
				// href="a.htm".
				if (this[i].Value == null)
				{
					if (this[i].Delim != (char)0)
						s += this[i].Delim;

					s += this[i].Name;

					if (this[i].Delim != (char)0)
						s += this[i].Delim;
				}
				else
				{
					s += this[i].Name;

					if (this[i].Value != null)
					{

						s += "=";

						if (this[i].Delim != (char)0)
							s += this[i].Delim;
						
						s += this[i].Value;

						if (this[i].Delim != (char)0)
							s += this[i].Delim;
					}
				}
			}

			s += ">";

			return s;
		}
        protected void ParseTag()
		//  on exit: currentChar == 1st char after tag
		//  parse an HTML element
		{
			m_tag = "";
			Clear();

			// For "<!--x-->", m_tag collects "!--x" without carriage returns, gets "--" appended,
			// and the three Advance calls step past "-->".
			if (GetCurrentChar()=='!' && GetCurrentChar(1)=='-' && GetCurrentChar(2)=='-')
			{
				while (!Eof())
				{
					if (GetCurrentChar()=='-' && GetCurrentChar(1)=='-' && GetCurrentChar(2)=='>')
						break;

					if (GetCurrentChar()!='\r')
						m_tag +=GetCurrentChar();

					Advance();
				}

				m_tag +="--";
				Advance();Advance();Advance();
				ParseDelim = (char)0;
			}
			else
			{
				while (!Eof())
				{
					if (IsWhiteSpace(GetCurrentChar()) || GetCurrentChar()=='>')
						break;

					m_tag +=GetCurrentChar();
					Advance();
				}
				EatWhiteSpace();

				while (GetCurrentChar()!='>')
				{
					// These are reset on each pass so that no previous attribute's name, value or
					// delimiter carries over.
					ParseName = "";
					ParseValue = "";
					ParseDelim = (char)0;

					ParseAttributeName();
					if (GetCurrentChar()=='>')
					{
						AddAttribute();
						break;
					}

					ParseAttributeValue();
					AddAttribute();
				}
				// Consumes the closing '>'.
				Advance();
			}
		}

		public char Parse()
		{
			if  (GetCurrentChar()=='<')
			{
				Advance();
				// ToUpper lets lowercase tag names pass the letter test. If the test fails, the
				// '<' has already been consumed and '<' is returned; a return of 0 means a tag is
				// ready for GetTag.
				char c = Char.ToUpper(GetCurrentChar());
				if ((c>='A' && c<='Z') || c == '!' || c=='/')
				{
					ParseTag();
					return (char)0;
				}
				else
					return '<';
			}
			else
				return AdvanceCurrentChar();
		}

    }    
}
