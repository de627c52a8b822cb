using Qualerex.Common.Utils.Helpers;
using System;
using System.Runtime.Serialization;

namespace Qualerex.Common.Utils.Serializable.Expressions
{
    /// <summary>
    /// An implementation of Expression for retreiving represntational data.
    /// Supports logical and/or grouping of expressions of the same type, which may be evaluated by an evaluator and translated by a translator.
    /// </summary>
    [DataContract(Name = "field", Namespace = "expression")]
    [KnownType(typeof(Field))]
    public class Field : Expression
    {
        /// <summary>
        /// Left out of the JSON when null, so a field without a context serializes to just return
        /// type and path.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string Context { get; set; }
        [DataMember]
        public string Path { get; set; }

        public Field() { }

        public Field(string returnType, string path)
            : base(returnType)
        {
            // Context stays null with this constructor.
            Path = path;
        }

        public Field(string returnType, string context, string path)
            : this(returnType, path)
        {
            Context = context;
        }

        public override object Evaluate<T>(IExpressionEvaluator<T> evaluator, T data)
        {
            return evaluator.EvaluateField(ReturnType, Context, Path, data);
        }

        public override string Translate(IExpressionTranslator translator)
        {
            return translator.TranslateField(ReturnType, Context, Path);
        }

        public override bool Equals(object obj)
        {
            // Both values may be null; EqualOrNull compares them with a null on either side.
            return base.Equals(obj) && ((Field)obj).Context.EqualOrNull(Context) && ((Field)obj).Path.EqualOrNull(Path);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
