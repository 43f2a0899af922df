/*
 * Matches one argument against three clauses in order and evaluates the body of the first clause
 * that matches. apply binds the incoming args under m55636, and evaluateClauses takes the head of
 * that binding as the subject. Each matcher returns either a Frame of new bindings or
 * KStream.theEmptyStream. The first clause is matched in two stages: matchInnerCall yields a
 * frame, and a GenericInternalFunction with label 0 sends that frame back through call into
 * bindRemainingArg. The first clause's result is then flatmapped through ifinternalfunction, whose
 * labels 98 and 97 land in ifmethod.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Every variable this closure binds or reads is an atom from the xxxx and xxxxx tables, so the
	/// atoms the matchers bind must be the same atoms the clause bodies look up.
	/// </summary>
	public class com_ms_directX_IDirect3dRMTexture_getImagePalette:ClosureAtom
	{
		public com_ms_directX_IDirect3dRMTexture_getImagePalette(Environment env):base(env)
{}
public override Flowable apply(Compound args,Flowable exp,Globals globals)
{
// The args are bound to m55636 by MUtils.mmpat so that evaluateClauses can read them back from the
// environment it returns.
return evaluateClauses(MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55636, args, env),globals);
}
/// <summary>
/// Returns the body result of the first clause that matches; once a clause matches, later clauses
/// are not tried.
/// </summary>
public Flowable evaluateClauses(Environment env,Globals globals)
{
   // Only the head of the bound value is matched: for bound args (x y) the subject is x.
   Sexp subject=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55636).getHead();
   Flowable match=null;
   // Each attempt starts from the empty frame, and env is only extended after a success, so a
   // failed clause leaves no bindings behind.
   Frame emptyFrame=PairFrame.nil;
   // A subject shaped (z155657 (z155653 a b) c) yields the bindings z155649=a, m55650=b and
   // m55654=c.
   if((match=matchFirstClause(subject,emptyFrame,env,globals))!=KStream.theEmptyStream){
      // The head of the match stream is the frame built by the matchers; adjoining it makes those
      // bindings visible to the body.
      env=env.adjoin((Frame)match.getHead());
   // Calls m56268 with the two-element list (value of z155649, no-argument result of z156269).
   // Each cross(Compound.consFunc, rest) conses onto rest, and the chain ends in Compound.nil. The
   // result is flatmapped through ifinternalfunction, carrying this closure, the adjoined env and
   // globals.
   return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m56268).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155649).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z156269).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).flatmap(new ifinternalfunction(98,97,this,env,globals));
}
// Reached when the first clause yields the empty stream, for example when the inner z155653 call
// has three arguments.
if((match=matchSecondClause(subject,emptyFrame,env,globals))!=KStream.theEmptyStream){
      env=env.adjoin((Frame)match.getHead());
   // Calls m55666 with five elements: Globals.FALSE; z155667 of m55668's no-argument result; the
   // constant z133487; z155669 of a call to m55670; and m55640 of the constant m7352. The list
   // passed to m55670 holds m56272's no-argument result, m55672 of MUtils.theexecuting on the
   // compound (z155673) with the m55654 binding, and m55640 of z122407.
   return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55666).apply(Globals.FALSE.cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155667).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55668).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.z133487.cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155669).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55670).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m56272).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55672).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155673,Compound.nil),env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55654)).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55640).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.z122407.cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil))),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55640).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.m7352.cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil))))),null,globals);
}
if((match=matchAny(subject,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
      env=env.adjoin((Frame)match.getHead());
      // This fallback body adds nothing of its own and yields Compound.nil.
      return Compound.nil;
}
return Globals.FALSE;
}
/// <summary>
/// Wildcard matcher: it ignores expr and hands cframe back unchanged, so it adds no bindings.
/// </summary>
public Flowable matchAny(Sexp expr,Frame cframe,Environment env,Globals globals){
return cframe;
}
/// <summary>
/// Accepts a subject whose functor is z155665, strips the functor and passes on the argument list.
/// </summary>
public Flowable matchSecondClause(Sexp exp,Frame cframe,Environment env,Globals globals){
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155665))!=null)
return bindSecondClauseArg(((Compound)exp).cdr,cframe,env,globals);
return KStream.theEmptyStream;
}
/// <summary>
/// Requires exactly one argument: for the list (v) it binds m55654 to v. An empty list, or one with
/// two or more elements, gives the empty stream.
/// </summary>
public Flowable bindSecondClauseArg(Compound exp,Frame cframe,Environment env,Globals globals){
if(exp!=Compound.nil && exp.cdr==Compound.nil){
      cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55654,(Flowable)exp.car));
		  return cframe;
		}
return KStream.theEmptyStream;
}
/// <summary>
/// Outer matcher of the first clause: it checks for the functor z155657 and passes the argument
/// list to matchFirstClauseArgs.
/// </summary>
public Flowable matchFirstClause(Sexp exp,Frame cframe,Environment env,Globals globals){
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155657))!=null)
return matchFirstClauseArgs(((Compound)exp).cdr,cframe,env,globals);
return KStream.theEmptyStream;
}
/// <summary>
/// An empty argument list fails at once. Otherwise the first argument must be a z155653 call, and
/// the rest is matched for each frame that match yields.
/// </summary>
public Flowable matchFirstClauseArgs(Compound exp,Frame cframe,Environment env,Globals globals){
if(exp!=Compound.nil){
      // The state array holds exp.cdr, env and globals, so call label 0 can resume with
      // bindRemainingArg on each frame that matchInnerCall produces.
      return matchInnerCall(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,0,new object[]{exp.cdr,env,globals}));
}
return KStream.theEmptyStream;
}
/// <summary>
/// Applies the same one-element rule to the tail after the inner call, adding m55654 to a frame
/// that already holds z155649 and m55650.
/// </summary>
public Flowable bindRemainingArg(Compound exp,Frame cframe,Environment env,Globals globals){
if(exp!=Compound.nil && exp.cdr==Compound.nil){
      cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55654,(Flowable)exp.car));
		  return cframe;
		}
return KStream.theEmptyStream;
}
/// <summary>
/// Checks that the first argument of the first clause has the functor z155653.
/// </summary>
public Flowable matchInnerCall(Sexp exp,Frame cframe,Environment env,Globals globals){
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155653))!=null)
return bindInnerCallArgs(((Compound)exp).cdr,cframe,env,globals);
return KStream.theEmptyStream;
}
/// <summary>
/// Takes exactly two arguments: for (a b) it binds z155649 to a, then m55650 to b. A length of 1 or
/// 3 returns the empty stream, which fails the whole first clause.
/// </summary>
public Flowable bindInnerCallArgs(Compound exp,Frame cframe,Environment env,Globals globals){
if(exp.Length()==2){
      cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155649,(Flowable)exp.car));
		  exp=exp.cdr;
		  cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55650,(Flowable)exp.car));
		  exp=exp.cdr;
		  return cframe;
		}
return KStream.theEmptyStream;
}
/// <summary>
/// Resumes the match through GenericInternalFunction. The indexes of state must follow the array
/// built in matchFirstClauseArgs (remaining list, env, globals), and arg is the frame from
/// matchInnerCall.
/// </summary>
public override Flowable call(int label,object[]state,Sexp arg){
Flowable result=null;
switch(label){
case 0:result=bindRemainingArg((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);break;
}
// Any label other than 0 leaves result null.
return result;
}
/// <summary>
/// Holds the branch bodies reached from the first clause's ifinternalfunction. Both read m55654
/// from the adjoined env, and label 97 also reads z155649.
/// </summary>
public override Flowable ifmethod(int label,Environment env,Globals globals){
Flowable result=null;
switch(label){
// Calls z155659 with two elements. The first is m55660 of (z155661 of z155649, the constant
// z133487). The second is z156265 of m56266 applied to (m55640 of z122407, z156267 of (z155661 of
// m55654, m55662 of the constant m5032)).
case 97:result=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155659).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55660).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155661).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155649).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.z133487.cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z156265).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m56266).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55640).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.z122407.cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z156267).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155661).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55654).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55662).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.m5032.cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);break;
// Calls z155659 with two elements. The first is m55660 of (m55640 of z126659, the constant
// z133487). The second is m55662 of z156265 of m56266 applied to (m55640 of z122407, z155661 of
// m55654).
case 98:result=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155659).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55660).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55640).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.z126659.cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.z133487.cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55662).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z156265).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m56266).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55640).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.z122407.cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155661).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55654).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);break;
}
return result;
}
	}
}
