/*
 * Rewrites one matched call form into a new expression, using functions looked up from the
 * environment. apply binds the incoming arguments to the pattern variable z118155, and evaluate
 * passes the head of that variable to matchCall. matchCall accepts the form only when its functor
 * is m18176 and bindArguments finds exactly two arguments. The resulting frame is adjoined to the
 * environment so that translate can look up the bound values. The other two classes in this
 * document have the same shape and differ only in the literal that translate passes along.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.evaluator;
	using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx;
	using Literals = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx;
	
	public class com_ms_win32_oleacc_EVENT_OBJECT_SELECTIONREMOVE: ClosureAtom
	{
		public com_ms_win32_oleacc_EVENT_OBJECT_SELECTIONREMOVE(Environment env): base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment bound = null;
			// evaluate reads z118155 from the environment that mmpat returns, not from the
			// closure's own env.
			bound = MUtils.mmpat(Symbols.z118155, args, env);
			return evaluate(bound, globals);
		}
		
		public Flowable evaluate(Environment env, Globals globals)
		{
			Sexp tail = env.lookupVariable(Symbols.z118155).getHead();
			Flowable next = null;
			Frame cframe = PairFrame.nil;
			// A successful match yields a frame rather than the empty stream; its head is cast to
			// Frame and adjoined so that m18172 resolves inside translate. Otherwise the result of
			// matchAny decides between returning Compound.nil and Globals.FALSE.
			if ((next = matchCall(tail, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) next.getHead());
				return translate(env, globals);
			}
			else if ((next = matchAny(tail, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) next.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		
		public Flowable matchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable translate(Environment env, Globals globals)
		{
			// The first two calls run only for their effects: forceAllSolutions drains each
			// result, and the values are discarded. The returned expression is built from m18162,
			// z118163, m18164 and Literals.z122699.
			env.lookupVariable(Symbols.m18160).apply(env.lookupVariable(Symbols.m22328).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(Symbols.m21538).apply(env.lookupVariable(Symbols.m18172).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(Symbols.m18162).apply(
				env.lookupVariable(Symbols.z118163).apply(
					env.lookupVariable(Symbols.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil),
					null, globals).cross(Compound.consFunc, Literals.z122699.cross(Compound.consFunc, Compound.nil)),
				null, globals);
		}
		
		public Flowable matchCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m18176)) != null)
				return bindArguments(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are needed. For example, a call under m18176 with arguments a
			// and b binds m18172 to a and z118173 to b, while one or three arguments return the
			// empty stream so evaluate falls through to matchAny.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Symbols.m18172, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.z118173, exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
