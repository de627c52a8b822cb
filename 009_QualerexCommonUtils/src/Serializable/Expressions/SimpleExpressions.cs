using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Qualerex.Common.Utils.Helpers;

namespace Qualerex.Common.Utils.Serializable.Expressions
{
    /// <summary>
    /// Static factory for expression trees. Every builder turns raw .NET values into Value nodes
    /// and names functions by the enum member's text, so renaming an enum member changes the stored
    /// data.
    /// </summary>
    public static class SimpleExpressions
    {
        public enum ReturningType
        {
            /// <summary>
            /// STRING through TIME are numbered 1 to 6. Each array type is its scalar number times
            /// ten, e.g. NUMBER = 2 and NUMBER_ARRAY = 20.
            /// </summary>
            STRING = 1, NUMBER, BOOLEAN, DATE_TIME, DATE, TIME,            
            STRING_ARRAY = 10, NUMBER_ARRAY = 20, BOOLEAN_ARRAY = 30, DATE_TIME_ARRAY = 40, DATE_ARRAY = 50, TIME_ARRAY = 60
        }
        public enum LogicalOperator
        {
            AND, OR, NOT
        }
        public enum ComparisonOperator
        {
            EQUAL, NOT_EQUAL, GREATER, SMALLER, GREATER_OR_EQUAL, SMALLER_OR_EQUAL
        }
        public enum ArithmeticOperator
        {
            ADD, SUB, MULT, DIV
        }
        public enum SimpleFunction
        {
            IN, CONTAINS, STARTS_WITH, ENDS_WITH, SUBSTRING, SPLIT, BETWEEN, IS_EMPTY, MATCH, UPPER, LOWER, CONCAT, CONDITIONAL_VALUE, GET_SUB_VALUE
        }
        
        /// <summary>
        /// The literal 'T' and the zzz offset give text like 2024-01-31T13:05:00+02:00.
        /// </summary>
        public const string DATE_TIME_FORMAT = "yyyy-MM-dd'T'HH:mm:sszzz";
        public const string DATE_FORMAT = "yyyy-MM-dd";
        public const string TIME_FORMAT = "HH:mm:ss";
        /// <summary>
        /// A new Function is built on every read, so callers never share or mutate one instance.
        /// NULL has an empty return type.
        /// </summary>
        public static Function NULL { get { return GetFunction(string.Empty, "NULL"); } }
        public static Function CURRENT_DATE_TIME { get { return GetFunction(SimpleExpressions.ReturningType.DATE_TIME.ToString(), "CURRENT_DATE_TIME"); } }
        public static Value EMPTY_STR { get { return GetValue(string.Empty); } }
        public static Value TRUE { get { return GetValue(true); } }
        public static Value FALSE { get { return GetValue(false); } }

        /// <summary>
        /// The return type and the operator are stored as names taken from the enums, not as
        /// numbers.
        /// </summary>
        public static Expression GetExpression(SimpleExpressions.ReturningType returnType, Enum name, params object[] args)
        {
            return GetFunction(returnType.ToString(), name.ToString(), args);
        }
        public static Function GetFunction(string returnType, string name, params object[] args)
        {
            return new Function(returnType, name, AsArguments(args));
        }
        /// <summary>
        /// Turns each raw argument into an Expression. A null args array gives null, not an empty
        /// list, and a null element becomes the NULL function.
        /// </summary>
        public static List<Expression> AsArguments(params object[] args)
        {
            if (args == null) 
            {
                return null;
            }
            var ret = new List<Expression>(args.Length);
            foreach (var arg in args)
            {
                if (arg == null)
                {
                    ret.Add(NULL);
                }
                else if (arg is Expression)
                {
                    ret.Add((Expression)arg);
                }
                else if (arg.GetType().IsArray)
                {
                    // This cast works only for reference-type arrays. An int[] or another
                    // value-type array throws InvalidCastException here.
                    var objArr = (object[])arg;
                    // A single array-typed expression wrapped in params, e.g. IN(x, SPLIT(...)),
                    // is passed through unchanged and not wrapped in a one-item list.
                    if (objArr.Length == 1 && objArr[0] is Expression && ((Expression)objArr[0]).ReturnType.EndsWith("_ARRAY"))
                    {
                        ret.Add((Expression)objArr[0]);
                    }
                    else
                    {
                        ret.Add(GetExpressionsList(objArr));
                    }
                }
                else
                {
                    ret.Add(GetValue(arg));
                }
            }
            return ret;
        }
        public static ExpressionsList GetExpressionsList(params object[] args)
        {
            return GetExpressionsList(AsArguments(args));
        }
        public static ExpressionsList GetExpressionsList(List<Expression> list)
        {
            // The list type comes from the first element only. An empty list defaults to
            // STRING_ARRAY, and two NUMBER items give NUMBER_ARRAY.
            return new ExpressionsList(list.Count > 0 ? (list[0].ReturnType + "_ARRAY") : SimpleExpressions.ReturningType.STRING_ARRAY.ToString(), list);
        }

