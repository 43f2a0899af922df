/*
 * Rewrites one argument expression whose functor is m5258 and which has exactly two arguments.
 * apply binds the call's arguments to m5224, and evaluate takes the head of that value.
 * matchPattern and bindArguments then build a frame holding both arguments. applyRule makes two
 * calls for their effects and returns a result built from the first argument and a fixed constant.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_JOB_INFO_2_Size : ClosureAtom
	{
		public com_ms_win32_JOB_INFO_2_Size(Environment env) : base(env) { }
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newEnv = null;
			// evaluate reads m5224 back from this new environment, so both places must use the
			// same key.
			newEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env);
			return evaluate(newEnv, globals);
		}
		public Flowable evaluate(Environment env, Globals globals)
		{
			Sexp header = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
			Flowable retVal = null;
			Frame emptyF = PairFrame.nil;
			if ((retVal = matchPattern(header, emptyF, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)retVal.getHead());;
				return applyRule(env, globals);
			}
			else if ((retVal = matchAny(header, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)retVal.getHead());;
				// If the functor or the argument count doesn't match, matchAny accepts the header
				// as it is, and the call yields Compound.nil instead of a rewritten expression.
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		public Flowable matchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable applyRule(Environment env, Globals globals)
		{
			// Both z15229 calls drain their result streams with forceAllSolutions, so their
			// effects finish, in this order, before the return value is built.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m6582)
				.cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z16437)
				.cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Applies z15231 to the list (result of m5260 applied to (z15255), z16747). The second
			// bound argument, z15241, is not read here.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255)
				.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z16747
				.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable matchPattern(Sexp exp, Frame cframe, Environment env,
			Globals globals)
		{
			// A null from the functor check means no match. Otherwise the cdr drops the first
			// element, which leaves the argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null)
				return bindArguments(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable bindArguments(Compound exp, Frame cframe, Environment env,
			Globals globals)
		{
			// For (a b) the frame gains z15255 = a and then z15241 = b. Any other length yields
			// the empty stream, so evaluate falls back to matchAny.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
