/*
 * Matches its arguments against one pattern and then evaluates a fixed chain of environment calls.
 * Unlike its siblings, the first clause, m5060, checks no functor and binds nothing. It therefore
 * matches whenever PairFrame.nil differs from the empty stream, and the Compound.nil fallback is
 * reached only otherwise.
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
	public class com_ms_win32_SHFILEINFO:ClosureAtom
	{
		public com_ms_win32_SHFILEINFO(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matchEnv=null;
			matchEnv=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8,args,env);
			return z15059(matchEnv,globals);
		}
		public Flowable z15059(Environment env,Globals globals)
		{
			// The head of the matched value is read, but neither clause inspects it.
			Sexp expr=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Flowable strm=null;
			if((strm=m5060(expr,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)strm.getHead());
				return z15061(env,globals);
			}
			else if((strm=z15063(expr,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)strm.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		public Flowable z15063(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			return cframe;
		}
		public Flowable z15061(Environment env,Globals globals)
		{
			// This runs for effects only: z113 is applied to m4646, every solution is forced, and
			// the result is discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4646).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			// m18 is applied to no arguments and its result goes to z117. That result plus the
			// constant m5062 become the arguments of m16, whose result is returned.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m5062).cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		public Flowable m5060(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			return cframe;
		}
	}}
