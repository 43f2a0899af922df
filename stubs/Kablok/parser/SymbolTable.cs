// A replacement, written for this project, for the Kablok runtime's symbol table.
using System.Collections.Generic;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.Kablok.Runtime.parser
{
    public class SymbolTable
    {
        private static readonly Dictionary<string, SymbolAtom> symbols = new Dictionary<string, SymbolAtom>();

        /// <summary>The one symbol of that name.</summary>
        public static SymbolAtom getSymbol(string name)
        {
            lock (symbols)
            {
                SymbolAtom s;
                if (!symbols.TryGetValue(name, out s)) symbols[name] = s = new SymbolAtom(name);
                return s;
            }
        }

        /// <summary>The symbol under which a call asks a rule for all its solutions: a rule whose
        /// arguments do not match then answers the empty stream.</summary>
        public static readonly SymbolAtom CallXOperator = getSymbol("callxoperator");
    }

    public class SExpParser
    {
        public static object DEFAULT_TAG = new object();
    }
}
