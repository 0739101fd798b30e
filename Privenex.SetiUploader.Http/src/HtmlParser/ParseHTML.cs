/*
 * Reads HTML one character at a time on top of the base Parse class. Parse returns ordinary text
 * characters and, when it meets a tag, consumes the whole tag and returns '\0'. ParseTag leaves
 * the tag name in m_tag and the tag's attributes in the inherited attribute list, so GetTag or
 * BuildTag must be called before the next tag is parsed. Comments are kept as a tag whose name
 * starts with "!--" and ends with "--".
 */
using System;
using System.Collections.Generic;

namespace Privenex.SetiUploader.HtmlParser
{
    public class ParseHTML : Parse
    {
        // retrieves the tag with a copy of its attributes
        public AttributeList GetTag()
        {
            // Builds a separate list so the caller keeps the tag after ParseTag clears the
            // parser's own list for the next tag.
            AttributeList newList = new AttributeList();
            newList.Name = m_tag;
            foreach (Attribute oldAttr in List)
            {
                // Each attribute is cloned rather than shared with the inherited list that
                // ParseTag empties.
                newList.Add((Attribute)oldAttr.Clone());
            }
            return newList;
        }

        public string BuildTag()
        {
            string buf = "<";

            buf += m_tag;
            int count = 0;
            // Walks the attributes by index until the indexer yields null.
            while (this[count] != null)
            {
                buf += " ";
                // An attribute without a value is written as its name alone, wrapped in its
                // delimiter when there is one.
                if (this[count].Value == null)
                {
                    if (this[count].Delim != 0x0)
                        buf += this[count].Delim.ToString();
                    buf += this[count].Name;
                    if (this[count].Delim != 0x0)
                        buf += this[count].Delim.ToString();
                }
                else
                {
                    // With a value the form is name=value, delimiter around the value only; for
                    // example, name checked, value x and delimiter '"' give ` checked="x"`.
                    buf += this[count].Name;
                    if (this[count].Value != null)
                    {
                        buf += "=";
                        if (this[count].Delim != 0x0)
                            buf += this[count].Delim.ToString();
                        buf += this[count].Value;
                        if (this[count].Delim != 0x0)
                            buf += this[count].Delim.ToString();
                    }
                }
                count++;
            }

            buf += ">";
            return buf;
        }

        // parses the tag
        protected void ParseTag()
        {
            // Resets the name and the attribute list so nothing from the previous tag carries
            // over.
            m_tag = "";
            Clear();

            // The '<' was already consumed by Parse, so "!--" at the current position marks a
            // comment.
            if (GetCurrentChar() == '!' && GetCurrentChar(1) == '-' && GetCurrentChar(2) == '-')
            {
                // <!-- comment -->
                while (!Eof())
                {
                    if (GetCurrentChar() == '-' && GetCurrentChar(1) == '-' && GetCurrentChar(2) == '>')
                    {
                        break;
                    }
                    // Carriage returns are dropped from the comment text.
                    if (GetCurrentChar() != '\r')
                        m_tag += GetCurrentChar().ToString();
                    Advance();
                }
                // For "<!-- hi -->" this gives m_tag "!-- hi --", and the three Advance calls step
                // past "-->".
                m_tag += "--";
                Advance();
                Advance();
                Advance();
                ParseDelim = (char)0x0;
            }
            else
            {
                // get the tag part
                while (!Eof())
                {
                    // The tag name ends at whitespace or '>', so "<br>" gives "br".
                    if (IsWhiteSpace(GetCurrentChar()) || GetCurrentChar() == '>')
                    {
                        break;
                    }
                    m_tag += GetCurrentChar().ToString();
                    Advance();
                }
                EatWhiteSpace();

                // get attributes

                while (!(GetCurrentChar() == '>'))
                {
                    ParseName = "";
                    ParseValue = "";
                    ParseDelim = (char)0x0;

                    // first parse attribute name
                    ParseAttributeName();
                    // When '>' follows the name directly, the name is kept as a valueless
                    // attribute and the loop ends.
                    if (GetCurrentChar() == '>')
                    {
                        // attribute w/o value, so add
                        AddAttribute();
                        break;
                    }

                    // check if we have an attribute value
                    ParseAttributeValue();
                    AddAttribute();
                }

                // Consumes the closing '>' so the next Parse starts on the text after the tag.
                Advance();
            }
        }

        // parse the html, gets the next char, if it is a tag, it will parse it
        // till done and return '\0', otherwise returns the char...
        public char Parse()
        {
            char chRet;

            // <
            if (GetCurrentChar() == '<')
            {
                // explore tag
                Advance();
                // Upper-casing lets one A–Z range test accept lower-case tag names too.
                char tchar = Char.ToUpper(GetCurrentChar());
                if ((tchar >= 'A' && tchar <= 'Z') || (tchar == '!') || (tchar == '/'))
                {
                    // if next char is A-Z, ! or / then it is a tag
                    ParseTag();
                    // A zero character tells the caller that a tag was parsed, not text.
                    chRet = (char)0x0;
                }
                else
                {
                    // otherwise the < is just regular text
                    chRet = '<';
                }
            }
            else
            {
                // regular text
                chRet = AdvanceCurrentChar();
            }

            return chRet;
        }


    }
}
