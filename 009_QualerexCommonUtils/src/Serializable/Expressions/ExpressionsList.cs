/*
 * Groups child expressions into one node. Each child is evaluated or translated first, and the
 * evaluator or translator only receives the finished array of results.
 */
using Qualerex.Common.Utils.Helpers;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Qualerex.Common.Utils.Serializable.Expressions
{
    /// <summary>
    /// An implementation of Expression enabling grouping of multiple expressions, each of which may be evaluated by an evaluator and translated by a translator.
    /// </summary>
    [DataContract(Name = "list", Namespace = "expression")]
    [KnownType(typeof(ExpressionsList))]
    public class ExpressionsList : Expression
    {
        [DataMember]
        public List<Expression> Items { get; set; }

        public ExpressionsList() { }

        public ExpressionsList(string returnType, List<Expression> items)
            : base(returnType)
        {
            // A null list becomes empty so Evaluate and Translate can enumerate Items. The
            // parameterless constructor used by deserialization leaves Items unset.
            Items = items != null ? items : new List<Expression>(0);
        }

        public override object Evaluate<T>(IExpressionEvaluator<T> evaluator, T data)
        {
            // Children share the same evaluator and data. The simple evaluator returns this array
            // unchanged, and that is how IN gets its list of candidates.
            return evaluator.EvaluateExpressionsList(ReturnType, Expression.EvaluateAll(Items, evaluator, data), data);
        }

        public override string Translate(IExpressionTranslator translator)
        {
            return translator.TranslateExpressionsList(ReturnType, Expression.TranslateAll(Items, translator));
        }

        public override bool Equals(object obj)
        {
            return base.Equals(obj) && ((ExpressionsList)obj).Items.EqualOrNull(Items);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
