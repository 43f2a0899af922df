/*
 * Rewrites an argument expression whose functor passes the xxxx.m5258 check and that carries two
 * operands. apply binds the arguments to xxxx.m5224; Evaluate matches their head, adjoins the
 * operand frame to the environment, and only then calls Translate, whose lookups depend on those
 * bindings.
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
	
	public class com_ms_win32_JOYCAPS_wRmin:ClosureAtom
	{
		public com_ms_win32_JOYCAPS_wRmin(Environment env):base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment clause = null;
			// MUtils.mmpat makes the environment in which Evaluate later looks up xxxx.m5224.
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
				// Only the first frame of the match stream is adjoined; getHead takes it and the
				// rest is not read.
				env = env.adjoin((Frame)aFlowable.getHead());
				return Translate(env, globals);
			}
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
			// The stream from xxxx.z15229 is forced fully for its effects before the return value
			// is computed.
			env.lookupVariable(xxxx.z15229).apply(env.lookupVariable(xxxx.z16859).cross(((InternalFunction) (Compound.consFunc)), ((Flowable) (Compound.nil))), ((Flowable) (null)), globals).forceAllSolutions();
			// The first bound operand goes through xxxx.m5260; that result, followed by the
			// constant xxxxx.z17009, forms the argument list for xxxx.z15231, whose value is
			// returned.
			return env.lookupVariable(xxxx.z15231).apply(env.lookupVariable(xxxx.m5260).apply(env.lookupVariable(xxxx.z15255).cross(((InternalFunction) (Compound.consFunc)), ((Flowable) (Compound.nil))), ((Flowable) (null)), globals).cross(((InternalFunction) (Compound.consFunc)), (((Sexp) (xxxxx.z17009)).cross(((InternalFunction) (Compound.consFunc)), ((Flowable) (Compound.nil))))), ((Flowable) (null)), globals);
		}
		
		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m5258)) != null)
			{
				// The cdr skips the functor itself, so BindOperands sees only the operands.
				return BindOperands(((Compound) (exp)).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable BindOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two operands are required; any other count returns theEmptyStream.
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
