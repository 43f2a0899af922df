using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.Win32Symbols { 
  /// <summary>
  /// The names the wini maps write out: the class, as "wini_Fields", and each constant of it under
  /// that prefix, as the other win32 constant maps spell them. The public parameterless
  /// constructor sets up no state.
  /// </summary>
  public class SexpConstants {
public static StringAtom WiniName = new StringAtom("wini_Fields");
public static StringAtom ChildrenCallbackName = new StringAtom("wini_Fields.I_CHILDRENCALLBACK");
public static StringAtom ImageCallbackName = new StringAtom("wini_Fields.I_IMAGECALLBACK");
public SexpConstants(){}


  }
}
