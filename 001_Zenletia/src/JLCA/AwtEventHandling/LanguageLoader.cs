/*
 * Sets up the AWT event-handling rules in a Kablok environment. initialize first fills in the
 * primitives, then forces the result of ForceNilSolutions and a new PatternSequenceForm, then
 * binds the symbols in AwtSymbols to closure objects built over the same environment and globals.
 * Six rule symbols get RuleClosure instances with ids 0, 2 and 9 and RuleClosure2 instances with
 * ids 0, 1 and 2, and the listener symbol is bound last. Those symbols exist in an environment
 * only after initialize has run on it, since this is where they are defined.
 */
namespace Zenletia.JLCA.AwtEventHandling
{
	
	
	public class LanguageLoader : Zenletia.Kablok.Runtime.utils.FileBase
	{
		/// <summary>
		/// Returns 1 on every path that completes, so a failure shows only as an exception thrown
		/// by one of the calls inside. Each step's forced result goes into tempexp, which the next
		/// step overwrites and nothing reads; the value returned never depends on it.
		/// </summary>
		public  int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment ksenv, Zenletia.Kablok.Runtime.evaluator.Globals ksglobals)
		{
			//initialize the value of each of the defined primitives
			Zenletia.JLCA.AwtEventHandling.Bootstrap2.initializeprimitives(ksenv);

			//define user-defined functions
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp tempexp;

			// ForceNilSolutions hands back Compound.nil, so this line forces nil once more;
			// anything the call achieves comes from the forcing done inside it.
			tempexp = ForceNilSolutions(ksenv, ksglobals).forceAllSolutions();

			// The PatternSequenceForm is built over ksenv and ksglobals and forced at once; no
			// reference to it is kept.
			tempexp = (new Zenletia.JLCA.AwtEventHandling.PatternSequenceForm(ksenv, ksglobals)).forceAllSolutions();


			//define variables
			tempexp = ksenv.defineVariable(Zenletia.JLCA.AwtEventHandling.AwtSymbols.GetMethodsOfClassSymbol, new Zenletia.JLCA.AwtEventHandling.RuleClosure(0, ksenv, ksglobals)).forceAllSolutions();
			tempexp = ksenv.defineVariable(Zenletia.JLCA.AwtEventHandling.AwtSymbols.ProcessListenersSymbol, new Zenletia.JLCA.AwtEventHandling.RuleClosure(2, ksenv, ksglobals)).forceAllSolutions();
			tempexp = ksenv.defineVariable(Zenletia.JLCA.AwtEventHandling.AwtSymbols.ProcessGetSourceSymbol, new Zenletia.JLCA.AwtEventHandling.RuleClosure(9, ksenv, ksglobals)).forceAllSolutions();
			tempexp = ksenv.defineVariable(Zenletia.JLCA.AwtEventHandling.AwtSymbols.AwtMethodPredicateSymbol, new Zenletia.JLCA.AwtEventHandling.RuleClosure2(0, ksenv, ksglobals)).forceAllSolutions();
			tempexp = ksenv.defineVariable(Zenletia.JLCA.AwtEventHandling.AwtSymbols.SmapAwtCallHandlingSymbol, new Zenletia.JLCA.AwtEventHandling.RuleClosure2(1, ksenv, ksglobals)).forceAllSolutions();
			tempexp = ksenv.defineVariable(Zenletia.JLCA.AwtEventHandling.AwtSymbols.IncludeEventModifierMethodsSymbol, new Zenletia.JLCA.AwtEventHandling.RuleClosure2(2, ksenv, ksglobals)).forceAllSolutions();
			// The listener-name dispatch answers the node (listener (segment handler-names...)
			// event-class) (RuleClosure.ListenerFormMatchers), which get-methods-of-class and its caller match
			// (RuleClosure.PatternListMatchers, RuleClosure.ListenerFormMatchers): bound to itself, applied it builds that node, as a tag does.
			tempexp = ksenv.defineVariable(Zenletia.JLCA.AwtEventHandling.AwtSymbols.ListenerSymbol, Zenletia.JLCA.AwtEventHandling.AwtSymbols.ListenerSymbol).forceAllSolutions();

			// The constant 1 tells the caller nothing about which definitions took effect.
			return 1;
		}
		/// <summary>
		/// Forces Compound.nil forty times in a row, then returns Compound.nil itself rather than
		/// any forced value, so initialize ends up forcing nil once more on the result.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForceNilSolutions(Zenletia.Kablok.Runtime.evaluator.environments.Environment ksenv, Zenletia.Kablok.Runtime.evaluator.Globals ksglobals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp temp;
			// Each call's result replaces temp and is never read.
			temp = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			temp = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			temp = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			temp = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			temp = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			temp = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			temp = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			temp = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			temp = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			temp = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			temp = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			temp = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			temp = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			temp = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			temp = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			temp = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			temp = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			temp = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			temp = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			temp = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			temp = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			temp = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			temp = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			temp = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			temp = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			temp = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			temp = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			temp = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			temp = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			temp = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			temp = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			temp = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			temp = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			temp = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			temp = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			temp = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			temp = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			temp = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			temp = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			temp = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
	}
}
