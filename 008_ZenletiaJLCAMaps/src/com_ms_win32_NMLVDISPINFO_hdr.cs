/*
 * Rewrites a matched expression through a closure bound into the runtime. apply matches its
 * arguments against z118155 and hands the new environment to Dispatch. Dispatch reads the head of
 * that binding and tries two cases in order. If MatchAccessor accepts the head, its bindings are
 * adjoined and BuildAccess computes the result. Otherwise MatchOtherwise, which accepts anything,
 * makes the result Compound.nil.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_NMLVDISPINFO_hdr:ClosureAtom
	{
		public com_ms_win32_NMLVDISPINFO_hdr(Environment env):base(env)
		{
		}
		/// <summary>
		/// Dispatch looks up z118155, so it needs an environment where that name is bound, as the
		/// mmpat call here arranges.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment nenv;
			nenv=(Environment)MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155,args,env);
			return Dispatch(nenv,globals);
		}
		public Flowable Dispatch(Environment env,Globals globals)
		{
// Only the head of the bound value is examined; any later elements play no part in the match.
Sexp expr44=(Sexp)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable val44=null;
			Frame cframe44=PairFrame.nil;
			// Any result other than KStream.theEmptyStream counts as a match, and its head is the
			// frame of new bindings.
			if((val44=MatchAccessor(expr44,cframe44,env,globals))!=KStream.theEmptyStream)
			{
// Adjoining the frame makes m18172 and z118173 visible to the lookups in BuildAccess.
env=env.adjoin((Frame)val44.getHead());
				return BuildAccess(env,globals);
			}
			else if((val44=MatchOtherwise(expr44,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
			{
env=env.adjoin((Frame)val44.getHead());
return Compound.nil;
			}
			else return Globals.FALSE;
		}
		/// <summary>
		/// This is the fallback case. It binds nothing and returns the frame it was given, whatever
		/// the expression.
		/// </summary>
		public Flowable MatchOtherwise(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			
return cframe;
		}
		/// <summary>
		/// The three m18160 calls run first and are forced to completion for their effects; their
		/// values are discarded. The result is m18162 applied to two things: m18178's value on the
		/// first matched argument, and the constant m19346.
		/// </summary>
		public Flowable BuildAccess(Environment env,Globals globals)
		{
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m20136).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z120137).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			return (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m19346).cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		public Flowable MatchAccessor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// A null result from the functor check against m18176 means no match, and the empty
			// stream is returned.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp
,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176))!=null) return BindArguments(((Compound)exp).cdr,cframe
,env,globals);
			else return KStream.theEmptyStream;
		}
		public Flowable BindArguments(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			
// Exactly two arguments are required. For example, (m18176 a b) binds m18172 to a and z118173 to
// b. One argument or three give the empty stream.
if(exp.Length()==2)
{
{
cframe=(Frame)cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172,(Flowable)exp.car));
exp=exp.cdr;
}

{
cframe=(Frame)cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173,(Flowable)exp.car));
exp=exp.cdr;
}
return cframe;
}
else return KStream.theEmptyStream;
		}
	}
}
