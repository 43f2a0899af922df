/*
 * Implements a callable closure that pattern-matches its argument list and runs the body of the
 * first clause whose pattern succeeds. apply binds the arguments into a fresh environment through
 * MUtils.mmpat, then z176287 reads the bound value back and tries a fixed sequence of clause
 * matchers. Each matcher returns either KStream.theEmptyStream for failure or a stream whose head
 * is a Frame of new bindings, and that frame is adjoined to the environment before the clause body
 * runs. The shown helpers share one shape: bind a list element under a symbol in a frame, call a
 * predicate through the environment, and keep the frame only if the predicate does not answer
 * FALSE.
 */
using System;
using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
using DelayedCallInterface = Zenletia.Kablok.Runtime.utils.DelayedCallInterface;
using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;

namespace Zenletia.JLCA.Maps{
public  partial class com_ms_dxmedia_Statics_sub : ClosureAtom{public com_ms_dxmedia_Statics_sub(Environment env) : base(env){}
/// <summary>
/// Entry point when the closure is called; exp is not used, only the argument list and globals.
/// </summary>
public  override Flowable apply(Compound args, Flowable exp, Globals globals) {
Environment newenv = null;
// Matches args against the pattern held under z166705, starting from the closure's captured env,
// so clause matching below sees the argument bindings layered over the defining environment.
newenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705, args, env);
return z176287(newenv, globals);
}
/// <summary>internal method enclosed within rebind of (subtype? sub 'f)</summary>
public   Flowable z176287(Environment env, Globals globals) {
{var  exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705).getHead();
Flowable zz0 = null;
// Every clause starts from this same empty frame, so bindings made while a clause fails do not
// carry into the next clause.
Frame cframe = PairFrame.nil ;
// Clauses are tried strictly top to bottom and the first non-empty match wins, so reordering these
// branches changes which body runs when several patterns fit. Only the first frame of a match is
// adjoined, so a matcher yielding several frames still runs its body once.
if (( zz0 = z176301(exp, cframe, env, globals) )!= KStream.theEmptyStream) {env = env.adjoin((Frame)zz0.getHead());
return m76302(env, globals) ;} else if (( zz0 = m76314(exp, cframe, env, globals) )!= KStream.theEmptyStream) {env = env.adjoin((Frame)zz0.getHead());
// Several clauses share this body: they call the function bound to m66784 with no arguments and
// return its result.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil , null, globals) ;} else if (( zz0 = m76328(exp, cframe, env, globals) )!= KStream.theEmptyStream) {env = env.adjoin((Frame)zz0.getHead());
return z176329(env, globals) ;} else if (( zz0 = z176341(exp, cframe, env, globals) )!= KStream.theEmptyStream) {env = env.adjoin((Frame)zz0.getHead());
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil , null, globals) ;} else if (( zz0 = z176355(exp, cframe, env, globals) )!= KStream.theEmptyStream) {env = env.adjoin((Frame)zz0.getHead());
return m76356(env, globals) ;} else if (( zz0 = m76368(exp, cframe, env, globals) )!= KStream.theEmptyStream) {env = env.adjoin((Frame)zz0.getHead());
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil , null, globals) ;} else if (( zz0 = m76382(exp, cframe, env, globals) )!= KStream.theEmptyStream) {env = env.adjoin((Frame)zz0.getHead());
return z176383(env, globals) ;} else if (( zz0 = z176395(exp, cframe, env, globals) )!= KStream.theEmptyStream) {env = env.adjoin((Frame)zz0.getHead());
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil , null, globals) ;} else if (( zz0 = z176409(exp, cframe, env, globals) )!= KStream.theEmptyStream) {env = env.adjoin((Frame)zz0.getHead());
return m76410(env, globals) ;} else if (( zz0 = m76422(exp, cframe, env, globals) )!= KStream.theEmptyStream) {env = env.adjoin((Frame)zz0.getHead());
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil , null, globals) ;} else if (( zz0 = m76436(exp, cframe, env, globals) )!= KStream.theEmptyStream) {env = env.adjoin((Frame)zz0.getHead());
return z176437(env, globals) ;} else if (( zz0 = z176449(exp, cframe, env, globals) )!= KStream.theEmptyStream) {env = env.adjoin((Frame)zz0.getHead());
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil , null, globals) ;} else if (( zz0 = z176463(exp, cframe, env, globals) )!= KStream.theEmptyStream) {env = env.adjoin((Frame)zz0.getHead());
return m76464(env, globals) ;} else if (( zz0 = m76476(exp, cframe, env, globals) )!= KStream.theEmptyStream) {env = env.adjoin((Frame)zz0.getHead());
// z176477 hands back the frame it is given, here PairFrame.nil, so this last test compares that
// frame against the empty stream rather than inspecting exp.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil , null, globals) ;} else if (( zz0 = z176477(exp, PairFrame.nil , env, globals) )!= KStream.theEmptyStream) {env = env.adjoin((Frame)zz0.getHead());
// A match of the final clause yields Compound.nil; when no branch is taken the result is
// Globals.FALSE.
return Compound.nil ;} else return Globals.FALSE ;
}
}/// <summary>internal method enclosed within rebind of (:: (from f (label Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66783)) (to (:: ()) $ ()))</summary>
/// <summary>
/// Ignores expr and returns cframe unchanged, acting as a pattern that adds no bindings and does
/// not look at its input.
/// </summary>
public   Flowable z176477(Sexp expr, Frame cframe, Environment env, Globals globals) {
return cframe;
}
/// <summary>internal method enclosed within rebind of (_::= Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66783 () $)</summary>
public   Flowable m76476(Sexp exp, Frame cframe, Environment env, Globals globals) {
// wfeFunctorCheckExpression returns null when exp does not carry the functor z166783; otherwise
// the cdr, the argument list, is matched element by element.
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783))!=null)return z176475(((Compound)exp).cdr, cframe, env, globals);
return KStream.theEmptyStream;
}
/// <summary>internal method enclosed within rebind of (:: (from cdr (label Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) (to (:: subtypelist? sub) $ (e q)))</summary>
public   Flowable z176475(Compound exp, Frame cframe, Environment env, Globals globals) {
// For a non-empty list the head is bound under m67124 and passed through the filter m76470, giving
// a stream of frames that passed the predicate.
if(exp != Compound.nil){Flowable zz0 = m76470(m76468(exp.car, cframe, env, globals), env, globals);
// Each surviving frame is continued through callback 48 with the list's tail, env and globals, so
// the rest of the list is handled after the head. An empty list yields no match.
return zz0.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 48, new Object[]{exp.cdr, env, globals})) ;}else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
}
/// <summary>internal method enclosed within rebind of (subtype? sub 'f)</summary>
public   Flowable m76466(Compound exp, Frame cframe, Environment env, Globals globals) {
// Accepts exactly one element: a one-element list binds its car under z167125 and is filtered by
// m76474, while nil or a longer list fails with the empty stream.
if(exp != Compound.nil &&  exp.cdr == Compound.nil)return m76474(m76472(exp.car, cframe, env, globals), env, globals);
return KStream.theEmptyStream;
}
/// <summary>internal method enclosed within rebind of (=> sub? (_:: matchresult) (formframe env))</summary>
public   Flowable m76474(Flowable matchresult, Environment env, Globals globals) {
// A failed binding step short-circuits here, so the predicate is never called.
if(matchresult==KStream.theEmptyStream)return KStream.theEmptyStream;
  // The predicate sees the candidate binding because the frame is adjoined to env before z176471
  // runs.
  Flowable res = null;res =  z176471(env.adjoin((Frame)matchresult), globals);
// A single result decides directly: FALSE drops the match and any other single value keeps the
// original matchresult frame. For example, a predicate answering FALSE makes the whole clause
// fail.
if( res == KStream.theEmptyStream)res = KStream.theEmptyStream; else   if( res.isSingletonStream() )if( res != Globals.FALSE )res = matchresult; else res = KStream.theEmptyStream ;else{ Flowable rslt = res;
// A result stream with more than one element is resolved through callback 47, which captures
// matchresult as its only argument.
res = rslt.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 47, new Object[]{matchresult}));}
return res;
}
/// <summary>internal method enclosed within rebind of (=>&gt; subformula? env)</summary>
public   Flowable z176471(Environment env, Globals globals) {
// Calls the function bound to m66744 with a two-element argument list: the value bound under
// z167125, then the result of applying the function under m66745 to a one-element list holding
// m71362. The returned stream is the predicate outcome that m74474's caller m76474 inspects.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71362).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
}
/// <summary>internal method enclosed within rebind of (:: (from car) (to (:: (subtype 'this 'f)) $ (e sub)))</summary>
public   Flowable m76472(Sexp exp, Frame cframe, Environment env, Globals globals) {
// Records the element under z167125 in the frame; the frame itself is returned as the match
// result, so this step always succeeds.
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, ((Flowable)exp)));
return cframe;
}
/// <summary>internal method enclosed within rebind of (=&gt; (from this.cdr (label Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) to (:: subtypelist? sub) $ (e q))</summary>
public   Flowable m76470(Flowable matchresult, Environment env, Globals globals) {
// Same filter shape as m76474, but the predicate is z176467 and a multi-valued result goes through
// callback 46.
if(matchresult==KStream.theEmptyStream)return KStream.theEmptyStream;
  Flowable res = null;res =  z176467(env.adjoin((Frame)matchresult), globals);
if( res == KStream.theEmptyStream)res = KStream.theEmptyStream; else   if( res.isSingletonStream() )if( res != Globals.FALSE )res = matchresult; else res = KStream.theEmptyStream ;else{ Flowable rslt = res;
res = rslt.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 46, new Object[]{matchresult}));}
return res;
}
/// <summary>internal method enclosed within rebind of (=>&gt; subtypelist? env)</summary>
public   Flowable z176467(Environment env, Globals globals) {
// Same call as z176471 except that the first argument is the value under m67124, the list head
// bound by m76468.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71362).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
}
/// <summary>internal method enclosed within rebind of (:: (from car (label Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66763)) (to (:: (subtype (from 'this (label Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) 'f)) $ (e sub)))</summary>
public   Flowable m76468(Sexp exp, Frame cframe, Environment env, Globals globals) {
// Binds the current list element under m67124 so z176467 can find it through the adjoined
// environment.
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, ((Flowable)exp)));
return cframe;
}
}
}
