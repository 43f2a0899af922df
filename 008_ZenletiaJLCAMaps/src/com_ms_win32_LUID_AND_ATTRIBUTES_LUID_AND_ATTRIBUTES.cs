/*
 * Matches a one-argument call on a fixed functor and, on success, builds its value from functions
 * bound in the environment. apply binds the arguments under Symbols.m12756 with MUtils.mmpat.
 * Evaluate reads that binding back, tries MatchCall, and adjoins the resulting frame before
 * BuildResult runs. A call of any other shape falls through to MatchDefault and yields
 * Compound.nil.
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
	public  class com_ms_win32_LUID_AND_ATTRIBUTES_LUID_AND_ATTRIBUTES: ClosureAtom
	{
		public com_ms_win32_LUID_AND_ATTRIBUTES_LUID_AND_ATTRIBUTES(Environment env): base(env)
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
			// MatchCall yields either a Frame or KStream.theEmptyStream. Adjoining that frame is
			// what makes Symbols.m12774 visible in the environment BuildResult receives.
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

		/// <summary>
		/// Hands back the frame it is given, so the fallback succeeds unless that frame is the
		/// empty stream. Globals.FALSE is reached only when both matches give
		/// KStream.theEmptyStream.
		/// </summary>
		public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;

		public Flowable BuildResult(Environment env, Globals globals)
		{
			// Applies Symbols.z112761 to Symbols.m13802 and forces all of its solutions; the
			// result is dropped before the return value is built.
			env.lookupVariable(Symbols.z112761).apply(env.lookupVariable(Symbols.m13802).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Read from the inside out: z112765 takes no arguments and feeds m12764. That result
			// and Constants.z113803 go to z112763, which is paired with z112793() for m12792.
			// z112791 gets the final value.
			return env.lookupVariable(Symbols.z112791).apply(env.lookupVariable(Symbols.m12792).apply(env.lookupVariable(Symbols.z112763).apply(env.lookupVariable(Symbols.m12764).apply(env.lookupVariable(Symbols.z112765).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Constants.z113803.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.z112793).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
		}

		public Flowable MatchCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z112789)) != null)
				return MatchArguments(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable MatchArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The nil test guards exp.car, and requiring cdr to be nil rejects two or more
			// arguments. So (z112789 x) binds m12774 to x, while (z112789) or (z112789 x y) fail.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(Symbols.m12774, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
