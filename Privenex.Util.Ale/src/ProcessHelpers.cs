using System;
using System.Diagnostics;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections.Generic;

namespace Privenex.Util.Ale
{
	public static class ProcessHelpers
	{
		static string EncodeArguments(IEnumerable<string> arguments)
		{
			var argumentsBuilder = new StringBuilder();

			foreach (string argument in arguments) {
				if (argumentsBuilder.Length > 0) argumentsBuilder.Append(" ");

				// From http://msdn.microsoft.com/en-us/library/windows/desktop/bb776391(v=vs.85).aspx:
				//
				// - Arguments are delimited by white space, which is either a space or a tab.
				//
				// - A string surrounded by double quotation marks ("string") is interpreted as a single argument, regardless of white space contained within.
				//   A quoted string can be embedded in an argument.
				//
				// - A double quotation mark preceded by a backslash (\") is interpreted as a literal double quotation mark (").
				//
				// - Backslashes are interpreted literally, unless they immediately precede a double quotation mark.
				//
				// - If an even number of backslashes is followed by a double quotation mark, then one backslash (\) is placed in the argv array for every pair of
				//   backslashes (\\), and the double quotation mark (") is interpreted as a string delimiter.
				//
				// - If an odd number of backslashes is followed by a double quotation mark, then one backslash (\) is placed in the argv array for every pair of
				//   backslashes (\\) and the double quotation mark is "escaped" by the remaining backslash, causing a literal double quotation mark (") to be
				//   placed in argv.

				string encoded = Regex.Replace(argument, @"(\\*)""", @"$1\$0");
				// Arguments containing whitespace are wrapped in quotes. Trailing backslashes are
				// doubled so the closing quote is not escaped. Non-empty arguments without
				// whitespace are left unquoted; an empty argument is written as a pair of quotes.
				encoded = Regex.Replace(encoded, @"^(.*\s.*?)(\\*)$", @"""$1$2$2""");
				if (encoded.Length == 0) encoded = "\"\"";

				argumentsBuilder.Append(encoded);
			}

			return argumentsBuilder.ToString();
		}

		public static Process Run(String fileName, params String[] arguments) {
			// The encoded string is passed as the single argument line, so the target's parser
			// splits it back into the original items.
			return Process.Start(fileName, EncodeArguments(arguments));
		}

		public static Process Run(String fileName, IEnumerable<String> arguments) {
			return Process.Start(fileName, EncodeArguments(arguments));
		}
	}
}
