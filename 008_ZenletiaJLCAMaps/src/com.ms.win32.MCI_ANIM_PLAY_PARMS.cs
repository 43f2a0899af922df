/*
 * Handles one call of this closure. It combines the arguments with the closure's environment
 * through MUtils.mmpat under m12756 and tries the head of that value against matchFirst, then
 * matchAny. matchFirst adds no bindings and returns the frame it is given, so any head for which
 * that frame is not the empty stream goes to applyRule. No argument shape is checked here.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.JLCA.Maps
{
	
	public class com_ms_win32_MCI_ANIM_PLAY_PARMS:ClosureAtom
	{
		public com_ms_win32_MCI_ANIM_PLAY_PARMS(Environment env):base(env)
		{
		}
		public override Flowable  apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
			return matchRules(env, globals);
		}
		public Flowable matchRules(Environment env, Globals globals)
		{
			Sexp x8_dwFrames_Hower_dwFrames = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable matchResult = null;
			Frame frame = PairFrame.nil;
			
			// The matchAny branch is reached only when matchFirst yields the empty stream, and it
			// then returns Compound.nil.
			if ((matchResult = matchFirst(x8_dwFrames_Hower_dwFrames, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) matchResult.getHead());
				return applyRule(env, globals);
			}
			else if ((matchResult = matchAny(x8_dwFrames_Hower_dwFrames, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) matchResult.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		
		public Flowable matchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return (cframe);
		}
		public Flowable applyRule(Environment env, Globals globals)
		{
			// Runs z112761 on the value of z114859 consed onto nil and forces all of its solutions
			// for their effect before the result is built.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z114859).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
			
			// z112765 is called with no arguments and its result goes through m12764; z112763 then
			// receives that value followed by the constant m14860.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m14860).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
		}
		/// <summary>
		/// Has the same body as matchAny, so the two rules accept the same heads.
		/// </summary>
		public Flowable matchFirst(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return (cframe);
		}
	}
}
