/*
 * Implements a closure that binds its arguments to z118155 with MUtils.mmpat and then dispatches
 * on the head of that value. Its first matcher, m19554, applies no functor or arity test and
 * returns the frame it receives. The body z119555 therefore runs whenever that frame differs from
 * the empty stream; the Compound.nil fallback and Globals.FALSE are reached only otherwise. The
 * body calls m18160 three times and returns a call to m18162.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps
{

	/// <summary>
	/// Has no fields of its own and reads everything through the environment given to ClosureAtom.
	/// </summary>
	public class com_ms_win32_NMDATETIMESTRING:ClosureAtom
	{
		public com_ms_win32_NMDATETIMESTRING(Environment env):base(env)
		{}

		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Environment vars = null;
			vars = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155,args,env);
			return z119553(vars,globals);
		}

		public Flowable z119553(Environment env, Globals globals)
		{
			// The head of the value bound by mmpat is the expression both matchers receive.
			Sexp threadStates = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable stream = null;
			Frame frame = PairFrame.nil;
			// Both matchers start from PairFrame.nil, so each tries its clause against a fresh
			// empty frame.
			if((stream = m19554(threadStates,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)stream.getHead());
				return z119555(env,globals);
			}
			else if((stream = m19558(threadStates,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)stream.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}

		/// <summary>
		/// Returns its input frame as is; it matches on the same condition as m19554.
		/// </summary>
		public Flowable m19558(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			return cframe;
		}

		public Flowable z119555(Environment env, Globals globals)
		{
			// m18160 is called on m19556, then m19306, then m19394. forceAllSolutions drains each
			// call and its result is discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19556).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19394).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			// m18164 is called with an empty argument list and its result is passed to z118163.
			// That result and the constant z119557 form the list given to m18162.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z119557.cross(Compound.consFunc,Compound.nil)),null,globals);
		}

		/// <summary>
		/// Returns cframe without reading exp, so the first clause matches whenever the frame
		/// passed in is not the empty stream.
		/// </summary>
		public Flowable m19554(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	}
}
