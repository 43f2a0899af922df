/*
 * Implements a closure for one mapping. apply binds the incoming argument list to the Expression
 * variable, then Evaluate tries two match steps in order against the head of that binding. A
 * successful primary match yields the result of calling the Id function on a single literal atom.
 * A successful fallback yields the empty list, and if both fail the result is Globals.FALSE. Both
 * match steps hand back the frame they receive unchanged.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_wfc_ui_IconArrange : ClosureAtom
	{
		public com_ms_wfc_ui_IconArrange(Environment env) : base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment evn1904 = null;
			evn1904 = MUtils.mmpat(ControlAtoms.SymbolRegistry.Expression, args, env);
			return Evaluate(evn1904, globals);
		}

		public Flowable Evaluate(Environment env, Globals globals)
		{
			Sexp exp1905 = env.lookupVariable(ControlAtoms.SymbolRegistry.Expression).getHead();
			Flowable rslt1906 = null;
			Frame cfr1908 = PairFrame.nil;
			if ((rslt1906 = MatchPrimary(exp1905, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)rslt1906.getHead());
				// The atom is wrapped into a one-element argument list by consing it onto
				// Compound.nil before Id is applied.
				return env.lookupVariable(ControlAtoms.SymbolRegistry.Id).apply(ControlAtoms.AtomTable.z129859.cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals);
			}
			else if ((rslt1906 = MatchFallback(exp1905, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)rslt1906.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}

		public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable MatchPrimary(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	}
}
