using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

    namespace Zenletia.JLCA.Maps.SymbolTable
    {
    public partial class SymbolTable2
    {
        // The constants that the ToolBarButtonClickEvent maps emit; "Button" is what the same field
        // holds in ControlAtoms.AtomTable, the type name is the .NET class that the map's name gives.
        public static StringAtom z151873 = new StringAtom("System.Windows.Forms.ToolBarButtonClickEventArgs");
        public static StringAtom m4828 = new StringAtom("Button");
        /// <summary>
        /// Explicit public parameterless constructor that does no work. Other parts of this partial
        /// class cannot declare a second parameterless constructor.
        /// </summary>
        public SymbolTable2()
        {
        }
    }
}
