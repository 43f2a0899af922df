/*
 * Declares a static entry point that takes an environment and does nothing.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;

namespace Zenletia.JLCA.Closures5 {
public class PrimitiveInitializer {
	public static void initializeprimitives (Environment env) {

	}

}
}
