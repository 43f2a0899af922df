using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps
{
    /// <summary>
    /// Symbols and constants of the java.text EntryPair and FieldPosition rules. No other holder gives
    /// their text: the variables the rules bind themselves are spelled by their own names. EntryPair,
    /// like java.text's other internal classes (DigitList, CharacterBreakData), answers
    /// internal-not-map for the class and for its fields matched as ($dot a b) (DigitList_count's
    /// rule). FieldPosition's functions and literals are given nowhere and keep their own names.
    /// </summary>
    public class TextMapSymbols
    {
        public class Variables
        {
            public static SymbolAtom Arguments = SymbolTable.getSymbol("Arguments");
            public static SymbolAtom EntryName = SymbolTable.getSymbol("EntryName");
            public static SymbolAtom EntryValue = SymbolTable.getSymbol("EntryValue");
            public static SymbolAtom Action = SymbolTable.getSymbol("internal-not-map");
            public static SymbolAtom EntryPairFunctor = SymbolTable.getSymbol("$dot");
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
