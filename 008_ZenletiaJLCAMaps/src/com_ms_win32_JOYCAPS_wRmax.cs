/*
 * Matches an expression whose functor fits xxxx.m5258 and has exactly two operands, binds those
 * operands into a frame, and rewrites the match through Translate. apply binds args to xxxx.m5224,
 * Evaluate reads its head, and MatchFunctor with BindOperands builds the frame that Translate's
 * lookups need.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx;
	using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx;
	
	public class com_ms_win32_JOYCAPS_wRmax:ClosureAtom
	{
		public com_ms_win32_JOYCAPS_wRmax(Environment env):base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment clause = null;
			clause = MUtils.mmpat(xxxx.m5224, args, env);
			return Evaluate(clause, globals);
		}

		public Flowable Evaluate(Environment env, Globals globals)
		{
			Sexp expr;
			expr = env.lookupVariable(xxxx.m5224).getHead();
			Flowable aFlowable;
			Frame cframe = PairFrame.nil;
			aFlowable = MatchFunctor(expr, cframe, env, globals);
			if ((aFlowable != KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)aFlowable.getHead());
				return Translate(env, globals);
			}
			// The fallback starts from a fresh empty frame; when it succeeds, the result is
			// Compound.nil rather than a translation.
			aFlowable = MatchAny(expr, PairFrame.nil, env, globals);
			if ((aFlowable != KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)aFlowable.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		
		public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return (cframe);
		}

		
		public Flowable Translate(Environment env, Globals globals)
		{
			// Calls the value of xxxx.z15229 with xxxx.z16859 consed onto Compound.nil;
			// forceAllSolutions runs that stream to completion before the result is built, and its
			// value is discarded.
			env.lookupVariable(xxxx.z15229).apply(env.lookupVariable(xxxx.z16859).cross(((InternalFunction) (Compound.consFunc)), ((Flowable) (Compound.nil))), ((Flowable) (null)), globals).forceAllSolutions();
			// Applies xxxx.m5260 to the first bound operand, then returns what xxxx.z15231 gives
			// for a list of that result followed by xxxxx.z16999.
			return env.lookupVariable(xxxx.z15231).apply(env.lookupVariable(xxxx.m5260).apply(env.lookupVariable(xxxx.z15255).cross(((InternalFunction) (Compound.consFunc)), ((Flowable) (Compound.nil))), ((Flowable) (null)), globals).cross(((InternalFunction) (Compound.consFunc)), (((Sexp) (xxxxx.z16999)).cross(((InternalFunction) (Compound.consFunc)), ((Flowable) (Compound.nil))))), ((Flowable) (null)), globals);
		}
		
		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m5258)) != null)
			{
				return BindOperands(((Compound) (exp)).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable BindOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For operands (a b), xxxx.z15255 gets a and xxxx.z15241 gets b; one or three operands
			// give theEmptyStream, so MatchFunctor fails.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(xxxx.z15255, ((Flowable) (exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.z15241, ((Flowable) (exp.car))));
				exp = exp.cdr;
				return (cframe);
			}
			return (KStream.theEmptyStream);
		}
	}
}
