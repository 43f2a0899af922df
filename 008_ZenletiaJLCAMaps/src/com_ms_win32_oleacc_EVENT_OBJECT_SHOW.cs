/*
 * Matches one call form and rewrites it into an expression produced by functions taken from the
 * environment. apply binds the arguments to z118155, evaluate takes the head of that variable, and
 * matchCall requires the functor m18176. bindArguments then requires exactly two arguments and
 * places them in a new frame. evaluate adjoins that frame to the environment and calls translate,
 * which reads the bound values from it. The structure matches the other classes in this document;
 * only the literal, here Literals.z122719, differs.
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
	
	public class com_ms_win32_oleacc_EVENT_OBJECT_SHOW: ClosureAtom
	{
		public com_ms_win32_oleacc_EVENT_OBJECT_SHOW(Environment env): base(env)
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
			// On a match, the frame at the head of the stream is adjoined so that translate can
			// read m18172. If there is no match, matchAny is tried, and its result selects either
			// Compound.nil or Globals.FALSE.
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
			// These two applications matter only for what they do, since forceAllSolutions runs
			// each to completion and the values are ignored. The value returned comes from m18162,
			// applied to the z118163 result and Literals.z122719.
			env.lookupVariable(Symbols.m18160).apply(env.lookupVariable(Symbols.m22328).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(Symbols.m21538).apply(env.lookupVariable(Symbols.m18172).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(Symbols.m18162).apply(
				env.lookupVariable(Symbols.z118163).apply(
					env.lookupVariable(Symbols.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil),
					null, globals).cross(Compound.consFunc, Literals.z122719.cross(Compound.consFunc, Compound.nil)),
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
			// Only two-argument calls bind. For example, arguments p and q bind m18172 to p and
			// z118173 to q, while any other length yields the empty stream, which makes evaluate
			// try matchAny.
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
