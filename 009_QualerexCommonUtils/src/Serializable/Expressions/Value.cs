/*
 * Leaf expression node that holds a literal as text together with its return-type name. Evaluating
 * and translating both pass those two values to the supplied visitor. It is serialized as data
 * contract "value" in namespace "expression".
 */
using System.Runtime.Serialization;
using Qualerex.Common.Utils.Helpers;

namespace Qualerex.Common.Utils.Serializable.Expressions
{
    [KnownType(typeof(Value))]
    [DataContract(Name = "value", Namespace = "expression")]
    public class Value : Expression
    {
        [DataMember]
        public string Val { get; set; }
        
        public Value() { }
        public Value(string returnType, string val)
            : base(returnType)
        {
            Val = val;
        }
        public override object Evaluate<T>(IExpressionEvaluator<T> evaluator, T data)
        {
            return evaluator.EvaluateValue(ReturnType, Val, data);
        }
        public override string Translate(IExpressionTranslator translator)
        {
            return translator.TranslateValue(ReturnType, Val);
        }

        public override bool Equals(object obj)
        {
            // base.Equals runs first, and the cast to Value happens only after it passes.
            return base.Equals(obj) && ((Value)obj).Val.EqualOrNull(Val);
        }
        /// <summary>
        /// The hash comes from the base only, so Values that differ only in Val share a hash. This
        /// stays consistent with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
