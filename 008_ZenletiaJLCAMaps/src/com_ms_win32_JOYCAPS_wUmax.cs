/*
 * Turns an expression that passes the xxxx.m5258 functor check and holds two operands into a call
 * built from those operands and the constant xxxxx.z17019. Control runs through apply, Evaluate,
 * MatchFunctor and BindOperands, then on success through Translate, with the operand frame
 * adjoined to the environment in between.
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
	
	public class com_ms_win32_JOYCAPS_wUmax:ClosureAtom
	{
		public com_ms_win32_JOYCAPS_wUmax(Environment env):base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment clause = null;
			// Arguments are matched against the pattern variable xxxx.m5224 to form the evaluation
			// environment.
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
			// Reached only when MatchFunctor returns theEmptyStream; the fallback takes a new
			// empty frame and answers Compound.nil on success.
			aFlowable = MatchAny(expr, PairFrame.nil, env, globals);
			if ((aFlowable != KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)aFlowable.getHead());
				return Compound.nil;
			}
			// Globals.FALSE is returned when neither match produces a frame.
			return Globals.FALSE;
		}
		
		public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return (cframe);
		}

		
		public Flowable Translate(Environment env, Globals globals)
		{
			// forceAllSolutions makes the xxxx.z15229 call, given xxxx.z16859 consed onto
			// Compound.nil, finish before the second expression is evaluated; its result is
			// discarded.
			env.lookupVariable(xxxx.z15229).apply(env.lookupVariable(xxxx.z16859).cross(((InternalFunction) (Compound.consFunc)), ((Flowable) (Compound.nil))), ((Flowable) (null)), globals).forceAllSolutions();
			// Returns xxxx.z15231 applied to two items: xxxx.m5260 of the first operand, then
			// xxxxx.z17019.
			return env.lookupVariable(xxxx.z15231).apply(env.lookupVariable(xxxx.m5260).apply(env.lookupVariable(xxxx.z15255).cross(((InternalFunction) (Compound.consFunc)), ((Flowable) (Compound.nil))), ((Flowable) (null)), globals).cross(((InternalFunction) (Compound.consFunc)), (((Sexp) (xxxxx.z17019)).cross(((InternalFunction) (Compound.consFunc)), ((Flowable) (Compound.nil))))), ((Flowable) (null)), globals);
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
			if (exp.Length() == 2)
			{
				// The first operand is bound to xxxx.z15255, which Translate reads; the second
				// goes to xxxx.z15241.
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
