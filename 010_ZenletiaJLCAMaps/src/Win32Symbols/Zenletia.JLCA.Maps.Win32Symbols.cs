using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Stmts = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Stmts;
using Buffers = Zenletia.Kablok.Runtime.parser.sexpressions.Buffers;

namespace Zenletia.JLCA.Maps.Win32Symbols { 
  /// <summary>
  /// Has no members and only a public parameterless constructor, so creating one sets up no state
  /// at all.
  /// </summary>
  public class SexpConstants {
public SexpConstants(){}


  }
}
