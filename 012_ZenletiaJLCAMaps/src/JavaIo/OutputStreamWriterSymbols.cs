using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.JavaIo
{
    /// <summary>
    /// Symbols the OutputStreamWriter.write rule binds, matches and calls. No other holder gives their
    /// text: the pattern variables are spelled by their own names (unique within the rule); the
    /// functions and tags the rule only reads are spelled by their field names too, without evidence.
    /// </summary>
    public class Symbols
    {
        public static SymbolAtom argumentList = SymbolTable.getSymbol("argumentList");
        public static SymbolAtom arrayType = SymbolTable.getSymbol("arrayType");
        public static SymbolAtom buffer = SymbolTable.getSymbol("buffer");
        public static SymbolAtom cast = SymbolTable.getSymbol("cast");
        public static SymbolAtom enclosingNamespace = SymbolTable.getSymbol("enclosingNamespace");
        public static SymbolAtom enclosingTypeArguments = SymbolTable.getSymbol("enclosingTypeArguments");
        public static SymbolAtom enclosingTypeName = SymbolTable.getSymbol("enclosingTypeName");
        public static SymbolAtom expression = SymbolTable.getSymbol("expression");
        public static SymbolAtom invocation = SymbolTable.getSymbol("invocation");
        public static SymbolAtom isOfType = SymbolTable.getSymbol("isOfType");
        public static SymbolAtom java_io_OutputStreamWriter_write = SymbolTable.getSymbol("java_io_OutputStreamWriter_write");
        public static SymbolAtom length = SymbolTable.getSymbol("length");
        public static SymbolAtom memberAccess = SymbolTable.getSymbol("memberAccess");
        public static SymbolAtom methodReference = SymbolTable.getSymbol("methodReference");
        public static SymbolAtom offset = SymbolTable.getSymbol("offset");
        public static SymbolAtom parameter = SymbolTable.getSymbol("parameter");
        public static SymbolAtom parameterExpression = SymbolTable.getSymbol("parameterExpression");
        public static SymbolAtom parameterList = SymbolTable.getSymbol("parameterList");
        public static SymbolAtom parameterModifiers = SymbolTable.getSymbol("parameterModifiers");
        public static SymbolAtom sourceIntType = SymbolTable.getSymbol("sourceIntType");
        public static SymbolAtom sourceType = SymbolTable.getSymbol("sourceType");
        public static SymbolAtom target = SymbolTable.getSymbol("target");
        public static SymbolAtom targetIntType = SymbolTable.getSymbol("targetIntType");
        public static SymbolAtom targetObjectType = SymbolTable.getSymbol("targetObjectType");
        public static SymbolAtom targetType = SymbolTable.getSymbol("targetType");
        public static SymbolAtom targetedCall = SymbolTable.getSymbol("targetedCall");
        public static SymbolAtom translate = SymbolTable.getSymbol("translate");
        public static SymbolAtom typeNamed = SymbolTable.getSymbol("typeNamed");
        public static SymbolAtom typeReference = SymbolTable.getSymbol("typeReference");
        public static SymbolAtom typedExpression = SymbolTable.getSymbol("typedExpression");
        public static SymbolAtom untargetedCall = SymbolTable.getSymbol("untargetedCall");
        public static SymbolAtom value = SymbolTable.getSymbol("value");
    }

    /// <summary>
    /// Constants the OutputStreamWriter.write rule writes out. Write, char, int and void are the texts
    /// its comments name; the others are given nowhere and hold their field names.
    /// </summary>
    public class Literals
    {
        public static StringAtom arrayRank = new StringAtom("arrayRank");
        public static StringAtom charTypeName = new StringAtom("char");
        public static StringAtom intTypeName = new StringAtom("int");
        public static StringAtom sourceStringTypeName = new StringAtom("sourceStringTypeName");
        public static StringAtom stringTypeName = new StringAtom("stringTypeName");
        public static StringAtom voidTypeName = new StringAtom("void");
        public static StringAtom writeMethodName = new StringAtom("Write");
    }
}