        /// <summary>
        /// Values are classified in this order: number, bool, DateTime, then text. Null becomes a
        /// STRING Value whose Val is null.
        /// </summary>
        public static Value GetValue(object o)
        {
            if (o != null && o.IsNumber())
            {
                // The number text uses ToString() with the current culture, so 1.5 can be stored
                // as "1,5" under some cultures.
                return new Value(SimpleExpressions.ReturningType.NUMBER.ToString(), o.ToString());
            }
            if (o is bool)
            {
                // Booleans are stored in lowercase, as "true" or "false".
                return new Value(SimpleExpressions.ReturningType.BOOLEAN.ToString(), o.ToString().ToLower());
            }
            if (o is DateTime)
            {
                return new Value(SimpleExpressions.ReturningType.DATE_TIME.ToString(), ((DateTime)o).ToString(DATE_TIME_FORMAT));
            }
            return new Value(SimpleExpressions.ReturningType.STRING.ToString(), o != null ? o.ToString() : null);
        }
        public static Value GetDateValue(DateTime date)
        {
            return new Value(SimpleExpressions.ReturningType.DATE.ToString(), date.ToString(DATE_FORMAT));
        }
        public static Value GetTimeValue(DateTime time)
        {
            return new Value(SimpleExpressions.ReturningType.TIME.ToString(), time.ToString(TIME_FORMAT));
        }

        /// <summary>
        /// Any enumerable except string is printed as a list. A string would otherwise be split
        /// into characters.
        /// </summary>
        public static string ToPrint(object obj)
        {
            if (obj is IEnumerable && !(obj is String))
            {
                return GetExpressionsList(((IEnumerable)obj).Cast<object>().ToArray()).ToString();
            }
            return GetValue(obj).ToString();
        }
        /// <summary>
        /// Only DATE, TIME and DATE_TIME are accepted. Any other type throws.
        /// </summary>
        public static string FormatDateTime(DateTime val, string returnType)
        {
            if (SimpleExpressions.ReturningType.DATE.ToString().Equals(returnType))
            {
                return GetDateValue(val).Val;
            }
            if (SimpleExpressions.ReturningType.TIME.ToString().Equals(returnType))
            {
                return GetTimeValue(val).Val;
            }
            if (SimpleExpressions.ReturningType.DATE_TIME.ToString().Equals(returnType))
            {
                return GetValue(val).Val;
            }
            throw new InvalidOperationException("Not a date/time type: " + returnType);
        }
        public static bool IsDateTimeType(string returnType)
        {
            return SimpleExpressions.ReturningType.DATE_TIME.ToString().Equals(returnType) || SimpleExpressions.ReturningType.DATE.ToString().Equals(returnType) ||
                   SimpleExpressions.ReturningType.TIME.ToString().Equals(returnType);
        }

