/*
 * Acts as a callable closure for the runtime that checks no argument shape. apply matches the
 * arguments against pattern m12756, and m15142 takes the head of that value. Both matchers,
 * z115143 and z115147, return the frame they are given without reading the expression. Which
 * branch runs therefore depends only on how PairFrame.nil compares with the empty stream. The
 * first branch runs m15144, the second yields Compound.nil, and if neither matches the result is
 * Globals.FALSE.
 */
using System;


using PARMS = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;																		
using Zenletia.Kablok.Runtime.evaluator.environments;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_MCI_GENERIC_PARMS : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public com_ms_win32_MCI_GENERIC_PARMS(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{ //Constructor
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(PARMS args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals /*final*/ globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment nenv = null;
			// m15142 reads m12756 back out of the environment returned here.
			nenv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
			return this.m15142(nenv, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m15142(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals /*final*/ globals)
		{
			// fexp is passed to both matchers, but neither reads it.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp fexp = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fexprs;
			// Because z115143 hands back its cframe argument, this test compares PairFrame.nil
			// itself with KStream.theEmptyStream; the else-if runs only when that comparison
			// fails.
			if ((fexprs = this.z115143(fexp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{ //We found a match , check if we can add
				// No argument is bound here, so m15144 can only look up names already present in
				// env.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) fexprs.getHead());
				return this.m15144(env, globals);
			}
			else if ((fexprs = this.z115147(fexp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{ //We found a match , check if we can add
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) fexprs.getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			
			//No single match, return nothing
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// Fallback matcher with the same body as z115143: it returns cframe as given.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z115147(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals /*final*/ globals)
		{
			return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m15144(/*final*/ Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals /*final*/ globals)
		{
			// z112761 is applied to the one-element list holding the value of z115145, and all its
			// solutions are forced before the return value is built; that value is discarded.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z115145).cross(PARMS.consFunc, PARMS.nil), null, globals).forceAllSolutions();
			// The innermost call applies z112765 to an empty argument list. Its result is wrapped
			// by m12764 and paired with m15146. The shape is z112763((m12764(z112765()) m15146)).
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply(PARMS.nil, null, globals).cross(PARMS.consFunc, PARMS.nil), null, globals).cross(PARMS.consFunc, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m15146.cross(PARMS.consFunc, PARMS.nil)), null, globals);
		}
		
		/// <summary>
		/// First matcher: ignores expr, env and globals and returns cframe unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z115143(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals /*final*/ globals)
		{
			return cframe;
		}
	}
}
