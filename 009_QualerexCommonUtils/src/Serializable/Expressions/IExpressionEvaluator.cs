/*
 * Declares the callbacks an evaluator supplies to compute a value, field, function call or
 * expression list against data of type T.
 */
namespace Qualerex.Common.Utils.Serializable.Expressions
{
    public interface IExpressionEvaluator<T>
    {
        object EvaluateValue(string returnType, string val, T data);
        object EvaluateField(string returnType, string context, string path, T data);
        object EvaluateFunction(string returnType, string name, object[] arguments, T data);
        object EvaluateExpressionsList(string returnType, object[] expressions, T data);
    }
}
