using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.AwtColor
{
    /// <summary>
    /// Symbols of the java.awt.color exception rules, which name this holder without a namespace. No
    /// other holder gives these ids: the variables the rules bind themselves and the functions and
    /// functor they only read are all spelled by their own field names.
    /// </summary>
    public class xxxx
    {
        public static SymbolAtom z181419 = SymbolTable.getSymbol("z181419");
        public static SymbolAtom m81436 = SymbolTable.getSymbol("m81436");
        public static SymbolAtom z181437 = SymbolTable.getSymbol("z181437");
        public static SymbolAtom m81440 = SymbolTable.getSymbol("m81440");
        public static SymbolAtom z181441 = SymbolTable.getSymbol("z181441");
        public static SymbolAtom m81442 = SymbolTable.getSymbol("m81442");
        public static SymbolAtom z181443 = SymbolTable.getSymbol("z181443");
        public static SymbolAtom m81444 = SymbolTable.getSymbol("m81444");
        public static SymbolAtom z181445 = SymbolTable.getSymbol("z181445");
        public static SymbolAtom m81424 = SymbolTable.getSymbol("m81424");
        public static SymbolAtom z181425 = SymbolTable.getSymbol("z181425");
        public static SymbolAtom m81426 = SymbolTable.getSymbol("m81426");
        public static SymbolAtom m81428 = SymbolTable.getSymbol("m81428");
        public static SymbolAtom z181429 = SymbolTable.getSymbol("z181429");
    }

    /// <summary>
    /// Constants of the same rules. m132, m14476 and z114477 hold the text the other holders of these
    /// maps give those ids; z181427 and m81454 are given nowhere and hold their field names.
    /// </summary>
    public class xxxxx
    {
        public static StringAtom m132 = new StringAtom("System");
        public static StringAtom m14476 = new StringAtom("'System.Exception'");
        public static StringAtom z114477 = new StringAtom("Exception");
        public static StringAtom z181427 = new StringAtom("z181427");
        public static StringAtom m81454 = new StringAtom("m81454");
    }
}
