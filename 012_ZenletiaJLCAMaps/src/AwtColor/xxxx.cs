using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.AwtColor
{
    /// <summary>
    /// Symbols of the java.awt.color exception rules, which name this holder without a namespace. No
    /// other holder gives these ids. The exception rules' warning and rewrite (m81424..z181429) are
    /// spelled as 012's other rules spell the same call: java.lang.AbstractMethodError's holder gives
    /// maps-add-pre-stats, print-warning, logm-catch-clause-with-same-excep-1100 and the quoted class
    /// (the entry ThreadDeath's warning also gives for a class mapped to a general .NET exception), and
    /// javax.servlet.GenericServlet's rewrite (%dot (%id ...) "name"). The constructor rule's
    /// variables and functions are spelled by their own field names.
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
        public static SymbolAtom m81424 = SymbolTable.getSymbol("maps-add-pre-stats");
        public static SymbolAtom z181425 = SymbolTable.getSymbol("print-warning");
        public static SymbolAtom m81426 = SymbolTable.getSymbol("logm-catch-clause-with-same-excep-1100");
        public static SymbolAtom m81428 = SymbolTable.getSymbol("%dot");
        public static SymbolAtom z181429 = SymbolTable.getSymbol("%id");
    }

    /// <summary>
    /// Constants of the same rules. m132, m14476 and z114477 hold the text the other holders of these
    /// maps give those ids; z181427 and m81454 are the warnings' quoted source classes, spelled as the
    /// other holders quote theirs ("'java.lang.ThreadDeath'").
    /// </summary>
    public class xxxxx
    {
        public static StringAtom m132 = new StringAtom("System");
        public static StringAtom m14476 = new StringAtom("'System.Exception'");
        public static StringAtom z114477 = new StringAtom("Exception");
        public static StringAtom z181427 = new StringAtom("'java.awt.color.CMMException'");
        public static StringAtom m81454 = new StringAtom("'java.awt.color.ProfileDataException'");
    }
}
