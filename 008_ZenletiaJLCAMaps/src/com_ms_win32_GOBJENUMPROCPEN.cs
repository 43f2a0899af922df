/*
 * A closure that binds its arguments under the m5224 pattern and then runs a fixed body. Two calls
 * through z15229, on the values of z15427 and m5428, are forced for their effects. The result is
 * z15231 applied to (m5232 of an argument-less z15233 call, constant z15429).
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

	public class com_ms_win32_GOBJENUMPROCPEN: ClosureAtom {
		public com_ms_win32_GOBJENUMPROCPEN(Environment env) : base(env){}
		/// <summary>
		/// Binds the arguments to the m5224 pattern within the captured env before m5424 reads them
		/// back.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals){
			Environment callEnv = null;
			callEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env);
			return m5424(callEnv, globals);
		}
		public Flowable m5424(Environment env, Globals globals){
			Sexp lpvoid = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			// Both matchers return the frame they are given without inspecting lpvoid, so whether
			// m5426 runs depends only on PairFrame.nil differing from the empty stream, not on the
			// argument.
			if ((result = z15425(lpvoid, PairFrame.nil, env, globals)) != KStream.theEmptyStream){
				env = env.adjoin((Frame)result.getHead());
				return m5426(env, globals);
			}else if ((result = m5430(lpvoid, PairFrame.nil, env, globals)) != KStream.theEmptyStream){
				env = env.adjoin((Frame)result.getHead());
				return Compound.nil;
			}else return Globals.FALSE;
		}
		public Flowable m5430(Sexp expr, Frame cframe, Environment env, Globals globals){
			return cframe;
		}

		/// <summary>
		/// The results of the two z15229 calls are discarded; forceAllSolutions evaluates them
		/// fully before the returned expression is built.
		/// </summary>
		public Flowable m5426(Environment env, Globals globals){
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15427).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5428).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5232).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15233).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z15429.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable z15425(Sexp expr, Frame cframe, Environment env, Globals globals){
			return cframe;
		}
	}
}
