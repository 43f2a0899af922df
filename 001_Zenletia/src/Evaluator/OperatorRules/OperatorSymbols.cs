/*
 * Gathers a fixed set of SymbolAtom values, each fetched from SymbolTable.getSymbol with a literal
 * name, so evaluator code can use named static fields rather than repeating name strings. Most
 * names carry a % prefix and stand for operators: arithmetic, comparison, shift, bitwise, logical
 * and, or and not, plain and compound assignments such as %+= and %<<=, and pre and pos forms of
 * ++ and --. A few special forms also take the prefix: %paren, %cast, %dot, %is and %?. A smaller
 * group has no prefix: s1, s2, s3, params, func2, operation, left-param-opt and callxoperator. The
 * class holds no instance state; every value lives in a static field filled by its initializer.
 */
namespace Zenletia.Evaluator.OperatorRules
{
    using sexpressions = Zenletia.Kablok.Runtime.parser.sexpressions;
    using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
    using Zenletia.Kablok.Runtime.parser;
    
    /// <summary>
    /// Static field initializers run in the order they are written when the type is initialized.
    /// With no static constructor, the runtime may do this at any point before a field is first
    /// read, so SymbolTable has to be ready to answer getSymbol by then. Each field keeps whatever
    /// getSymbol returned for its name at that moment. The fields are public and not readonly, so
    /// an assignment from anywhere replaces that symbol for every later reader.
    /// </summary>
    public class OperatorSymbols
    {
        //%paren
        public static SymbolAtom ParenSymbol = SymbolTable.getSymbol("%paren");
        //%cast
        public static SymbolAtom CastSymbol    = SymbolTable.getSymbol("%cast");
        //%+
        public static SymbolAtom AddSymbol     = SymbolTable.getSymbol("%+");
        //%-
        public static SymbolAtom SubtractSymbol    = SymbolTable.getSymbol("%-");
        //%is
        public static SymbolAtom IsSymbol     = SymbolTable.getSymbol("%is");
        //%<
        public static SymbolAtom LessThanSymbol     = SymbolTable.getSymbol("%<");
        //%>
        public static SymbolAtom GreaterThanSymbol    = SymbolTable.getSymbol("%>");
        //%<<
        public static SymbolAtom ShiftLeftSymbol    = SymbolTable.getSymbol("%<<");
        //%>>
        public static SymbolAtom ShiftRightSymbol    = SymbolTable.getSymbol("%>>");
        //%==
        public static SymbolAtom EqualSymbol     = SymbolTable.getSymbol("%==");
        //%bit-or
        public static SymbolAtom BitOrSymbol  = SymbolTable.getSymbol("%bit-or");
        //%<=
        public static SymbolAtom LessOrEqualSymbol     = SymbolTable.getSymbol("%<=");
        //%>=
        public static SymbolAtom GreaterOrEqualSymbol    = SymbolTable.getSymbol("%>=");
        //%?
        public static SymbolAtom ConditionalSymbol     = SymbolTable.getSymbol("%?");
        //%bit-and
        public static SymbolAtom BitAndSymbol = SymbolTable.getSymbol("%bit-and");
        //%bit-xor
        public static SymbolAtom BitXorSymbol    = SymbolTable.getSymbol("%bit-xor");
        //%*=
        public static SymbolAtom MultiplyAssignSymbol     = SymbolTable.getSymbol("%*=");
        //%and
        public static SymbolAtom LogicalAndSymbol    = SymbolTable.getSymbol("%and");
        //%or
        public static SymbolAtom LogicalOrSymbol     = SymbolTable.getSymbol("%or");
        //%-=
        public static SymbolAtom SubtractAssignSymbol    = SymbolTable.getSymbol("%-=");
        //%/=
        public static SymbolAtom DivideAssignSymbol     = SymbolTable.getSymbol("%/=");
        //%+=
        public static SymbolAtom AddAssignSymbol     = SymbolTable.getSymbol("%+=");
        //%bit-and=
        public static SymbolAtom BitAndAssignSymbol = SymbolTable.getSymbol("%bit-and=");
        //%<<=
        public static SymbolAtom ShiftLeftAssignSymbol    = SymbolTable.getSymbol("%<<=");
        //%>>=
        public static SymbolAtom ShiftRightAssignSymbol    = SymbolTable.getSymbol("%>>=");
        //%dot
        public static SymbolAtom DotSymbol     = SymbolTable.getSymbol("%dot");
        //%bit-xor=
        public static SymbolAtom BitXorAssignSymbol = SymbolTable.getSymbol("%bit-xor=");
        //%bit-or=
        public static SymbolAtom BitOrAssignSymbol = SymbolTable.getSymbol("%bit-or=");
        //%*
        public static SymbolAtom MultiplySymbol     = SymbolTable.getSymbol("%*");
        //%/
        public static SymbolAtom DivideSymbol     = SymbolTable.getSymbol("%/");
        //s3
        public static SymbolAtom Slot3Symbol     = SymbolTable.getSymbol("s3");
        //%%
        public static SymbolAtom ModuloSymbol     = SymbolTable.getSymbol("%%");
        //params
        public static SymbolAtom ParamsSymbol    = SymbolTable.getSymbol("params");
        //%--
        public static SymbolAtom DecrementSymbol     = SymbolTable.getSymbol("%--");
        //func2
        public static SymbolAtom FunctionTwoSymbol    = SymbolTable.getSymbol("func2");
        //%!
        public static SymbolAtom NotSymbol     = SymbolTable.getSymbol("%!");
        //operation
        public static SymbolAtom OperationSymbol = SymbolTable.getSymbol("operation");
        //%pre++
        public static SymbolAtom PreIncrementSymbol = SymbolTable.getSymbol("%pre++");

        //%pre--
        public static SymbolAtom PreDecrementSymbol     = SymbolTable.getSymbol("%pre--");
        //%pos++
        public static SymbolAtom PostIncrementSymbol     = SymbolTable.getSymbol("%pos++");
        //%=
        public static SymbolAtom AssignSymbol     = SymbolTable.getSymbol("%=");
        //%pos--
        public static SymbolAtom PostDecrementSymbol    = SymbolTable.getSymbol("%pos--");
        //%!=
        public static SymbolAtom NotEqualSymbol    = SymbolTable.getSymbol("%!=");
        //s1
        public static SymbolAtom Slot1Symbol   = SymbolTable.getSymbol("s1");
        //s2
        public static SymbolAtom Slot2Symbol   = SymbolTable.getSymbol("s2");
        //%++
        public static SymbolAtom IncrementSymbol    = SymbolTable.getSymbol("%++");

        //left-param-opt
        public static SymbolAtom LeftParamOptSymbol = SymbolTable.getSymbol("left-param-opt");

        //callxoperator
        public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
    }
}
