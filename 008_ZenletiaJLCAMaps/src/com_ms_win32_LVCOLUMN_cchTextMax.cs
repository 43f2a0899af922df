/*
 * Matches a two-argument call on the functor Symbols.z112777, binds both arguments, and builds a
 * result from the first one. apply binds the incoming arguments under Symbols.m12756 for Evaluate.
 * Evaluate adjoins the frame from MatchCall so that BuildResult can read the bindings. A call with
 * any other shape takes the MatchDefault path and yields Compound.nil.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
	using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx;
	using Constants = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx;
	public  class com_ms_win32_LVCOLUMN_cchTextMax: ClosureAtom
	{
		public com_ms_win32_LVCOLUMN_cchTextMax(Environment env): base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment callEnv = null;
			callEnv = MUtils.mmpat(Symbols.m12756, args, env);
			return Evaluate(callEnv, globals);
		}

		public Flowable Evaluate(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(Symbols.m12756).getHead();
			Flowable retval = null;
			Frame cframe = PairFrame.nil;
			if ((retval = MatchCall(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) retval.getHead());
				return BuildResult(env, globals);
			}
			if ((retval = MatchDefault(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) retval.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}

		public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;

		public Flowable BuildResult(Environment env, Globals globals)
		{
			env.lookupVariable(Symbols.z112761).apply(env.lookupVariable(Symbols.m13840).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Symbols.z112773 here holds the first call argument bound by MatchArguments. It is
			// passed to z112779, and that value plus Constants.z15529 form the argument list for
			// z112763. The second argument, under m12774, is bound but not read here.
			return env.lookupVariable(Symbols.z112763).apply(env.lookupVariable(Symbols.z112779).apply(env.lookupVariable(Symbols.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Constants.z15529.cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		public Flowable MatchCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null when the head is not z112777, which sends the
			// call to the empty-stream result.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z112777)) != null)
				return MatchArguments(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable MatchArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly two arguments. For (z112777 a b), a is bound to z112773 and b to
			// m12774, while one or three arguments give KStream.theEmptyStream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Symbols.z112773, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.m12774, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
