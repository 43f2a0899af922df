using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.SymbolHolders
{
    using Zenletia.Kablok.Runtime.parser;

    /// <summary>
    /// Holds the symbols that the PictureBoxSizeMode maps match, bind and call. No file held this class;
    /// each string is the one that the other maps (and ControlAtoms.SymbolRegistry) use in the same
    /// place.
    /// </summary>
    public class PictureBoxSymbols
    {
    	public static SymbolAtom z140913 = SymbolTable.getSymbol("expression");
    	public static SymbolAtom z140917 = SymbolTable.getSymbol("%id");
    	public static SymbolAtom m40928 = SymbolTable.getSymbol("$dot");
    	public static SymbolAtom m40924 = SymbolTable.getSymbol("a");
    	public static SymbolAtom z140925 = SymbolTable.getSymbol("b");
    	public static SymbolAtom m40930 = SymbolTable.getSymbol("remove-source-expression");
    	public static SymbolAtom z140931 = SymbolTable.getSymbol("maps-add-pre-stats");
    	public static SymbolAtom m40932 = SymbolTable.getSymbol("map-cast");
    	public static SymbolAtom z140933 = SymbolTable.getSymbol("%integer");
    	public static SymbolAtom m40934 = SymbolTable.getSymbol("%dot");
    }
}
