/*
 * Renders expression nodes as C#-like source text. Values become literals, fields become member
 * access on a variable named data, operators become parenthesized infix chains, other functions
 * become call syntax, and lists become bracketed. Function arguments arrive as already-rendered
 * strings.
 */
using System;
using Qualerex.Common.Utils.Helpers;

namespace Qualerex.Common.Utils.Serializable.Expressions
{
    public class SimpleExpressionTranslator : IExpressionTranslator
    {
        public string TranslateValue(string returnType, string val)
        {
            if (val == null) 
            { 
                return "null"; 
            }
            if (SimpleExpressions.ReturningType.STRING.ToString().Equals(returnType))
            {
                return val.ToLiteral("CSharp");
            }
            if (SimpleExpressions.ReturningType.BOOLEAN.ToString().Equals(returnType))
            {
                return TranslateSimpleBoolean(val);
            }
            return val;
        }
        public string TranslateField(string returnType, string context, string path)
        {
            // Context "order" with path "Id" gives "data.order.Id". An empty context gives
            // "data.Id".
            return string.Format("data{0}.{1}", 
                string.IsNullOrEmpty(context) ? string.Empty : "." + context, path);
        }
        public string TranslateFunction(Function function, string returnType, string name, string[]arguments)
        {
           // Operator names become infix only when there are two or more arguments, and the enum
           // name itself is used as the joining token. For example, EQUAL with a and b gives "(a
           // EQUAL b)". NOT, with one argument, falls through to "NOT(x)".
           if (
               (Enum.IsDefined(typeof(SimpleExpressions.LogicalOperator), name) || Enum.IsDefined(typeof(SimpleExpressions.ComparisonOperator), name) || Enum.IsDefined(typeof(SimpleExpressions.ArithmeticOperator), name))
             && arguments.Length > 1)
           {
               return string.Format("({0})", string.Join(string.Format(" {0} ", name), arguments));
           }
           if (name == "NULL" && arguments.Length == 0)
           {
               return "null";
           }
           return string.Format("{0}({1})", name, string.Join(", ", arguments));
        }
        public string TranslateExpressionsList(string returnType, string[] expressions)
        {
            return string.Format("[{0}]", string.Join(", ", expressions));
        }

        /// <summary>
        /// Accepts true, t, yes, y or 1 in any case. Any other text, and null, gives "false".
        /// </summary>
        public static string TranslateSimpleBoolean(string val)
        {
            if (val == null) { return "false"; }
            var valLower = val.ToLower();
            return (valLower == "true" || valLower == "t" || valLower == "yes" || valLower == "y" || valLower == "1").ToString().ToLower();
        }
    }
}
