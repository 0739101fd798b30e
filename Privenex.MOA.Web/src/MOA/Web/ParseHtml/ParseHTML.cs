/*
 * Turns an HTML string into a stream of text characters and tags, using the cursor helpers, m_tag
 * and attribute list inherited from Parse. Callers set Source and call Parse() until Eof(). A '\0'
 * result means a whole tag was consumed, and GetTag() then returns its name and attributes. A
 * comment is read as one tag whose name holds the comment text. BuildTag turns the current tag
 * back into markup.
 */
namespace Privenex.MOA.Web.ParseHtml
{
    public class ParseHTML : Parse
    {
        /// <summary>
        /// Returns the tag just parsed as a new list holding its name and a Clone() of each
        /// attribute. It is a different list from the one the next ParseTag call clears and
        /// refills.
        /// </summary>
        public AttributeList GetTag()
        {
            
            AttributeList result = new AttributeList();
            // the attribute list is the same as the tag

            result.Name = m_tag;

            foreach (Privenex.MOA.Web.ParseHtml.Attribute AttributeItem in List)
            {
                result.Add((Privenex.MOA.Web.ParseHtml.Attribute) AttributeItem.Clone());
            }

            return result;
        }

        /// <summary>
        /// An attribute with a value gives name=value, wrapped in its delimiter if any; one without
        /// a value gives just the name, wrapped the same way. Example: tag "input" with
        /// type="hidden" (Delim '"') and a bare checked gives &lt;input type="hidden" checked&gt;.
        /// </summary>
        public string BuildTag()
        {
            string result = "<";

            result += m_tag;

            // The loop ends at the first index where the indexer yields null.
            for (int i = 0; this[i] != null; i++)
            {
                result += " ";
                if (this[i].Value == null)
                {
                    if (this[i].Delim != 0)
                    {
                        result += this[i].Delim.ToString();
                    }
                    result += this[i].Name;

                    if (this[i].Delim != 0)
                    {
                        result += this[i].Delim.ToString();
                    }
                }
                else
                {
                    result += this[i].Name;
                    if (this[i].Value != null)
                    {
                        result += "=";
                        if (this[i].Delim != 0)
                        {
                            result += this[i].Delim.ToString();
                        }
                        result += this[i].Value;
                        if (this[i].Delim != 0)
                        {
                            result += this[i].Delim.ToString();
                        }
                    }

                }

            }

            result += ">";
            return result;

        }

        protected void ParseTag()
        {
            // grab the tag
            m_tag = "";
            Clear();

            // For "<!-- hola -->" the cursor starts on '!', so m_tag grows to "!-- hola " and then
            // "!-- hola --". Carriage returns are dropped. The three Advance calls step over
            // "-->", and the method returns before the final Advance.
            if ((GetCurrentChar() == '!') && (GetCurrentChar(1) == '-') && (GetCurrentChar(2) == '-'))
            {
                while (!Eof())
                {
                    if (GetCurrentChar() == '-' && (GetCurrentChar(1) == '-') && (GetCurrentChar(2) == '>'))
                    {
                        break;
                    }
                    else if (GetCurrentChar() != '\r')
                    {
                        m_tag += GetCurrentChar().ToString();                        
                        
                    }
                    Advance();

                }
                // Dejo el delimitador de la etiqueta "--"
                m_tag += "--";
                // Dejo la posición en las tres ultimas letras para poder
                // salir de la etiqueta
                Advance();
                Advance();
                Advance();

                ParseDelim = '\0';
                return;

            }
            else
            {

                while (!Eof())
                {
                    // The name ends at whitespace or '>' and keeps the case of the source, so
                    // callers comparing with "form" or "input" only match lowercase markup.
                    if (IsWhiteSpace(GetCurrentChar()) || GetCurrentChar() == '>')
                    {
                        break;
                    }
                    else
                    {
                        m_tag += GetCurrentChar().ToString();
                        Advance();
                    }
                }

                EatWhiteSpace();

                // Each pass resets ParseName, ParseValue and ParseDelim so nothing carries over
                // from the previous attribute. An attribute directly followed by '>', such as a
                // bare checked, is added without calling ParseAttributeValue.
                while (GetCurrentChar() != '>')
                {
                    ParseName = "";
                    ParseValue = "";
                    ParseDelim = '\0';
                    ParseAttributeName();
                    if (GetCurrentChar() == '>')
                    {
                        AddAttribute();
                        break;
                    }
                    ParseAttributeValue();
                    AddAttribute();
                }
            }
            // Steps past the closing '>' so the next Parse() starts on the text after the tag.
            Advance();
        }

        public char Parse()
        {
            if (GetCurrentChar() == '<')
            {
                Advance();
                char Current = char.ToUpper(GetCurrentChar());
                // char.ToUpper makes the letter test case-insensitive. '!' admits comments and
                // declarations, '/' closing tags, whose name then begins with '/', e.g. "/form".
                if ((Current >= 'A' && Current <= 'Z') || (Current == '!' || Current == '/'))
                {
                    ParseTag();
                    return '\0';
                }
                else
                {
                    // A '<' not followed by a letter, '!' or '/', as in "a < b", is returned as
                    // text, with the cursor already past it.
                    return '<';
                }
            }
            else
            {
                // Outside a tag the character comes back through AdvanceCurrentChar, so callers
                // tell tags from text by the '\0' result.
                return AdvanceCurrentChar();
            }
        }
    }
}
