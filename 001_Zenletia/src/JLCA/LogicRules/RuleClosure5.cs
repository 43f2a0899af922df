/*
 * Lazily computes and caches the type, the handle and the complete name, which are bound in a
 * shared environment. Each instance runs one routine, chosen by its closure id. Called with no
 * arguments, apply layers the empty pair frame's head over the captured environment and then
 * dispatches. ScanPairs, FilterPairs and MapPairs each pass the stored value to the NullPredicate
 * procedure and flatmap the answer into an ifinternalfunction. Its two labels select an ifmethod
 * branch that either computes and stores a new value with setVariable or returns the stored one.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.LogicRules
{
	public class RuleClosure5 : ClosureAtom
	{
		// Constructor
		
		private int closureid = 0;

        public RuleClosure5(int cid, Environment env, Globals globals) : base(env) { closureid = cid; }

		// OTHERS

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null, onFailedBinding = null;

			switch (closureid)
			{
				case 4:
		{
		if (args == Compound.nil)
		{
		// The head of the empty pair frame is adjoined, so the routine runs in an environment
		// layered over the captured one, and Temp defined there belongs to that layer.
		onFailedBinding = PairFrame.nil;
		result = MapPairs(env.adjoin((Frame) onFailedBinding.getHead()), globals);
		}
		else
		onFailedBinding = KStream.theEmptyStream;
		}
		break;
				case 2:
		{
		if (args == Compound.nil)
		{
		onFailedBinding = PairFrame.nil;
		result = FilterPairs(env.adjoin((Frame) onFailedBinding.getHead()), globals);
		}
		else
		onFailedBinding = KStream.theEmptyStream;
		}
		break;
				case 3:
		{
		if (args == Compound.nil)
		{
		onFailedBinding = PairFrame.nil;
		result = StartMapPass(env.adjoin((Frame) onFailedBinding.getHead()), globals);
		}
		else
		onFailedBinding = KStream.theEmptyStream;
		}
		break;
				case 1:
		{
		if (args == Compound.nil)
		{
		onFailedBinding = PairFrame.nil;
		result = StartFilterPass(env.adjoin((Frame) onFailedBinding.getHead()), globals);
		}
		else
		onFailedBinding = KStream.theEmptyStream;
		}
		break;
				case 0:
		{
		if (args == Compound.nil)
		{
		onFailedBinding = PairFrame.nil;
		result = ScanPairs(env.adjoin((Frame) onFailedBinding.getHead()), globals);
		}
		else
		onFailedBinding = KStream.theEmptyStream;
		}
		break;
			}

			// Only non-empty arguments reach this branch. A CallXOperator expression yields the
			// empty stream and any other symbol is returned unchanged. Anything else, including a
			// null exp, throws UnknownErrorException; a null exp gives the message "Out of the
			// language".
			if(onFailedBinding == KStream.theEmptyStream)
				if(exp == SymbolCatalog.CallXOperator) result = KStream.theEmptyStream;
				else if(exp is SymbolAtom) result = exp;
				else throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());

			return result;
		}

		
		public Flowable StartMapPass(Environment env, Globals globals) {
		// Builds a closure with id 4 over this environment and applies it with no arguments, so
		// MapPairs runs one layer deeper than the caller.
		return new RuleClosure5(4, env, globals).apply(Compound.nil, null, globals);
		}

		
		public Flowable MapPairs(Environment env, Globals globals) {
		// Binds Temp to the stored complete name so that label 1533 can return it unchanged.
		env.defineVariable(SymbolCatalog.Temp, (env.lookupVariable(SymbolCatalog.CompleteName))).forceAllSolutions();
		// The one-element list (Temp), built with cross and consFunc, is the argument to
		// NullPredicate. Labels 1534 and 1533 then either recompute the complete name or reuse the
		// stored one.
		return env.lookupVariable(SymbolCatalog.NullPredicate).apply(env.lookupVariable(SymbolCatalog.Temp).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(
		new ifinternalfunction(1534, 1533, this, env, globals));
		}

		
		public Flowable StartFilterPass(Environment env, Globals globals) {
		return new RuleClosure5(2, env, globals).apply(Compound.nil, null, globals);
		}

		
		public Flowable FilterPairs(Environment env, Globals globals) {
		// Follows the same scheme as MapPairs but for the handle, using labels 1532 and 1531.
		env.defineVariable(SymbolCatalog.Temp, (env.lookupVariable(SymbolCatalog.Handle))).forceAllSolutions();
		return env.lookupVariable(SymbolCatalog.NullPredicate).apply(env.lookupVariable(SymbolCatalog.Temp).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(
		new ifinternalfunction(1532, 1531, this, env, globals));
		}

		
		public Flowable ScanPairs(Environment env, Globals globals) {
		// Tests Type directly, with no Temp binding. Label 1530 stores the result of CalcType, and
		// label 1529 returns Type as it is.
		return env.lookupVariable(SymbolCatalog.NullPredicate).apply(env.lookupVariable(SymbolCatalog.Type).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(
		new ifinternalfunction(1530, 1529, this, env, globals));
		}

        public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			//create the response
			Flowable result = null;

			switch (label)
			{
				case 1533: {
                    result = env.lookupVariable(SymbolCatalog.Temp);
				}
				break;
				case 1534: {
                    // Calls GetHandle first and passes its result, as a one-element list, to
                    // StGetCompleteName, then stores the answer in CompleteName. Computing the
                    // complete name therefore also runs the handle getter.
                    result = (env.setVariable(SymbolCatalog.CompleteName, env.lookupVariable(SymbolCatalog.StGetCompleteName).apply(env.lookupVariable(SymbolCatalog.GetHandle).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals)));
				}
				break;
				case 1531: {
                    result = env.lookupVariable(SymbolCatalog.Temp);
				}
				break;
				case 1532: {
                    // CalcHandle is looked up at call time, so it only has to be bound before the
                    // first GetHandle call, not when this closure is built.
                    result = (env.setVariable(SymbolCatalog.Handle, env.lookupVariable(SymbolCatalog.CalcHandle).apply(Compound.nil, null, globals)));
				}
				break;
				case 1529: {
                    result = env.lookupVariable(SymbolCatalog.Type);
				}
				break;
				case 1530: {
                    result = (env.setVariable(SymbolCatalog.Type, env.lookupVariable(SymbolCatalog.CalcType).apply(Compound.nil, null, globals)));
				}
				break;
			}

			return result;
		}

    }
}
