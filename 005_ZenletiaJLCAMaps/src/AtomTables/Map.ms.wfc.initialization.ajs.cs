using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps.AtomTables {
  /// <summary>
  /// Holds no state or members beyond the empty constructor, so creating one has no effect.
  /// </summary>
  public class AtomConstants {
    // Class constructor
    public AtomConstants() {
    }
  }
}
