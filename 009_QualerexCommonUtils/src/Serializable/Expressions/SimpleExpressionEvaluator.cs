/*
 * Evaluates expression trees against a flat dictionary that maps field paths to values, producing
 * decimals, booleans, date-times, strings or arrays. Field nodes read the dictionary, list nodes
 * return the array of their children's results, and function nodes are dispatched by name and
 * declared return type to logical, comparison, arithmetic or helper routines. Those routines
 * return null for a call shape they do not accept, such as a wrong argument count or type.
 * EvaluateFunction turns any such null into a NotSupportedException, so a bad call fails instead
 * of yielding a quiet default.
 */
using Qualerex.Common.Utils.Helpers;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Qualerex.Common.Utils.Serializable.Expressions
{
    /// <summary>
    /// A simple implementation of IExpressionEvaluator interface, for evaluating simple logical-like binary expressions.
    /// Arguments are expressions, whose results might be boolean, numeric or string.
    /// </summary>
    public class SimpleExpressionEvaluator : IExpressionEvaluator<Dictionary<string, object>>
    {
        /// <summary>
        /// Evaluates a string input to valid val according to its return type.
        /// </summary>
        /// <param name="returnType">The return type of the expression.</param>
        /// <param name="val">The vlaue to evaluate.</param>
        /// <param name="data">The representational dictionary</param>
        public object EvaluateValue(string returnType, string val, Dictionary<string, object> data)
        {
            // Return types are matched against the exact enum member names, case-sensitively.
            // Decimal.Parse uses the current culture and throws on text it cannot read; for
            // example "12.5" gives 12.5m.
            if (SimpleExpressions.ReturningType.NUMBER.ToString().Equals(returnType))
            {
                return Decimal.Parse(val);
            }
            else if (SimpleExpressions.ReturningType.BOOLEAN.ToString().Equals(returnType))
            {
                // The text first goes through the simple translator's boolean mapping, and then
                // through Boolean.Parse, which throws on anything other than true or false.
                return Boolean.Parse(SimpleExpressionTranslator.TranslateSimpleBoolean(val));
            }
            else if (SimpleExpressions.ReturningType.DATE_TIME.ToString().Equals(returnType))
            {
                // Each date and time return type parses with one fixed pattern. This one expects
                // seconds and a UTC offset after the time.
                return DateTimeHelpers.DateTimeParser(val, "yyyy-MM-dd'T'HH:mm:sszzz");
            }
            else if (SimpleExpressions.ReturningType.DATE.ToString().Equals(returnType))
            {
                return DateTimeHelpers.DateTimeParser(val, "yyyy-MM-dd");
            }
            else if (SimpleExpressions.ReturningType.TIME.ToString().Equals(returnType))
            {
                return DateTimeHelpers.DateTimeParser(val, "HH:mm:ss");
            }
            // Any other return type keeps the raw text unchanged.
            return val;
        }

        /// <summary>
        /// Sets output according to field expression, using the representational data and the return type.
        /// </summary>
        /// <param name="returnType">return type</param>
        /// <param name="context">context - Not used in simple implementation</param>
        /// <param name="path">field path</param>
        /// <param name="data">representation data</param>
        public object EvaluateField(string returnType, string context, string path, Dictionary<string, object> data)
        {
            // A null dictionary or a path that is not present yields null. The context argument
            // plays no part in the lookup.
            if (data != null && data.ContainsKey(path))
            {
                object val = data[path];
                //If data has more than one value for same path while the return type is not an _ARRAY, set the first value in the results.
                if (val is IList && !returnType.Contains("_ARRAY"))
                {
                    IList lstVal = (IList)val;
                    // An empty list yields null, which the check below turns into a null result.
                    // Example: a stored value ["30","40"] read as NUMBER becomes "30", and then
                    // 30m.
                    val = lstVal.Count > 0 ? lstVal[0] : null;
                }
                if (val != null)
                {
                    if (SimpleExpressions.ReturningType.NUMBER.ToString().Equals(returnType) ||
                        SimpleExpressions.ReturningType.BOOLEAN.ToString().Equals(returnType))
                    {
                        // Only NUMBER and BOOLEAN values are normalized through their text, so a
                        // stored int 5 becomes 5m and can be compared with decimal literals. Other
                        // types, dates included, are returned as stored.
                        return EvaluateValue(returnType, val.ToString(), data);
                    }
                    return val;
                }
            }
            return null;
        }

        /// <summary>
        /// Evaluating the expression results.
        /// </summary>
        /// <param name="returnType">return type</param>
        /// <param name="expressions">list of expressions evaluated</param>
        /// <param name="data">representational data</param>
        public object EvaluateExpressionsList(string returnType, object[] expressions, Dictionary<string, object> data)
        {
            // Returns the already evaluated children as they are. This array is the enumerable
            // that IN and IS_EMPTY inspect.
            return expressions;
        }

        public object EvaluateFunction(string returnType, string name, object[] arguments, Dictionary<string, object> data)
        {
            // Null means that no branch accepted the call; each helper signals a rejected call
            // this way.
            object result = null;
            // Branch order matters. A logical or comparison name is taken only with a BOOLEAN
            // return type, and an arithmetic name only with NUMBER. Otherwise control falls to the
            // helper-function check, and a name found in none of the enums leaves result null.
            // Enum.IsDefined on a string is case-sensitive, so names must match exactly.
            if (Enum.IsDefined(typeof(SimpleExpressions.LogicalOperator), name) &&
                SimpleExpressions.ReturningType.BOOLEAN.ToString().Equals(returnType))
            {
                result = EvaluateLogicalExpression((SimpleExpressions.LogicalOperator)Enum.Parse(typeof(SimpleExpressions.LogicalOperator), name), arguments);
            }
            else if (Enum.IsDefined(typeof(SimpleExpressions.ComparisonOperator), name) &&
                SimpleExpressions.ReturningType.BOOLEAN.ToString().Equals(returnType))
            {
                result = EvaluateComparisonExpression((SimpleExpressions.ComparisonOperator)Enum.Parse(typeof(SimpleExpressions.ComparisonOperator), name), arguments);
            }
            else if (Enum.IsDefined(typeof(SimpleExpressions.ArithmeticOperator), name) &&
                SimpleExpressions.ReturningType.NUMBER.ToString().Equals(returnType))
            {
                result = EvaluateArithmeticExpression((SimpleExpressions.ArithmeticOperator)Enum.Parse(typeof(SimpleExpressions.ArithmeticOperator), name), arguments);
            }
            else if (Enum.IsDefined(typeof(SimpleExpressions.SimpleFunction), name))
            {
                result = EvaluateSimpleFunction(returnType, (SimpleExpressions.SimpleFunction)Enum.Parse(typeof(SimpleExpressions.SimpleFunction), name), arguments);
            }
            if (result == null)
            {
                // This also happens when CONDITIONAL_VALUE selects an argument that is null,
                // because that result cannot be told apart from a rejection.
                throw new NotSupportedException(String.Format("Function {0} is unsupported, or received invalid arguments number or type.", name));
            }
            return result;
        }

        // Evaluate for Logical operator
        private bool? EvaluateLogicalExpression(SimpleExpressions.LogicalOperator op, object[] arguments)
        {
            bool result = false;
            switch (op)
            {
                case SimpleExpressions.LogicalOperator.AND:
                    foreach (var arg in arguments)
                    {   
                        // Any non-boolean or false argument returns false before the count is
                        // checked. So AND(false) gives false, while AND(true) falls through to the
                        // count rule below.
                        if (!(arg is bool) || !(bool)arg)
                        {
                            return false;
                        }
                    }
                    if (arguments.Length <= 1)
                    {
                        // One or zero arguments, all true, is rejected as null; AND(true, true)
                        // gives true.
                        return null;
                    }
                    result = true;
                    break;
                case SimpleExpressions.LogicalOperator.OR:
                    foreach (var arg in arguments)
                    {
                        // Any true argument wins at once, so OR(true) is true even with a single
                        // argument. Non-boolean values are skipped, not rejected.
                        if (arg is bool && (bool)arg)
                        {
                            return true;
                        }
                    }
                    if (arguments.Length <= 1)
                    {
                        // Reached only when no argument is true. OR(false, 5) gives false, but
                        // OR(false) and OR() are rejected.
                        return null;
                    }
                    result = false;
                    break;
                case SimpleExpressions.LogicalOperator.NOT:
                    // NOT needs exactly one boolean argument.
                    if (arguments.Length != 1 || !(arguments[0] is bool))
                    {
                        return null;
                    }
                    result = !(bool)arguments[0];
                    break;
                default:
                    return null;
            }
            return result;
        }

        // Evaluate for Comparison operator
        // Supports two arguments; ordering compares numeric or date-time values.
        private bool? EvaluateComparisonExpression(SimpleExpressions.ComparisonOperator op, object[] arguments)
        {
            switch (op)
            {
                case SimpleExpressions.ComparisonOperator.EQUAL:
                    // Equality accepts any two values and compares them through EQUAL, so strings
                    // match ignoring case. NOT_EQUAL is its negation.
                    if (arguments.Length != 2)
                    {
                        return null;
                    }
                    return EQUAL(arguments[0], arguments[1]);
                case SimpleExpressions.ComparisonOperator.NOT_EQUAL:
                    if (arguments.Length != 2)
                    {
                        return null;
                    }
                    return !EQUAL(arguments[0], arguments[1]);
                case SimpleExpressions.ComparisonOperator.GREATER:
                    if(arguments.Length != 2)
                    {
                        return null;
                    }
                    // Ordering accepts only two decimals or two DateTimes. A mixed pair, such as a
                    // decimal and a numeric string, returns null and the call throws, so fields
                    // must be read as NUMBER to be compared with number literals.
                    if(arguments[0] is decimal && arguments[1] is decimal)
                        return (decimal)arguments[0] > (decimal)arguments[1];
                    if (arguments[0] is DateTime && arguments[1] is DateTime)
                        return (DateTime)arguments[0] > (DateTime)arguments[1];
                    return null;
                case SimpleExpressions.ComparisonOperator.SMALLER:
                    if(arguments.Length != 2)
                    {
                        return null;
                    }
                    if(arguments[0] is decimal && arguments[1] is decimal)
                        return (decimal)arguments[0] < (decimal)arguments[1];
                    if (arguments[0] is DateTime && arguments[1] is DateTime)
                        return (DateTime)arguments[0] < (DateTime)arguments[1];
                    return null;
                case SimpleExpressions.ComparisonOperator.GREATER_OR_EQUAL:
                   if (arguments.Length != 2)
                   {
                       return null;
                   }
                   if (arguments[0] is decimal && arguments[1] is decimal)
                       return (decimal)arguments[0] >= (decimal)arguments[1];
                   if (arguments[0] is DateTime && arguments[1] is DateTime)
                       return (DateTime)arguments[0] >= (DateTime)arguments[1];
                   return null;
                case SimpleExpressions.ComparisonOperator.SMALLER_OR_EQUAL:
                   if (arguments.Length != 2)
                   {
                       return null;
                   }
                   if (arguments[0] is decimal && arguments[1] is decimal)
                       return (decimal)arguments[0] <= (decimal)arguments[1];
                   if (arguments[0] is DateTime && arguments[1] is DateTime)
                       return (DateTime)arguments[0] <= (DateTime)arguments[1];
                   return null;
                default:
                    return null;
            }
        }

        // Evaluate for ArithmeticExpression
        // Supports numeric output for numeric inputs.
        private decimal? EvaluateArithmeticExpression(SimpleExpressions.ArithmeticOperator op, object[] arguments)
        {
            switch (op)
            {
                case SimpleExpressions.ArithmeticOperator.ADD:
                    // ADD sums every argument and rejects the call if any argument is not a
                    // decimal. ADD(2, 3, 4) gives 9, while ADD() and ADD(5) are rejected by the
                    // count check after the loop.
                    decimal add = 0;
                    foreach (var arg in arguments)
                    {
                        if (!(arg is decimal))
                        {
                            return null;
                        }
                        add += (decimal)arg;
                    }
                    if (arguments.Length <= 1)
                    {
                        return null;
                    }
                    return add;
                case SimpleExpressions.ArithmeticOperator.SUB:
                    if (arguments.Length != 2 || !(arguments[0] is decimal) || !(arguments[1] is decimal))
                    {
                        return null;
                    }
                    // SUB takes exactly two decimals, in order: SUB(10, 4) gives 6.
                    return (decimal)arguments[0] - (decimal)arguments[1];
                case SimpleExpressions.ArithmeticOperator.MULT:
                    // MULT starts from 1 and follows the same rules as ADD: MULT(2, 3) gives 6.
                    decimal mult = 1;
                    foreach (var arg in arguments)
                    {
                        if (!(arg is decimal))
                        {
                            return null;
                        }
                        mult *= (decimal)arg;
                    }
                    if (arguments.Length <= 1)
                    {
                        return null;
                    }
                    return mult;
                case SimpleExpressions.ArithmeticOperator.DIV:
                    if (arguments.Length != 2 || !(arguments[0] is decimal) || !(arguments[1] is decimal))
                    {
                        return null;
                    }
                    // Decimal division throws DivideByZeroException when the second argument is
                    // zero, instead of returning null.
                    return (decimal)arguments[0] / (decimal)arguments[1];
                default:
                    return null;
            }
        }

        // Evaluate for SimpleFunction
        private object EvaluateSimpleFunction(string returnType, SimpleExpressions.SimpleFunction func, object[] arguments)
        {
            switch (func)
            {
                case SimpleExpressions.SimpleFunction.IS_EMPTY:
                    // IS_EMPTY, IN, CONTAINS and SPLIT check their own return type here, because
                    // EvaluateFunction does not check it for helper functions.
                    if (!SimpleExpressions.ReturningType.BOOLEAN.ToString().Equals(returnType))
                    {
                        return null;
                    }
                    if (arguments.Length == 1)
                    {
                        if (arguments[0] is string)
                        {
                            // A null argument fails both type tests below and gives false, so
                            // IS_EMPTY(null) is false.
                            return String.IsNullOrEmpty((string)arguments[0]);
                        }
                        if (arguments[0] is IEnumerable)
                        {
                            // Any other enumerable, such as the array from a list expression or a
                            // list stored in the dictionary, is empty when it has no items.
                            return ((IEnumerable)arguments[0]).Cast<object>().Count() == 0;
                        }
                        return false;
                    }
                    return null;
                case SimpleExpressions.SimpleFunction.IN:
                    if (!SimpleExpressions.ReturningType.BOOLEAN.ToString().Equals(returnType))
                    {
                        return null;
                    }
                    // The second argument must be enumerable, usually the result array of a list
                    // expression. A null first argument is never found.
                    if (arguments.Length == 2 && arguments[1] is IEnumerable)
                    {
                        if (arguments[0] == null)
                        {
                            return false;
                        }
                        foreach (var args in (IEnumerable)arguments[1])
                        {
                            // Matching uses EQUAL, so IN("abc", ["ABC", "x"]) is true.
                            if (EQUAL(arguments[0], args))
                                return true;
                        }
                        return false;
                    }
                    return null;
                case SimpleExpressions.SimpleFunction.CONTAINS:
                    if (!SimpleExpressions.ReturningType.BOOLEAN.ToString().Equals(returnType))
                    {
                        return null;
                    }
                    if (arguments.Length == 2 && arguments[0] is string && arguments[1] is string)
                    {
                        if (arguments[0] == null || arguments[1] == null)
                        {
                            return false;
                        }
                        // Case-insensitive substring test that upper-cases both sides:
                        // CONTAINS("Hello", "ELL") is true.
                        return ((string)arguments[0]).ToUpper().Contains(((string)arguments[1]).ToUpper());
                    }
                    return null;
                case SimpleExpressions.SimpleFunction.SPLIT:
                    if (!SimpleExpressions.ReturningType.STRING_ARRAY.ToString().Equals(returnType))
                    {
                        return null;
                    }
                    if (arguments.Length == 2 && arguments[0] is string && arguments[1] is string)
                    {
                        // Empty pieces are dropped, so splitting "a,,b" on "," gives ["a", "b"].
                        return ((string)arguments[0]).Split(new [] { (string)arguments[1] }, StringSplitOptions.RemoveEmptyEntries);
                    }
                    return null;
                case SimpleExpressions.SimpleFunction.CONDITIONAL_VALUE:
                    // CONDITIONAL_VALUE has no return type check. It returns one branch value
                    // unchanged: the second argument when the condition is true, the third when it
                    // is false.
                    if (arguments.Length != 3 || !(arguments[0] is bool))
                    {
                        return null;
                    }
                    if (!(bool)arguments[0])
                    {
                        return arguments[2];
                    }
                    return arguments[1];
                case SimpleExpressions.SimpleFunction.GET_SUB_VALUE:
                    // Splits the first argument by the second, dropping empty pieces, then reads
                    // the piece chosen by the third argument as a decimal.
                    string[] fields = ((string)arguments[0]).Split(new[] { (string)arguments[1] }, StringSplitOptions.RemoveEmptyEntries);
                    decimal fieldVal = -1;
                    int position = -1;
                    if (arguments.Length == 3 && Int32.TryParse(arguments[2].ToString(), out position) && position < fields.Length)
                    {
                        Decimal.TryParse(fields[position], out fieldVal);
                    }
                    // The result is always a decimal. It is -1 when the count or index is not
                    // usable, and 0 when the chosen piece is not a number, because TryParse sets
                    // its output to zero on failure. Example: "5;7;9" split on ";" at index 1
                    // gives 7m.
                    return fieldVal;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns if the two object are equals values, ignores the case.
        /// </summary>
        /// <param name="o1">Object to compare.</param>
        /// <param name="o2">Object to compare.</param>
        /// <returns>True if are equals.</returns>
        private static bool EQUAL(Object o1, Object o2)
        {
            // Strings are upper-cased so text matches ignoring case. Other values reach
            // EqualOrNull as they are.
            if (o1 is string)
                o1 = o1.ToString().ToUpper();
            if (o2 is string)
                o2 = o2.ToString().ToUpper();
            return o1.EqualOrNull(o2);
        }
    }
}
