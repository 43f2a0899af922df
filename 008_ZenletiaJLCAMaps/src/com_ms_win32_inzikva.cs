/*
 * Three callable closures that match an incoming expression against clause patterns and, on a
 * match, evaluate a fixed chain of calls to functions looked up in the environment. apply binds
 * the arguments to a pattern variable with MUtils.mmpat, and a dispatcher reads the head of that
 * binding as the expression to test. A clause matcher returns either a frame of bindings or
 * KStream.theEmptyStream. On a match, the dispatcher adjoins the frame to the environment before
 * running the clause body, so the body's lookups can see those bindings. When the first clause
 * fails, a second clause that returns its frame unchanged is tried and yields Compound.nil; only
 * if that also gives the empty stream is Globals.FALSE returned.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.JLCA.Maps
{	


	/// <summary>
	/// Two-clause closure whose first clause accepts an expression with the z112789 functor and
	/// exactly one argument.
	/// </summary>
	public class com_ms_win32_MIDIHDR_MIDIHDR : ClosureAtom
	{
		public com_ms_win32_MIDIHDR_MIDIHDR(Environment env) : base (env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment boundEnv = null;
			// The environment returned by mmpat holds the arguments under m12756, which the
			// dispatcher reads back.
			boundEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
			return m17292(boundEnv, globals);
		}
		
		
		public Flowable m17292(Environment env, Globals globals)
		{
			// Only the head of the bound value is matched; any further elements are ignored.
			Sexp expr = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable flow = null;
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Clauses are tried in order, and the first one whose frame is not the empty stream
			// decides the result.
			if ((flow = m17294(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The frame has to be adjoined before z117295 runs, because the body resolves its
				// names through env.
				env = env.adjoin(((Frame) (flow.getHead())));
				return z117295(env, globals);
			} else if ((flow = m17296(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin(((Frame) (flow.getHead())));
					return Compound.nil;
				} else return Globals.FALSE;
		}
		
		
		/// <summary>
		/// Catch-all clause: it ignores expr and env and returns the frame it was given.
		/// </summary>
		public Flowable m17296(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		
		public Flowable z117295(Environment env, Globals globals)
		{
			// z112761 is called with the one-element list (z117207) for its effect:
			// forceAllSolutions drains every result, and the value is discarded before the main
			// call.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z117207).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The calls nest inside out: z112765 is called with no arguments, its result is passed
			// to m12764, and then z112763 gets (that result, m17208). The outcome of that call and
			// z112793's no-argument result go to m12792, and its value is wrapped in a one-element
			// list for z112791. Each argument list is built by chaining cross with
			// Compound.consFunc and ends in Compound.nil.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112791).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m17208)).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
		}
		
		
		public Flowable m17294(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result from the functor check rejects the clause; otherwise the cdr of the
			// checked compound holds the arguments.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789)) != null)
				return z117293(((Compound) (exp)).cdr, cframe, env, globals); else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		
		public Flowable z117293(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument is required: for (z112789 a), the cdr is (a), so a is bound;
			// (z112789) and (z112789 a b) both give the empty stream.
			if (exp != Compound.nil && (exp.cdr == Compound.nil))
			{
				// The lone argument is bound as m12774 in the new frame, which is returned as the
				// match result.
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, ((Flowable) (exp.car)))); return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
	}
	
	
	/// <summary>
	/// Same dispatch shape, but the first clause requires the z112777 functor with exactly two
	/// arguments.
	/// </summary>
	public class com_ms_win32_MIDIHDR_reserved : ClosureAtom
	{
		public com_ms_win32_MIDIHDR_reserved(Environment env) : base (env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment boundEnv = null;
			boundEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
			return z117301(boundEnv, globals);
		}
		
		
		public Flowable z117301(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable flow = null;
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// If z117303 matches, its bindings feed m17304; otherwise the catch-all m17306 is
			// consulted.
			if ((flow = z117303(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) (flow.getHead())));
				return m17304(env, globals);
			} else if ((flow = m17306(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin(((Frame) (flow.getHead())));
					return Compound.nil;
				} else return Globals.FALSE;
		}
		
		
		public Flowable m17306(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		
		/// <summary>
		/// The body reads z112773, which m17302 binds, so it must run only after a successful
		/// first-clause match.
		/// </summary>
		public Flowable m17304(Environment env, Globals globals)
		{
			// As in the other bodies, z112761 runs first on (z117207) and all its solutions are
			// forced before the result is built.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z117207).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// z112779 is applied to (z112773); its result and the constant z117305 form the
			// two-element argument list for z112763.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z117305)).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		
		public Flowable z117303(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
				return m17302(((Compound) (exp)).cdr, cframe, env, globals); else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		
		/// <summary>
		/// Binds the two arguments positionally: the first becomes z112773 and the second m12774.
		/// </summary>
		public Flowable m17302(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For (z112777 a b), exp is (a b) with length 2, so z112773=a and m12774=b; any other
			// count gives the empty stream.
			if (exp.Length() == 2)
			{
				// exp is advanced with cdr after each binding so that car reaches the next
				// argument.
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, ((Flowable) (exp.car)))); exp = exp.cdr; cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, ((Flowable) (exp.car)))); exp = exp.cdr; return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	
	/// <summary>
	/// Two-clause closure in which the first clause does no functor or arity check.
	/// </summary>
	public class com_ms_win32_MIDIINCAPS : ClosureAtom
	{
		public com_ms_win32_MIDIINCAPS(Environment env) : base (env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment boundEnv = null;
			boundEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
			return z117311(boundEnv, globals);
		}
		
		
		public Flowable z117311(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable flow = null;
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// m17312 returns the frame it is given, so this branch is decided by PairFrame.nil
			// alone, not by expr.
			if ((flow = m17312(expr, PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) (flow.getHead())));
				return z117313(env, globals);
			} else if ((flow = m17316(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin(((Frame) (flow.getHead())));
					return Compound.nil;
				} else return Globals.FALSE;
		}
		
		
		public Flowable m17316(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		
		/// <summary>
		/// No bindings are added before this body runs, so every name it uses must already be in
		/// the closure's environment.
		/// </summary>
		public Flowable z117313(Environment env, Globals globals)
		{
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m17314).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// z112765 is called with no arguments, its result goes to m12764, and z112763 then
			// receives that value together with the constant z117315.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z117315)).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		
		/// <summary>
		/// Accepts any expression and returns the incoming frame with no bindings added.
		/// </summary>
		public Flowable m17312(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
	}
	
	
}
