/*
 * Models a named call whose argument expressions are evaluated or translated before the evaluator
 * or translator receives them, so the receiver decides what the call means from its name and
 * return type. An attached Newtonsoft.Json converter makes reading and writing of this type go
 * through the DataContract JSON form produced by SerializableElement, instead of Newtonsoft's own
 * property mapping.
 */
using Qualerex.Common.Utils.Helpers;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Qualerex.Common.Utils.Serializable.Expressions
{
    /// <summary>
    /// An implementation of Expression for calling actions with arguments, to retreive more complex data, and/or perform actions.
    /// Supports typed function signatures, which enable introducing new functions for evaluators not supporting them, and flexibility of evaluation by different evaluator implementations.
    /// May be evaluated by an evaluator and translated by a translator.
    /// </summary>
    [DataContract(Name = "function", Namespace = "expression")]
    [KnownType(typeof(Function))]
    [JsonConverter(typeof(FunctionExpressionConverter))]
    public class Function : Expression
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public List<Expression> Arguments { get; set; }

        public Function() { }

        public Function(string returnType, string name, List<Expression> arguments = null)
            : base(returnType)
        {
            Name = name;
            // A null argument list becomes empty so EvaluateAll and TranslateAll never enumerate
            // null.
            Arguments = arguments != null ? arguments : new List<Expression>(0);
        }

        public override object Evaluate<T>(IExpressionEvaluator<T> evaluator, T data)
        {
            return evaluator.EvaluateFunction(ReturnType, Name, Expression.EvaluateAll(Arguments, evaluator, data), data);
        }

        public override string Translate(IExpressionTranslator translator)
        {
            // Unlike evaluation, the translator also receives the node itself along with the
            // already translated argument strings.
            return translator.TranslateFunction(this, ReturnType, Name, Expression.TranslateAll(Arguments, translator));
        }

        public override bool Equals(object obj)
        {
            return base.Equals(obj) && ((Function)obj).Name.EqualOrNull(Name) && ((Function)obj).Arguments.EqualOrNull(Arguments);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    public class FunctionExpressionConverter : JsonConverter
    {
        protected Function Create(Type objectType, JObject jObject)
        {
            // The loaded object is turned back into text and parsed by the DataContract-based
            // FromJson, so the accepted shape matches what ToJson writes; objectType is not
            // consulted.
            return SerializableElement.FromJson<Function>(jObject.ToString());
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            JObject jObject = JObject.Load(reader);
            return Create(objectType, jObject);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            if (value != null) {
                // Writes the ToJson output as a JSON object, so the shape matches what ReadJson
                // expects.
                JObject jObject = JObject.Parse(((Function)value).ToJson());
                jObject.WriteTo(writer);
            } else {
                // A null value is written as an empty object, not as JSON null.
                JObject jObject = JObject.Parse("{}");
                jObject.WriteTo(writer);
            }
        }

        public override bool CanConvert(Type objectType)
        {
            // Also matches subclasses of Function.
            return typeof(Function).IsAssignableFrom(objectType);
        }
    }
}
