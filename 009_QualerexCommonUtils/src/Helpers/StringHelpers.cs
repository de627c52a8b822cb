using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;

  
namespace Qualerex.Common.Utils.Helpers
{
    public static class StringHelpers
    {
        #region Environment Variable Interpretations

        /// <summary>
        /// Get full path from path sub-path and abbreviation %IMAGINET_ROOT% (as string)
        /// </summary>
        /// <param name="subPath"> Sub-path e.g. @"Archive\Shell\Utils\gpviz" </param>
        public static string ImaginetRootPath(string subPath)
        {
            // If IMAGINET_ROOT is unset, root is null and the result starts with a backslash.
            var root = Environment.GetEnvironmentVariable("IMAGINET_ROOT");

            // The replace runs twice, so runs of up to four backslashes shrink to one; this also
            // collapses a UNC "\\server" prefix.
            return (root + "\\" + subPath).Replace("\\\\", "\\").Replace("\\\\", "\\");
        }

        public static string ImaginetEnvironmentVariablesInterpretation(string text)
        {
            return EnvironmentVariablesInterpretation(text, "IMAGINET_");
        }

        public static string EnvironmentVariablesInterpretation(string text, string prefix = null)
        {
            var result = text;
            // Backslash collapsing is done only when the input itself had no double backslash, so
            // intended UNC paths in the input are kept.
            var needToCheckDoubleSlashes = !text.Contains(@"\\");
               
            while (true) // loop is needed since there are nested environment variables (e.g. %IMAGINET_TMP% contains %IMAGINET_ROOT%)
            {
                foreach (DictionaryEntry envVar in Environment.GetEnvironmentVariables())
                {
                    var key = envVar.Key.ToString();

                    // prefix is compared against the upper-cased key, so it must be given in upper
                    // case.
                    if (prefix == null || key.ToUpper().StartsWith(prefix))
                    {
                        if (result.ToUpper().Contains("%" + key.ToUpper() + "%"))
                        {
                            var value = envVar.Value.ToString();

                            // The key is escaped before going into the regex, so it matches
                            // literally. A '$' in the value is treated as
                            // a substitution token.
                            result = Regex.Replace(result, "%" + Regex.Escape(key) + "%", value, RegexOptions.IgnoreCase);

                            if (needToCheckDoubleSlashes)
                            {
                                result = result.Replace(@"\\", @"\"); // E.g. %IMAGINET_ROOT%\ might become double slash at the end.
                            }
                        }
                    }
                }
                
                // Repeats until a pass changes nothing. A variable whose value refers to itself,
                // directly or through others, makes this loop never end.
                if (result == text)  // We're done
                {
                    break;   
                }
                text = result; // Check the text again - Environment variables can contain nested environment variables.
            }

            return result;
        }        
        #endregion

        #region Pretty Printing / Indentations

        /// <summary>
        /// Inserts line breaks after commas outside strings and aligns each level to the column
        /// just after its opening bracket. Existing whitespace is kept, and unbalanced closing
        /// brackets make Pop throw.
        /// </summary>
        public static string JSON_PrettyPrinter(string inputText)
        {
            bool escaping = false;
            bool inQuotes = false;
            int indentation = 0;
            int prevnIndentation = 0;
            int tabbing = 8;
            Stack<int> parenthesisStack = new Stack<int>();
            StringBuilder sb = new StringBuilder();
            int cursor = 0;

            foreach (char c in inputText)
            {
                sb.Append(c);

                cursor++;

                // The character after a backslash is skipped, so \" inside a string does not
                // toggle inQuotes.
                if (escaping)
                {
                    escaping = false;
                }
                else if (c == '\\')
                {
                    escaping = true;
                }
                else if (c == '\"')
                {
                    inQuotes = !inQuotes;
                }
                else if (!inQuotes)
                {
                    if (c == ',')
                    {
                        // insert a line break after the comma
                        sb.Append("\r\n");
                        cursor = 0;

                        for (int i = 0; i < indentation; i++)
                        {
                            sb.Append(" ");
                            ++cursor;
                        }
                    }
                    else if (c == '[' || c == '{')
                    {
                        // entering an array or object, indent the next lines.
                        parenthesisStack.Push(prevnIndentation);
                        indentation = cursor;
                        prevnIndentation = cursor;
                    }
                    else if (c == ']' || c == '}')
                    {
                        // leaving an array or object, unindent
                        prevnIndentation = parenthesisStack.Pop();
                        indentation = prevnIndentation;
                    }
                    else if (c == ':')
                    {
                        // insert spaces after the colon
                        while (((cursor) % tabbing) != 0)
                        {
                            sb.Append(' ');
                            ++cursor;
                        }
                    }
                }
            }
            return sb.ToString();
        }

        public static string IndentLines(string lines)
        {
            return '\t' + lines.Replace("\n", "\n\t");
        }
        #endregion
        
        /// <summary>
        /// Cuts line at each separator in turn, searching from the end of the previous one. Returns
        /// separators.Length+1 tokens, or null if any separator is missing or nothing follows the
        /// last one.
        /// </summary>
        public static string[] Split(string line, params string[] separators)
        {
            var tokens = new string[separators.Length + 1];

            var startIndex = 0;
            var index = 0;
            for (var i = 0; i < separators.Length; i++)
            {
                if (startIndex >= line.Length)
                {
                    return null;
                }
                index = line.IndexOf(separators[i], startIndex);

                if (index < startIndex)
                {
                    return null;
                }

                tokens[i] = line.Substring(startIndex, index - startIndex);

                // Moves startIndex to just past the separator just found.
                startIndex += index - startIndex + separators[i].Length;
            }

            // index still points at the start of the last separator, so adding its length gives
            // the start of the trailing token.
            index += separators[separators.Length - 1].Length;

            if (index >= line.Length)
            {
                return null;
            }

            tokens[separators.Length] = line.Substring(index, line.Length - index);

            return tokens;
        }

        #region Exception handling

        /// <summary>
        /// Formats as [Type: Message.] and indents inner exceptions below it. For
        /// AggregateException all inner exceptions are listed, so its single InnerException is not
        /// repeated.
        /// </summary>
        public static string GetSummary(this Exception ex, bool addStackTrace = false)
        {
            string innerExceptions = null;

            if (ex is AggregateException)
            {
                var aggregateException = (AggregateException)ex;

                if (aggregateException.InnerExceptions != null && aggregateException.InnerExceptions.Count > 0)
                {
                    innerExceptions = String.Join(",\n", aggregateException.InnerExceptions.Select(ie => GetSummary(ie, addStackTrace)).ToArray());
                }
            }

            if (innerExceptions == null && ex.InnerException != null)
            {
                innerExceptions = GetSummary(ex.InnerException, addStackTrace);
            }

            // A period is appended only when missing, so messages do not end with "..".
            var message = (ex.Message == null || ex.Message.EndsWith(".")) ? ex.Message
                                                                           : ex.Message + ".";

            if (addStackTrace && !String.IsNullOrEmpty(ex.StackTrace))
            {
                message += "\n" + ex.StackTrace.Replace("   ", "    ");
            }

            return String.Format("[{0}: {1}{2}]",
                                     ex.GetType().Name,
                                     message,
                                     !string.IsNullOrEmpty(innerExceptions) ? "\nInner exceptions:\n" + IndentLines(innerExceptions) : string.Empty);
        }

        #endregion

        #region Nulls

        public static string EmptyIfNull(string s)
        {
            return DefaultIfNull(s, String.Empty);
        }


        public static string EmptyIfNull(object o)
        {
            // For a non-null object this is its ToString(), and for null it is the empty string.
            return DefaultIfNull(o, String.Empty).ToString();
        }

        public static T DefaultIfNull<T>(T o, T defaultValue)
        {
            return o == null ? defaultValue : o;
        }

        #endregion

        #region CFG keys

        public static bool IsCFGKeyConvention(string key)
        {
            if (String.IsNullOrWhiteSpace(key))
            {
                return false;
            }

            // Only all-lowercase keys pass; digits and '_' are unchanged by ToLower. Any non-ASCII
            // letter fails the All check.
            if (key == key.ToLower())
            {
                return key.All(c => c.IsEnglishLetter() || c.IsDigit() || c == '_');
            }

            return false;
        }

        public static bool IsEnglishLetter(this char c)
        {
            return ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z'));
        }

        public static bool IsDigit(this char c)
        {
            return c >= '0' && c <= '9';
        }

        #endregion

        #region Print All - Internally Purposed Methods: Dictionary<>
        public static string GetPrint<K, V>(this Dictionary<K, V> dictionary)
        {
            return String.Format("[{0}]",
                                    String.Join(", ",
                                                dictionary.ToArray()
                                                          .Select(pair => String.Format("{0}={1}", pair.Key, pair.Value))
                                                          .ToArray()
                                                )
                                );
        }
        #endregion

        #region Vector functions

        //---------------------------------------------------------------------------
        // Focus on serializing a vector, to preserve order and duplicates
        //---------------------------------------------------------------------------
        public static void VectorToCsvString(int max_items_per_string,
                List<string> orig_str_vec, List<string> csv_strs_vec)
        {
            // Always false, so only the first occurrence of each string is kept. Output strings
            // hold at most max_items_per_string items joined by ", ". Results are appended to
            // csv_strs_vec without clearing it.
            bool allow_duplicates = false;
            string current_string = "";
            int items_in_current_string = 0;
            bool first_in_current_string = true;
            Dictionary<string, bool> dic = new Dictionary<string, bool>();

            foreach (string str in orig_str_vec)
            {
                if (!allow_duplicates)
                {
                    if (dic.ContainsKey(str))
                        continue;
                    dic.Add(str, true);
                }

                if (!first_in_current_string)
                    current_string += ", ";

                current_string += str;
                first_in_current_string = false;

                ++items_in_current_string;

                // With max_items_per_string ≤ 0 each item makes its own string, since the count is
                // already ≥ max after one item.
                if (items_in_current_string >= max_items_per_string)
                {
                    csv_strs_vec.Add(current_string);
                    current_string = "";
                    items_in_current_string = 0;
                    first_in_current_string = true;
                }
            }
            if (current_string != "")
                csv_strs_vec.Add(current_string);
        }
        #endregion

        #region Escaping

        /// <summary>
        /// Pairs are applied in order, Item1 → Item2. Unescape goes through them in reverse order
        /// and direction so that chained replacements undo one another, e.g. an escape character is
        /// replaced first when escaping and last when unescaping.
        /// </summary>
        public static string Escape(string value, Tuple<string, string>[] escapingMap)
        {
            return ReplaceAll(value, escapingMap, false);
        }

        public static string Unescape(string value, Tuple<string, string>[] escapingMap)
        {
            return ReplaceAll(value, escapingMap.Reverse(), true);
        }

        private static string ReplaceAll(string value, IEnumerable<Tuple<string, string>> replaceMap, bool toFirst)
        {
            // Null input returns the empty string, not null.
            if (String.IsNullOrEmpty(value))
            {
                return String.Empty;
            }

            foreach (var item in replaceMap)
            {
                value = toFirst ? value.Replace(item.Item2, item.Item1) : value.Replace(item.Item1, item.Item2);
            }

            return value;
        }
        #endregion   

        /// <summary>
        /// Converts the string into a literal as it would be written in source code of the given language.
        /// The use of CodePrimitiveExpression is to 'simulate' 'Copy' + 'Paste' of the original literal to C# or VB class code.
        /// </summary>
        /// <param name="input">The string to write as a literal</param> 
        /// <param name="language">Code language (on which the writing of literal will accord - please refer to C#, VB etc..)</param>
        /// <returns>The written literal</returns>
        public static string ToLiteral(this string input, string language = "CSharp")
        {
            using (var stringWriter = new StringWriter())
            {
                using (var provider = CodeDomProvider.CreateProvider(language))
                {
                    provider.GenerateCodeFromExpression(new CodePrimitiveExpression(input), stringWriter, null);
                    
                    return stringWriter.ToString();
                }
            }
        }
    }
}
