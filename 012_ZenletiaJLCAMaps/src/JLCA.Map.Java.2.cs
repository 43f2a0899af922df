/*
 * Two closure classes each match an argument list against a pattern in their environment, then
 * pick one of three clauses by matching the structure of the head of a bound variable. apply runs
 * MUtils.mmpat and passes the resulting environment to a dispatcher method, which tries each
 * clause in a fixed order. Each clause is a chain of small matcher methods that returns either a
 * Frame of bindings or KStream.theEmptyStream, which means no match. A matching clause's frame is
 * adjoined to the environment before its result is computed, and FALSE is returned when no clause
 * gives a non-empty result. The two classes have the same shape and use the same pattern
 * constants, and differ only in their own names and the names of their methods and locals.
 */
using Zenletia.JLCA.Maps;
namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// A closure whose apply is the entry point; the other public methods are the clause matchers
	/// that Result169185 and its chain call.
	/// </summary>
	public class java_net_Socket_getLocalAddress : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// The env passed to the ClosureAtom base is what apply later reads as the scope that the
		/// argument pattern is matched into.
		/// </summary>
		public java_net_Socket_getLocalAddress(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
		/// <summary>
		/// exp is not read here; only args and globals affect the result.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment matchedEnv = null;
			// mmpat matches args against pattern m67056 relative to the closure's environment. The
			// dispatcher then reads the variable m67056 back from the returned environment, so
			// both places must use the same constant.
			matchedEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67056), args, env);
			return (Result169185(matchedEnv, globals));
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Result169185(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The head of the value bound to m67056 is the expression that each clause inspects;
			// every clause gets this same kexp_1.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp kexp_1 = env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67056)).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable kres = null;
			// cframe is never reassigned here. Bindings are only added in the last step of clause
			// 1, and that step then succeeds, so a clause that fails never adds any.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Clause 1: the expression must pass the functor check against KExp167079 with exactly
			// one argument. That argument must in turn pass the check against KExp167158 with
			// exactly two arguments. Clauses are tried top to bottom and the first non-empty
			// result wins.
			if ((kres = Result169189(kexp_1, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The matchers return the frame itself as the Flowable, so getHead() is cast back
				// to Frame. Adjoining it makes its bindings visible to the lookup that follows.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)kres.getHead());
				// The result is the value of m67060 looked up in the extended environment.
				return env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67060));
			}
			else if ((kres = Result169191(kexp_1, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)kres.getHead());
				// The value of m67184 is applied to an empty argument list with a null exp, and
				// whatever it returns becomes this closure's result.
				return env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67184)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			}
			else if ((kres = Result169192(kexp_1, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)kres.getHead());
				// On this clause the result is the empty Compound.nil, not a looked-up value.
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Unconditional match: returns the incoming frame unchanged and ignores expr, env and
		/// globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Result169192(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Functor check against KExp167183. A non-null result is cast to Compound and its cdr, the
		/// argument list, goes to Result169190; null means no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Result169191(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp kexp_2, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((kexp_2 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(kexp_2, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.KExp167183))) != null) return Result169190(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)kexp_2).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts only an empty argument list. For f() the cdr is Compound.nil and cframe comes
		/// back unchanged; any argument makes this return theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Result169190(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (expr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// First step of clause 1. It follows the same functor-check steps as Result169191 but
		/// checks against KExp167079, and continues with the argument list in Result169188.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Result169189(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp kexp_3, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((kexp_3 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(kexp_3, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.KExp167079))) != null) return Result169188(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)kexp_3).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly one argument. For (x), expr is non-nil and its cdr is nil, so x goes on
		/// to Result169187, while () and (x y) both return theEmptyStream. The nil test must come
		/// first because expr.cdr is read only after it passes.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Result169188(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (expr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && expr.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return Result169187(expr.car, cframe, env, globals);
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Checks the single argument against KExp167158 and passes that argument's own argument
		/// list on to Result169186.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Result169187(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp kexp_4, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((kexp_4 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(kexp_4, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.KExp167158))) != null) return Result169186(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)kexp_4).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Final step of clause 1 and the only place in this class that makes bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Result169186(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// For an inner list (a b), Length() is 2, so KExpLit167155 is bound to a and
			// KExpLit167075 to b, in that order. Lists of one or three elements return
			// theEmptyStream and bind nothing.
			if (expr.Length() == 2)
			{
				// addBinding's result is assigned back to cframe, so the frame that is returned
				// carries both bindings.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.KExpLit167155), expr.car));
				expr = expr.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.KExpLit167075), expr.car));
				expr = expr.cdr;
				return cframe;
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Same structure and constants as the class above: apply matches args against m67056, and
	/// Result169197 tries the same three clauses in the same order with the same results.
	/// </summary>
	public class java_net_Socket_getLocalPort : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public java_net_Socket_getLocalPort(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
		/// <summary>
		/// As above, exp is unused, and args are matched into the inherited env before dispatch.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment matchedEnv = null;
			matchedEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67056), args, env);
			return (Result169197(matchedEnv, globals));
		}
		/// <summary>
		/// Dispatcher for this class. The Result169201 chain is clause 1 (looks up m67060), the
		/// Result169203 chain is clause 2 (applies m67184 with no arguments), and Result169204 is
		/// the catch-all that yields Compound.nil. FALSE follows when none of them returns a
		/// non-empty result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Result169197(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp kexp_6 = env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67056)).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable kres = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((kres = Result169201(kexp_6, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)kres.getHead());
				return env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67060));
			}
			else if ((kres = Result169203(kexp_6, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)kres.getHead());
				return env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67184)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			}
			else if ((kres = Result169204(kexp_6, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)kres.getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Ignores every input except cframe and returns that frame unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Result169204(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Result169203(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp kexp_7, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((kexp_7 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(kexp_7, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.KExp167183))) != null) return Result169202(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)kexp_7).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Succeeds only for an empty argument list, in which case it returns cframe unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Result169202(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (expr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Result169201(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp kexp_8, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((kexp_8 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(kexp_8, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.KExp167079))) != null) return Result169200(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)kexp_8).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly one argument is required; the nil check guards the read of expr.cdr.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Result169200(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (expr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && expr.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return Result169199(expr.car, cframe, env, globals);
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Result169199(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp kexp_9, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((kexp_9 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(kexp_9, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.KExp167158))) != null) return Result169198(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)kexp_9).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// When there are exactly two inner arguments, binds them to KExpLit167155 and
		/// KExpLit167075 in order; otherwise returns theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Result169198(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (expr.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.KExpLit167155), expr.car));
				expr = expr.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.KExpLit167075), expr.car));
				expr = expr.cdr;
				return cframe;
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
