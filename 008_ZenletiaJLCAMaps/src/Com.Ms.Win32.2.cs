/*
 * Registers a closure for the runtime that binds its incoming arguments under one name, then takes
 * the head of that binding and checks it against two match methods in order. When the first match
 * yields a frame, the frame is added to the environment and z121523 builds the reply. Otherwise
 * the second match's frame is adjoined and nil is returned; if neither yields a frame, the result
 * is Globals.FALSE. Both match methods return the frame they receive, so neither one adds
 * bindings.
 */
namespace Zenletia.JLCA.Maps
{
	using System;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.matcher;

	public class com_ms_win32_Ole32 : ClosureAtom
	{
		public com_ms_win32_Ole32(Environment env) : base (env) 
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment callEnv = null;
			
			// The whole argument compound is bound under z118155 in a new environment built from
			// the closure's own env; z121521 reads it back from there.
			callEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
			return z121521(callEnv, globals);
		}
		
		public Flowable z121521(Environment env, Globals globals)
		{
			Sexp narg = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable result = null;
			Frame aframe = PairFrame.nil;
			
			// A match counts as failed only when it returns KStream.theEmptyStream; any other
			// value is taken as a stream whose head is the frame to adjoin.
			if ((result = m21522(narg, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				return z121523(env, globals);
			}
			else if ((result = m21526(narg, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		
		public Flowable m21526(Sexp expr, Frame cframe, Environment env, Globals globals) 
		{
			return cframe;
		}
		
		public Flowable z121523(Environment env, Globals globals)
		{
			// This call is forced with forceAllSolutions before the return expression is built, so
			// it runs eagerly and its own result is thrown away.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21524).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
			// The result is m18162 applied to a cons-built pair: z118163 applied to the result of
			// m18164 on nil, followed by the constant z121525.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z121525.cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
		}
		
		public Flowable m21522(Sexp expr, Frame cframe, Environment env, Globals globals) 
		{
			return cframe;
		}

	}
}
