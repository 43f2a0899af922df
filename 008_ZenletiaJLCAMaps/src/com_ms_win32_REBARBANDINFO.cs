/*
 * Callable closure whose first matcher accepts any argument. apply binds the arguments under m8,
 * and m3724 reads the head of that binding. z13725 returns the empty frame it receives without
 * inspecting mcd, so no argument values are bound for the body. The body m3726 forces a z113 call
 * on z13727's value and then returns an m16 call. The z13729 fallback and the FALSE branch are
 * reached only if the first matcher yields the empty stream.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_REBARBANDINFO : ClosureAtom
	{
		
		public com_ms_win32_REBARBANDINFO(Environment env) : base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment localEnv = null;
			localEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
			return m3724(localEnv, globals);
		}
		public Flowable m3724(Environment env, Globals globals)
		{
			Sexp mcd;
			Flowable mcaView;
			Frame pframe = PairFrame.nil;
		
			mcd = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead(); 
			if((object)(mcaView = z13725(mcd, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(object)mcaView.getHead());
				return m3726(env, globals);
			} else if((object)(mcaView = z13729(mcd, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(object)mcaView.getHead());
				return Compound.nil; 
			} else return Globals.FALSE;
		}
		public Flowable z13729(Sexp expr, Frame cframe, Environment env, Globals globals) 
			
				=> cframe;
		public Flowable m3726(Environment env, Globals globals)
		{
		
			// Forces all solutions of z113 on a one-element list of z13727's value before the
			// return value is computed; its result is dropped.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z13727).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			
		
			// Each cross(Compound.consFunc, ...) conses an item onto an argument list. m16
			// therefore receives two items: z117's result on (m18()) followed by the constant
			// m3728.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m3728).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable z13725(Sexp expr, Frame cframe, Environment env, Globals globals) 
			
				=> cframe;
	}
}
