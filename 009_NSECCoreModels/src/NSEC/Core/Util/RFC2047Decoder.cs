/*
 * Decodes MIME encoded-words of the form =?charset?Q?text?= or =?charset?B?text?= inside a string
 * and leaves the plain text around them in place. Parse scans the input and collects each encoded
 * word. It hands each word to ParseEncodedWord, which reads the charset and the encoding letter.
 * That method then base64-decodes the text or passes it to ParseQuotedPrintable, which can also
 * decode a whole quoted-printable string on its own.
 */
using System;
using System.Linq;
using System.Text;

namespace NSEC.Core.Util {
    public static class RFC2047Decoder {
        public static string Parse(string input) {
            StringBuilder output = new StringBuilder();
            StringBuilder tempWord = new StringBuilder();
            StringBuilder tempASCII = new StringBuilder();
            // inWord is set from an opening "=?" until its closing "?="; text outside words
            // gathers in tempASCII and text inside in tempWord.
            bool inWord = false;
            bool firstASCIIWordFound = false;
            // markers counts '?' inside a word: in "=?UTF-8?Q?a?=" the one after '=' makes 1,
            // after the charset 2, after Q 3, and the last one, followed by '=', makes 4 and
            // closes the word.
            int markers = 0;
            for(int i = 0; i < input.Length; ) {
                char c = input[i];
                // Look for special data
                switch(c) {
                    case '=':
                        char nextEquals = i == input.Length - 1 ? ' ' : input[i + 1];
                        if(!inWord && nextEquals == '?') {
                            // Whitespace-only text between two encoded words is dropped so they
                            // join directly; text before the first word is kept as is.
                            if(!firstASCIIWordFound || (firstASCIIWordFound && tempASCII.ToString().Trim().Length > 0)) {
                                output.Append(tempASCII.ToString());
                            }
                            tempASCII = new StringBuilder();
                            // The '=' is not consumed here; because inWord is now set, it is
                            // appended below as the first char of tempWord.
                            firstASCIIWordFound = true;
                            inWord = true;
                            markers = 0;
                        }
                        break;

                    case '?':
                        if(inWord) {
                            markers++;
                            char next = i == input.Length - 1 ? ' ' : input[i + 1];
                            // Requiring more than three markers stops Q text that starts with '='
                            // from ending the word early, as in "=?UTF-8?Q?=C3=A9?=", where marker
                            // 3 is followed by '='.
                            if(markers > 3 && next =='=') {
                                inWord = false;
                                tempWord.Append(c);
                                tempWord.Append(next);
                                output.Append(ParseEncodedWord(tempWord.ToString()));
                                tempWord = new StringBuilder();
                                // Skips both the '?' and the '=', which were appended by hand.
                                i += 2;
                                continue;
                            }
                        }
                        break;

                }

                if(inWord) {
                    // In Q encoding an underscore stands for a space.
                    tempWord.Append(('_' == c) ? ' ' : c);
                    i++;
                }
                else {
                    tempASCII.Append(c);
                    i++;
                }
            }

            // Trailing plain text is flushed; a word still open at the end is not added.
            output.Append(tempASCII.ToString());

            return output.ToString();
        }

        /// <summary>
        /// Returns the input unchanged unless it starts with "=?" and ends with "?=".
        /// </summary>
        private static string ParseEncodedWord(string input) {
            StringBuilder output = new StringBuilder();
            if(!input.StartsWith("=?"))
                return input;
            if(!input.EndsWith("?="))
                return input;

            // Get encoding
            string encAsString = input.Substring(2, input.IndexOf("?", 2, StringComparison.Ordinal) - 2);

            Encoding enc = Encoding.ASCII;

            if(!String.IsNullOrEmpty(encAsString))
                enc = Encoding.GetEncoding(encAsString);

            // For "=?UTF-8?B?...?=", the charset has length 5, so the letter is at index 8 and the
            // text starts at 10.
            char encType = input[encAsString.Length + 3];

            int textPos = encAsString.Length + 5;
            switch(Char.ToLowerInvariant(encType)) {
                case 'q':
                    output.Append(ParseQuotedPrintable(enc, input, textPos, true));
                    break;
                case 'b':
                    // The closing "?=" is cut off before decoding; a letter other than Q or B
                    // yields an empty string.
                    byte[] dataAsBytes = Convert.FromBase64String(input.Substring(textPos, input.Length - textPos - 2));
                    string tempStr = enc.GetString(dataAsBytes);
                    output.Append(tempStr);
                    break;

            }
			return output.ToString();
        }

		public static string ParseQuotedPrintable(Encoding enc, string input)
		{
			return (ParseQuotedPrintable(enc, input, 0, false));
		}

		/// <summary>
		/// Decodes in place: cursor is the write index and never passes pos, so output overwrites
		/// the buffer from startPos.
		/// </summary>
		public static string ParseQuotedPrintable(Encoding enc, string input, int startPos, bool skipQuestionEquals)
		{
			byte[] buf = Encoding.ASCII.GetBytes(input);

			int pos = startPos;
			int cursor = pos;
			while (pos < buf.Length)
			{
				byte c = buf[pos];

				switch (c)
				{
				    default:
						buf[cursor] = buf[pos];
						cursor++;
						pos++;
						break;

				    case (byte)'=':
				        // An '=' among the last two bytes cannot carry a hex pair and is copied
				        // literally.
				        if (pos < buf.Length - 2)
				        {
				            int cnt = 0;
				            for (int i = 0; i < 2; i++)
				            {
				                char outer = (char) buf[pos + i + 1];
				                if (('\r' == outer) || ('\n' == outer))
				                    cnt++;
				            }

				            // A soft line break: the '=' and the counted CR/LF bytes are dropped.
				            if (cnt > 0)
				            {
				                pos += 1 + cnt;
				            }
				            else
				            {
				                try
				                {
				                    char[] data = new char[2];
				                    data[0] = (char) buf[pos + 1];
				                    data[1] = (char) buf[pos + 2];

				                    // "=3D" becomes the byte 0x3D; if the pair is not hex, only
				                    // the '=' is dropped.
				                    byte b2 = Convert.ToByte(new string(data, 0, 2), 16);

				                    buf[cursor] = b2;
				                    cursor++;
				                    pos += 3;
				                }
				                catch (Exception)
				                {
				                    pos++;
				                }
				            }
				        }
				        else
				        {
				            buf[cursor] = buf[pos];
				            cursor++;
				            pos++;
				        }
				        break;

                    case (byte) '?':
                        // With skipQuestionEquals, a closing "?=" is dropped instead of copied.
                        if (skipQuestionEquals && buf[pos+1] == '=')
                        {
                            pos += 2;
                        }
                        else
                        {
                            buf[cursor] = buf[pos];
                            cursor++;
                            pos++;
                        }
                        break;
				}
			}

			string ret = string.Empty;
			// Only bytes written between startPos and cursor are decoded; none gives an empty
			// string.
			int cnt2 = cursor - startPos;
			if (cnt2 > 0)
				ret = enc.GetString(buf, startPos, cnt2);

			return (ret);
		}
	}
}
