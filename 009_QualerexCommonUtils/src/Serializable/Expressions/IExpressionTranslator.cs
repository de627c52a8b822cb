/*
 * Declares how values, fields, function calls and expression lists are translated into strings,
 * each given a return-type name.
 */
namespace Qualerex.Common.Utils.Serializable.Expressions
{
    public interface IExpressionTranslator
    {
        string TranslateValue(string returnType, string val);
        string TranslateField(string returnType, string context, string path);
        string TranslateFunction(Function function, string returnType, string name, string[] arguments);
        string TranslateExpressionsList(string returnType, string[] expressions);
    }
}
