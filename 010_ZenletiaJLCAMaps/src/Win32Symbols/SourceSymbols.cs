/*
 * Fetches a fixed set of symbol atoms from the Kablok parser's SymbolTable, each looked up once by
 * name in a static initializer and kept in a public static field, so other code can reuse the same
 * atoms without repeating the lookup.
 */
using Zenletia.Kablok;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.Win32Symbols
{
/// <summary>
/// Carries only static fields, so an instance created with the empty constructor holds no state.
/// </summary>
public class SourceSymbols
{
    /// <summary>
    /// Each field's name differs from its symbol text: code that finds this symbol by name must use
    /// the string passed here, such as "remove-source-expression".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveSourceExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-source-expression");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolB = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("b");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolA = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a");
/// <summary>
/// DotOperator and DotPlaceholder are looked up by different strings, "$dot" and "%dot".
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$dot");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetWin32ApiClassName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-win32api-classname");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdPlaceholder = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%id");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotPlaceholder = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dot");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddWin32Api = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-win32api");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
/// <summary>
/// The fields are not readonly, so assigning one elsewhere changes the atom every user of this
/// class sees.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SuppWini = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-wini");public SourceSymbols() {}
            }

}
