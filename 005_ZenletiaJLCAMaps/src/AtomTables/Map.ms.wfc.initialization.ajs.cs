using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.JLCA.Maps.AtomTables {
  /// <summary>
  /// Holds no state or members beyond the empty constructor, so creating one has no effect.
  /// </summary>
  public partial class AtomConstants {
    // The constants that the ListViewAlignment maps emit: each text is what the same name holds in
    // ControlAtoms.AtomTable. StartBlockArgument only names the profiler block of MessageBox.show;
    // nothing tells its text, so the field's own name stands in as a label no other block has.
    public static StringAtom ListViewAlignmentTypeAtom = new StringAtom("System.Windows.Forms.ListViewAlignment");
    public static StringAtom SystemAtom = new StringAtom("System");
    public static StringAtom WindowsAtom = new StringAtom("Windows");
    public static StringAtom FormsAtom = new StringAtom("Forms");
    public static StringAtom ListViewAlignmentAtom = new StringAtom("ListViewAlignment");
    public static StringAtom LeftAtom = new StringAtom("Left");
    public static StringAtom StartBlockArgument = new StringAtom("StartBlockArgument");
    // Class constructor
    public AtomConstants() {
    }
  }
}
