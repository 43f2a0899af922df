/*
 * A closure that takes its arguments, binds them under the m5224 pattern and branches on the shape
 * of the bound value. When that value is a compound headed by the m5244 functor with exactly one
 * operand, the operand is bound as z15241 and z15417 runs. Otherwise the fallback matcher yields
 * Compound.nil, and Globals.FALSE is returned if neither branch matches. Each matcher's frame is
 * adjoined to the environment, so the chosen body can look up the new binding.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams; 
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser; 
using Zenletia.Kablok.Runtime.exceptions; 
namespace Zenletia.JLCA.Maps
{

	public class com_ms_win32_GOBJENUMPROCBRUSH_GOBJENUMPROCBRUSH: ClosureAtom {
		public com_ms_win32_GOBJENUMPROCBRUSH_GOBJENUMPROCBRUSH(Environment env) : base(env){}
		/// <summary>
		/// Matches the caller's arguments against the m5224 pattern in the closure's captured env,
		/// producing the call environment that m5414 reads from.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals){
			Environment callEnv = null;
			callEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env);
			return m5414(callEnv, globals);
		}
		/// <summary>
		/// Tries the matchers in order: the first result other than the empty stream wins, and its
		/// head frame is adjoined to env.
		/// </summary>
		public Flowable m5414(Environment env, Globals globals){
			Sexp lpvoid = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			if ((result = m5416(lpvoid, cframe, env, globals)) != KStream.theEmptyStream){
				env = env.adjoin((Frame)result.getHead());
				return z15417(env, globals);
			}else if ((result = z15419(lpvoid, PairFrame.nil, env, globals)) != KStream.theEmptyStream){
				env = env.adjoin((Frame)result.getHead());
				return Compound.nil;
			}else return Globals.FALSE;
		}

		/// <summary>
		/// Both z15229 calls are forced with forceAllSolutions before the return value is built, so
		/// their effects happen first and their results are dropped. The result is m5246 applied to
		/// a list holding z15247 of two items: z15231 of (m5232 of an argument-less z15233 call,
		/// constant m5418), and m5248 of (a nest repeating that pattern with constant z15381 and an
		/// empty m5248 call, constant z11917).
		/// </summary>
		public Flowable z15417(Environment env, Globals globals){
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15379).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5380).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5246).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15247).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5232).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15233).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.m5418.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5248).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5246).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15247).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5232).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15233).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z15381.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5248).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z11917.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
		}
		public Flowable z15419(Sexp expr, Frame cframe, Environment env, Globals globals){
			return cframe;
		}

		/// <summary>
		/// Succeeds only when wfeFunctorCheckExpression accepts exp against the m5244 functor; the
		/// compound's operands (its cdr) then go to z15415, and any other input returns the empty
		/// stream as "no match".
		/// </summary>
		public Flowable m5416(Sexp exp, Frame cframe, Environment env, Globals globals){
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5244)) != null) return z15415(((Compound)exp).cdr, cframe , env, globals);else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts exactly one operand: for (m5244 x) it binds z15241 to x, while an empty operand
		/// list or two or more operands return the empty stream.
		/// </summary>
		public Flowable z15415(Compound exp, Frame cframe, Environment env, Globals globals){
			if (exp != Compound.nil && exp.cdr == Compound.nil){
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241, exp.car));
				return cframe;
			}else return KStream.theEmptyStream;
		}
	}
}
