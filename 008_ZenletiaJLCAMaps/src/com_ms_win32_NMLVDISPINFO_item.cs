/*
 * Turns a pattern-matched expression into a new one through a runtime closure. apply matches the
 * call's arguments against z118155, and Dispatch then inspects the head of that binding. When the
 * head passes the functor check in MatchAccessor, the two argument bindings are adjoined and
 * BuildAccess produces the result. Any other head falls through to MatchOtherwise, and
 * Compound.nil is returned.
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
	public class com_ms_win32_NMLVDISPINFO_item:ClosureAtom
	{
		public com_ms_win32_NMLVDISPINFO_item(Environment env):base(env)
		{
		}
		/// <summary>
		/// The environment returned by mmpat must bind z118155, since Dispatch reads it straight
		/// away.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment nenv;
			nenv=(Environment)MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155,args,env);
			return Dispatch(nenv,globals);
		}
		public Flowable Dispatch(Environment env,Globals globals)
		{
// Only the first element of the bound value is matched; the rest is not looked at.
Sexp expr53=(Sexp)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable val53=null;
			Frame cframe53=PairFrame.nil;
			// Success is any value other than KStream.theEmptyStream; its head holds the bindings
			// made by BindArguments.
			if((val53=MatchAccessor(expr53,cframe53,env,globals))!=KStream.theEmptyStream)
			{
// After this adjoin, BuildAccess can look up m18172 and z118173.
env=env.adjoin((Frame)val53.getHead());
				return BuildAccess(env,globals);
			}
			else if((val53=MatchOtherwise(expr53,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
			{
env=env.adjoin((Frame)val53.getHead());
return Compound.nil;
			}
			else return Globals.FALSE;
		}
		/// <summary>
		/// This case accepts every expression. It adds no bindings and passes back the frame it
		/// received.
		/// </summary>
		public Flowable MatchOtherwise(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			
return cframe;
		}
		/// <summary>
		/// Three m18160 calls are fully evaluated with forceAllSolutions only for their effects,
		/// before the result is built. The returned value applies m18162 to m18178's result on the
		/// first matched argument, followed by the constant z120157.
		/// </summary>
		public Flowable BuildAccess(Environment env,Globals globals)
		{
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m20136).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z120137).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			return (Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z120157).cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		public Flowable MatchAccessor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// If the functor check against m18176 gives null, the accessor case fails with the
			// empty stream.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp
,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176))!=null) return BindArguments(((Compound)exp).cdr,cframe
,env,globals);
			else return KStream.theEmptyStream;
		}
		public Flowable BindArguments(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			
// The argument list must have length 2. For example, (m18176 x y) binds m18172 to x and then
// z118173 to y. Any other length fails the match.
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
