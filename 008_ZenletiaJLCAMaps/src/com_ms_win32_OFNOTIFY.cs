/*
 * Implements a callable closure atom: apply binds the incoming arguments against the pattern
 * z118155, then z121373 inspects the head of the bound value and picks a branch. The main branch
 * runs the m18160 function for its effects and then returns the result of applying m18162, so the
 * caller receives that function's stream.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.JLCA.Maps;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_OFNOTIFY : ClosureAtom {

		public com_ms_win32_OFNOTIFY(Environment env) : base(env){		
		}
		
		/// <summary>
		/// MUtils.mmpat matches args against z118155 within the closure's captured env, and every
		/// later lookup uses the environment it returns.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals){
		Environment matched = null;
		matched = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
		return z121373(matched, globals);
		}
		
		public  Flowable z121373(Environment env, Globals globals){
		Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
		Flowable vars = null;
		Frame sframe = PairFrame.nil;
		// m21374 hands back the frame it is given, so this branch is taken whenever PairFrame.nil
		// differs from KStream.theEmptyStream. The frame's head is adjoined to env before the body
		// runs.
		if ((vars = m21374(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame) vars.getHead());
			return z121375(env, globals);
		}
		else if ((vars = m21378(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame) vars.getHead());
			return Compound.nil;
		}
		// Reached only when both matchers yield the empty stream.
		return Globals.FALSE;
		}
		
		public  Flowable m21378(Sexp expr, Frame cframe, Environment env, Globals globals){
		return cframe;
		}
		
		public  Flowable z121375(Environment env, Globals globals){
		// forceAllSolutions evaluates the m18160 call eagerly, so its effects happen before the
		// returned expression is built.
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21376).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
		// m18162 receives two arguments: the result of z118163 applied to what m18164 returns for
		// an empty argument list, and the constant z121377.
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z121377).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
		}
		
		public  Flowable m21374(Sexp expr, Frame cframe, Environment env, Globals globals){
		return cframe;
		}
		
		}
}
