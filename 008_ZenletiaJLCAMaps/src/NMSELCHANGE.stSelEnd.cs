/*
 * A closure that rewrites one call form. apply binds its arguments under xxxx.z118155, and
 * Evaluate reads that expression back and runs MatchPattern, which accepts it only when the
 * functor is xxxx.m18176 and exactly two arguments follow. On a match, the resulting frame is
 * adjoined to the environment and Transform evaluates the replacement. Otherwise the frame from
 * MatchDefault decides between returning Compound.nil and Globals.FALSE.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	
	
	public class com_ms_win32_NMSELCHANGE_stSelEnd:ClosureAtom
	{
		public com_ms_win32_NMSELCHANGE_stSelEnd(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment renv = null;
			// MUtils.mmpat binds args under xxxx.z118155 in an environment derived from the
			// closure's own env, and Evaluate reads the call back from that binding.
			renv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
			return Evaluate(renv, globals);
		}
		public Flowable Evaluate(Environment env, Globals globals)
		{
			Sexp parameters = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable rest = null;
			Frame argFrame = PairFrame.nil;
			// MatchPattern yields either a frame of bindings or KStream.theEmptyStream, so a
			// different result means the call matched and its head is the frame to adjoin.
			if ((rest = MatchPattern(parameters,  argFrame, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoining must come before Transform, because Transform looks up xxxx.m18172,
				// which MatchArguments bound.
				env = env.adjoin((Frame) rest.getHead());
				return Transform(env, globals);
			}
			else if ((rest = MatchDefault(parameters,  PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) rest.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return (Flowable) cframe;
		}
		public Flowable Transform(Environment env, Globals globals)
		{
			// Each of these three calls applies xxxx.m18160 to a one-element list, built by
			// crossing a looked-up value with Compound.consFunc onto Compound.nil.
			// forceAllSolutions runs every solution now, so these calls finish before the result
			// below is built.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z120533).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19394).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
			// The result applies xxxx.m18162 to two arguments: first xxxx.m18178 applied to the
			// first matched argument, then the constant xxxxx.m20562.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m20562).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals);
		}
		public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null) return MatchArguments(((Compound) exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable MatchArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are accepted: for (a b), xxxx.m18172 is bound to a and
			// xxxx.z118173 to b, while (a) or (a b c) gives the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable) exp.car));
				exp = exp.cdr;
				return (Flowable) cframe;
			}
			else return KStream.theEmptyStream;
		}
	}
}