        public static Expression ByOperator(string op, object o1, object o2)
        {
            // The operator is matched after trimming and uppercasing, so " and " maps to AND.
            // Unknown operators become a STRING function named by the uppercased operator.
            switch (op.ToUpper().Trim())
            {
                case "&": return AND(o1, o2); case "&&": return AND(o1, o2); case "AND": return AND(o1, o2);
                case "|": return OR(o1, o2); case "||": return OR(o1, o2); case "OR": return OR(o1, o2);

                case "=": return EQUAL(o1, o2); case "==": return EQUAL(o1, o2); case "EQUAL": return EQUAL(o1, o2);
                case "!=": return NOT_EQUAL(o1, o2); case "<>": return NOT_EQUAL(o1, o2); case "NOT_EQUAL": return NOT_EQUAL(o1, o2);
                case ">": return GREATER(o1, o2); case "GREATER": return GREATER(o1, o2);
                case "<": return SMALLER(o1, o2); case "SMALLER": return SMALLER(o1, o2);
                case ">=": return GREATER_OR_EQUAL(o1, o2); case "GREATER_OR_EQUAL": return GREATER_OR_EQUAL(o1, o2);
                case "<=": return SMALLER_OR_EQUAL(o1, o2); case "SMALLER_OR_EQUAL": return SMALLER_OR_EQUAL(o1, o2);

                case "+": return ADD(o1, o2); case "ADD": return ADD(o1, o2);
                case "-": return SUB(o1, o2); case "SUB": return SUB(o1, o2); case "SUBTRACT": return SUB(o1, o2);
                case "*": return MULT(o1, o2); case "MULT": return MULT(o1, o2); case "MULTIPLY": return MULT(o1, o2);
                case "/": return DIV(o1, o2); case "DIV": return DIV(o1, o2); case "DIVIDE": return DIV(o1, o2);

                default: return GetFunction(SimpleExpressions.ReturningType.STRING.ToString(), op.ToUpper().Trim(), o1, o2);
            }
        }
        public static Expression AND(params object[] list) { return GetExpression(SimpleExpressions.ReturningType.BOOLEAN, SimpleExpressions.LogicalOperator.AND, list); }
        public static Expression OR(params object[] list) { return GetExpression(SimpleExpressions.ReturningType.BOOLEAN, SimpleExpressions.LogicalOperator.OR, list); }
        public static Expression NOT(object o) { return GetExpression(SimpleExpressions.ReturningType.BOOLEAN, SimpleExpressions.LogicalOperator.NOT, o); }

        public static Expression EQUAL(object o1, object o2) { return GetExpression(SimpleExpressions.ReturningType.BOOLEAN, SimpleExpressions.ComparisonOperator.EQUAL, o1, o2); }
        public static Expression NOT_EQUAL(object o1, object o2) { return GetExpression(SimpleExpressions.ReturningType.BOOLEAN, SimpleExpressions.ComparisonOperator.NOT_EQUAL, o1, o2); }
        public static Expression GREATER(object o1, object o2) { return GetExpression(SimpleExpressions.ReturningType.BOOLEAN, SimpleExpressions.ComparisonOperator.GREATER, o1, o2); }
        public static Expression SMALLER(object o1, object o2) { return GetExpression(SimpleExpressions.ReturningType.BOOLEAN, SimpleExpressions.ComparisonOperator.SMALLER, o1, o2); }
        public static Expression GREATER_OR_EQUAL(object o1, object o2) { return GetExpression(SimpleExpressions.ReturningType.BOOLEAN, SimpleExpressions.ComparisonOperator.GREATER_OR_EQUAL, o1, o2); }
        public static Expression SMALLER_OR_EQUAL(object o1, object o2) { return GetExpression(SimpleExpressions.ReturningType.BOOLEAN, SimpleExpressions.ComparisonOperator.SMALLER_OR_EQUAL, o1, o2); }

        public static Expression ADD(params object[] list) { return GetExpression(SimpleExpressions.ReturningType.NUMBER, SimpleExpressions.ArithmeticOperator.ADD, list); }
        public static Expression SUB(object o1, object o2) { return GetExpression(SimpleExpressions.ReturningType.NUMBER, SimpleExpressions.ArithmeticOperator.SUB, o1, o2); }
        public static Expression MULT(params object[] list) { return GetExpression(SimpleExpressions.ReturningType.NUMBER, SimpleExpressions.ArithmeticOperator.MULT, list); }
        public static Expression DIV(object o1, object o2) { return GetExpression(SimpleExpressions.ReturningType.NUMBER, SimpleExpressions.ArithmeticOperator.DIV, o1, o2); }

