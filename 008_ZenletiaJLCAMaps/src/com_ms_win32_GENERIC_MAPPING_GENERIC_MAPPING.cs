/*
 * Runs a call only when its data is a term headed by the functor m5244 with exactly one argument,
 * then evaluates a nested chain of environment functions. apply binds the arguments to m5224
 * through MUtils.mmpat. MatchCases takes the head of m5224 and tries MatchMappingPattern, which
 * checks the functor and hands the remaining elements to BindMappingArguments. The frame from that
 * binding is adjoined to the environment, so ApplyMappingCase can look up the bound variables. If
 * the pattern fails, MatchDefault is tried and the call yields Compound.nil.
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
    public class com_ms_win32_GENERIC_MAPPING_GENERIC_MAPPING : ClosureAtom
    {
		public com_ms_win32_GENERIC_MAPPING_GENERIC_MAPPING(Environment env) : base(env)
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
			Frame cframe = (Frame)PairFrame.nil;
			// A failed match is signalled by KStream.theEmptyStream, not by null, so each matcher
			// must return that sentinel on failure.
			if((ServerFSCTL = MatchMappingPattern(data, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)ServerFSCTL.getHead());
				return ApplyMappingCase(env, globals);
			}
			else if((ServerFSCTL =  MatchDefault(data, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)ServerFSCTL.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}

		public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable ApplyMappingCase(Environment env, Globals globals)
		{
			// Forces every solution of z15229 on the value of m5230 for its effects before
			// anything is returned; the same step precedes each case body in these maps.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5230).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Inner to outer: z15233 on an empty list feeds m5232, which is paired with
			// xxxxx.m5234 and passed to z15231. That result is paired with the result of m5248 on
			// an empty list and passed to z15247. The value of z15247 is wrapped alone in a list
			// for m5246, whose result is returned.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5246).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15247).apply(
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5232).apply(
							env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15233).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil),
							null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.m5234).cross(Compound.consFunc, Compound.nil)),
						null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5248).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)),
					null, globals).cross(Compound.consFunc, Compound.nil),
				null, globals);
		}

		public Flowable MatchMappingPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null when exp is not headed by m5244. Otherwise
			// its cdr, everything after the functor, is the argument list to bind.
			if((exp =  WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5244)) != null)
			return BindMappingArguments(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
		}

		public Flowable BindMappingArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts exactly one argument: a list (a) binds z15241 to a, while () or (a b) falls
			// through to the empty stream.
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				// addBinding returns the extended frame, which is why cframe is reassigned before
				// being returned as the match result.
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
