using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps
{
    /// <summary>
    /// Symbols and constants of the java.text EntryPair and FieldPosition rules. No other holder gives
    /// their text: the variables the rules bind themselves are spelled by their own names, and so are
    /// the functions, the functor and the literals the rules only read (given nowhere).
    /// </summary>
    public class TextMapSymbols
    {
        public class Variables
        {
            public static SymbolAtom Arguments = SymbolTable.getSymbol("Arguments");
            public static SymbolAtom EntryName = SymbolTable.getSymbol("EntryName");
            public static SymbolAtom EntryValue = SymbolTable.getSymbol("EntryValue");
            public static SymbolAtom Action = SymbolTable.getSymbol("Action");
            public static SymbolAtom EntryPairFunctor = SymbolTable.getSymbol("EntryPairFunctor");
            public static SymbolAtom OuterFunction = SymbolTable.getSymbol("OuterFunction");
            public static SymbolAtom MiddleFunction = SymbolTable.getSymbol("MiddleFunction");
            public static SymbolAtom InnerFunction = SymbolTable.getSymbol("InnerFunction");
        }

        public class Constants
        {
            public static StringAtom FirstLiteral = new StringAtom("FirstLiteral");
            public static StringAtom SecondLiteral = new StringAtom("SecondLiteral");
            public static StringAtom ThirdLiteral = new StringAtom("ThirdLiteral");
        }
    }
}
