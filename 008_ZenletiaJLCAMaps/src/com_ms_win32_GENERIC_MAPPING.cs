/*
 * Runs a call by matching its argument list against the pattern variable m5224, picking a case and
 * evaluating it. apply binds the arguments into the closure's environment through MUtils.mmpat.
 * MatchCases then reads the head of m5224 and tries MatchFirstCase before MatchDefault. A
 * successful case yields a frame, whose head is adjoined to the environment before the case body
 * runs.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps
{
    public class com_ms_win32_GENERIC_MAPPING : ClosureAtom
    {
		public com_ms_win32_GENERIC_MAPPING(Environment env) : base(env)
		{ 
		}
        
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment e = null;
			e = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env);
			return MatchCases(e, globals);
		}

		public Flowable MatchCases(Environment env, Globals globals)
		{
			Sexp data = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
			Flowable ServerFSCTL;
			Frame cframe = PairFrame.nil;
			// MatchFirstCase returns the frame it is given (PairFrame.nil here) unchanged, so this
			// branch is taken whenever that frame does not compare equal to
			// KStream.theEmptyStream.
			if((ServerFSCTL =  MatchFirstCase(data, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{ 
				env = env.adjoin((Frame)ServerFSCTL.getHead());
				return ApplyFirstCase(env, globals);
			}
			else if((ServerFSCTL =  MatchDefault(data, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{ 
				env = env.adjoin((Frame)ServerFSCTL.getHead());
				// The default case evaluates nothing and yields Compound.nil; Globals.FALSE below
				// is returned only when neither case produced a frame.
				return Compound.nil;
			}
			return Globals.FALSE;
		}

		public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable ApplyFirstCase(Environment env, Globals globals)
		{
			// Applies z15229 to an argument list holding the value of m5230 and forces every
			// solution; this runs only for its effects, and its result is dropped before the
			// returned value is built.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5230).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The expression is evaluated from the inside out. z15233 is applied to an empty list,
			// and its result is passed alone to m5232. That result is then paired with the
			// constant xxxxx.m5234, and the two-element list goes to z15231.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5232).apply(
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15233).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil),
					null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.m5234).cross(Compound.consFunc, Compound.nil)),
				null, globals);
		}

		public Flowable MatchFirstCase(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	}
}
