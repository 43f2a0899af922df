/*
 * Static symbol atoms shared by the map closures in Zenletia.JLCA.Maps, each fetched once from
 * SymbolTable.getSymbol when the class is first used. The closures use some as the name that
 * incoming arguments are bound to, some as functors that parsed expressions are checked against,
 * and some as the names under which matched operands are bound or procedures are looked up.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.JLCA.Maps.ConsoleSymbols{
public class Symbols{
 public static SymbolAtom TypeOfSymbol= SymbolTable.getSymbol("-type-of?");
 public static SymbolAtom IntegerSymbol= SymbolTable.getSymbol("$integer");
 public static SymbolAtom P3Symbol= SymbolTable.getSymbol("p3");
 public static SymbolAtom ArraySymbol= SymbolTable.getSymbol("$array");
 /// <summary>
 /// Looked up in a call environment and applied with no arguments when an &gt;&gt;old-params form
 /// matches.
 /// </summary>
 public static SymbolAtom NotMapCallSymbol= SymbolTable.getSymbol(">>not-map");
 public static SymbolAtom OldParamsSymbol= SymbolTable.getSymbol(">>old-params");
 public static SymbolAtom P2Symbol= SymbolTable.getSymbol("p2");
 public static SymbolAtom NotMapSymbol= SymbolTable.getSymbol("not-map");
 public static SymbolAtom PSymbol= SymbolTable.getSymbol("p");
 public static SymbolAtom BSymbol= SymbolTable.getSymbol("b");
 public static SymbolAtom ASymbol= SymbolTable.getSymbol("a");
 /// <summary>
 /// Together with CallSymbol, the functors of the ($call ($dot a b) ...) shape; ASymbol and BSymbol
 /// name the two dot operands.
 /// </summary>
 public static SymbolAtom DotSymbol= SymbolTable.getSymbol("$dot");
 public static SymbolAtom CallSymbol= SymbolTable.getSymbol("$call");
 public static SymbolAtom P1Symbol= SymbolTable.getSymbol("p1");
 public static SymbolAtom ExpressionSymbol= SymbolTable.getSymbol("expression");
 public static SymbolAtom InternalNotMapSymbol= SymbolTable.getSymbol("internal-not-map");
 public static SymbolAtom ByteSymbol= SymbolTable.getSymbol("$byte");
 }// Symbols
}// Zenletia.JLCA.Maps.ConsoleSymbols