        /// <summary>
        /// The list goes through params as one nested array. AsArguments either turns it into an
        /// ExpressionsList or passes through a single array expression.
        /// </summary>
        public static Expression IN(object o, params object[] list) { return GetExpression(SimpleExpressions.ReturningType.BOOLEAN, SimpleExpressions.SimpleFunction.IN, o, list); }
        public static Expression CONTAINS(object o1, object o2) { return GetExpression(SimpleExpressions.ReturningType.BOOLEAN, SimpleExpressions.SimpleFunction.CONTAINS, o1, o2); }
        public static Expression STARTS_WITH(object o1, object o2) { return GetExpression(SimpleExpressions.ReturningType.BOOLEAN, SimpleExpressions.SimpleFunction.STARTS_WITH, o1, o2); }
        public static Expression ENDS_WITH(object o1, object o2) { return GetExpression(SimpleExpressions.ReturningType.BOOLEAN, SimpleExpressions.SimpleFunction.ENDS_WITH, o1, o2); }
        public static Expression SUBSTRING(object o1, object o2, object o3) { return GetExpression(SimpleExpressions.ReturningType.STRING, SimpleExpressions.SimpleFunction.SUBSTRING, o1, o2, o3); }
        public static Expression SPLIT(object o1, object o2) { return GetExpression(SimpleExpressions.ReturningType.STRING_ARRAY, SimpleExpressions.SimpleFunction.SPLIT, o1, o2); }
        public static Expression BETWEEN(object o1, object o2, object o3) { return GetExpression(SimpleExpressions.ReturningType.BOOLEAN, SimpleExpressions.SimpleFunction.BETWEEN, o1, o2, o3); }
        public static Expression IS_EMPTY(object o) { return GetExpression(SimpleExpressions.ReturningType.BOOLEAN, SimpleExpressions.SimpleFunction.IS_EMPTY, o); }
        public static Expression MATCH(object o1, object o2) { return GetExpression(SimpleExpressions.ReturningType.BOOLEAN, SimpleExpressions.SimpleFunction.MATCH, o1, o2); }
        public static Expression UPPER(object o) { return GetExpression(SimpleExpressions.ReturningType.STRING, SimpleExpressions.SimpleFunction.UPPER, o); }
        /// <summary>
        /// The AGE_ builders produce plain comparison functions, so their output is the same as
        /// GREATER, SMALLER and EQUAL.
        /// </summary>
        public static Expression AGE_GREATER(object o1, object o2) { return GetExpression(SimpleExpressions.ReturningType.BOOLEAN, SimpleExpressions.ComparisonOperator.GREATER, o1, o2); }
        public static Expression AGE_SMALLER(object o1, object o2) { return GetExpression(SimpleExpressions.ReturningType.BOOLEAN, SimpleExpressions.ComparisonOperator.SMALLER, o1, o2); }
        public static Expression AGE_EQUAL(object o1, object o2) { return GetExpression(SimpleExpressions.ReturningType.BOOLEAN, SimpleExpressions.ComparisonOperator.EQUAL, o1, o2); }
        public static Expression LOWER(object o) { return GetExpression(SimpleExpressions.ReturningType.STRING, SimpleExpressions.SimpleFunction.LOWER, o); }
        public static Expression CONCAT(params object[] list) { return GetExpression(SimpleExpressions.ReturningType.STRING, SimpleExpressions.SimpleFunction.CONCAT, list); }
        /// <summary>
        /// The result takes the if-branch's return type, which is args[1], or the else-branch's
        /// type when the if-branch has none.
        /// </summary>
        public static Expression CONDITIONAL_VALUE(object condition, object expIf, object expElse)
        {
            var args = AsArguments(condition, expIf, expElse);
            return GetFunction(string.IsNullOrEmpty(args[1].ReturnType) ? args[2].ReturnType : args[1].ReturnType, SimpleExpressions.SimpleFunction.CONDITIONAL_VALUE.ToString(), args[0], args[1], args[2]);
        }
        public static Expression GET_SUB_VALUE(object o, object o2, object indx) { return GetExpression(SimpleExpressions.ReturningType.NUMBER, SimpleExpressions.SimpleFunction.GET_SUB_VALUE, o, o2, indx); }
    }
}
