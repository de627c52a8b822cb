/*
 * Base class for serializable expression trees. Nodes are evaluated against data of a
 * caller-chosen type T through an IExpressionEvaluator<T>, or turned into text through an
 * IExpressionTranslator. Composite nodes use EvaluateAll and TranslateAll to finish their children
 * first, so results flow from the leaves upward.
 */
using Qualerex.Common.Utils.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Qualerex.Common.Utils.Serializable.Expressions
{
    [DataContract]
    [KnownType(typeof(Expression))]
    public abstract class Expression : SerializableElement
    {
        /// <summary>
        /// Shared by all instances and used only by ToString, so any expression prints through the
        /// simple translator.
        /// </summary>
        static private IExpressionTranslator DefaultTranslator = new SimpleExpressionTranslator();

        [DataMember]
        public string ReturnType { get; set; }

        // Just for DataContract.
        public Expression() { }

        protected Expression(string returnType) : this() { ReturnType = returnType; }

        public abstract object Evaluate<T>(IExpressionEvaluator<T> evaluator, T data);

        public abstract string Translate(IExpressionTranslator translator);

        public static object[] EvaluateAll<T>(IEnumerable<Expression> expressions, IExpressionEvaluator<T> evaluator, T data)
        {
            return expressions.Select(item => item.Evaluate(evaluator, data)).ToArray();
        }

        public static string[] TranslateAll(IEnumerable<Expression> expressions, IExpressionTranslator translator)
        {
            return expressions.Select(item => item.Translate(translator)).ToArray();
        }

        public override string ToString()
        {
            try
            {
                return Translate(DefaultTranslator);
            }
            catch (Exception e)
            {
                // A failing translation must not make ToString throw, so the exception becomes
                // bracketed text that names the runtime type.
                return string.Format("[{0}.ToString() failed: {1}]", GetType(), e.GetSummary(false));
            }
        }

        public override bool Equals(object obj)
        {
            // Base equality checks that both objects report the same hash code, which
            // SerializableElement takes from the runtime type; ReturnType is compared next.
            return base.Equals(obj) && ((Expression)obj).ReturnType.EqualOrNull(ReturnType);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
