/*
 * Runs a call only when its data is a term headed by the functor m5258 with exactly two arguments.
 * apply binds the arguments to m5224 through MUtils.mmpat, and MatchCases reads the head of m5224.
 * MatchGenericAllPattern checks the functor and passes the remaining elements to
 * BindGenericAllArguments. That binds z15255 and z15241 in a frame, which is adjoined to the
 * environment before ApplyGenericAllCase evaluates. If the pattern fails, MatchDefault is tried
 * and the call yields Compound.nil.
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
    public class com_ms_win32_GENERIC_MAPPING_GenericAll : ClosureAtom
    {
		public com_ms_win32_GENERIC_MAPPING_GenericAll(Environment env) : base(env)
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
			// KStream.theEmptyStream marks a failed match; any other result is treated as a frame
			// whose head is adjoined.
			if((ServerFSCTL = MatchGenericAllPattern(data, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)ServerFSCTL.getHead());
				return ApplyGenericAllCase(env, globals);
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

		public Flowable ApplyGenericAllCase(Environment env, Globals globals)
		{
			// Forces every solution of z15229 on the value of m5230 purely for its effects before
			// the case result is built.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5230).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// z15255 here is the value bound from the first matched argument. It is passed alone
			// to m5260, and that result is paired with the constant xxxxx.z15261 to form the
			// two-element argument list of z15231.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross(Compound.consFunc, Compound.nil),
					null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z15261).cross(Compound.consFunc, Compound.nil)),
				null, globals);
		}

		public Flowable MatchGenericAllPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null from wfeFunctorCheckExpression means the functor is not m5258. On a match,
			// the cdr drops the functor and leaves only the arguments.
			if((exp =  WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null)
			return BindGenericAllArguments(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable BindGenericAllArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Length must be exactly 2: for (x y), z15255 gets x and z15241 gets y, in that order.
			// A list of one or three elements returns the empty stream without binding anything.
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255, exp.car));
				// Advances to the second element so the next binding reads it from car.
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
