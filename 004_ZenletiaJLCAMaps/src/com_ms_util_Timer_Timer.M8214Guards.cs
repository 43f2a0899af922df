/*
 * Matches a compound expression and its argument list against a fixed pattern, position by
 * position, giving either frames of bindings or KStream.theEmptyStream, which stands for failure
 * at every step. z18207 checks the expression against m5640 and passes the argument list to m8206,
 * and the later positions are handled by z18183, z18189 and z18195. At each position a binder adds
 * one variable binding to the frame and returns that frame as the match result. A guard then runs
 * a test in the environment extended by that frame and keeps, drops or fans out the match. The
 * remaining elements go on through GenericInternalFunction objects, each tagged with its own index
 * from 0 to 7.
 */
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps{ 
public partial class com_ms_util_Timer_Timer : ClosureAtom { 
/// <summary>
/// Builds the same call as z18191: the function bound to z15809 is applied to a two-element list
/// made of the current value of z15637 and the result of applying m5828 to a list holding only
/// m8190.
/// </summary>
public Flowable m8214(Environment env, Globals globals) { return  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15809).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15637).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5828).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxxx.m8190.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals); 
}
/// <summary>
/// Binds z15637 to the element in the frame. The extended frame itself is the match result, so env
/// and globals go unused.
/// </summary>
public Flowable z18215(Sexp exp, Frame cframe, Environment env, Globals globals) { cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15637, exp)); return cframe; } 
/// <summary>
/// Guard for a z15637 match, built like m8188. If z18209 yields the single value Globals.FALSE the
/// match is dropped. Any other single value passes matchresult on unchanged. A result with several
/// values is flat-mapped through GenericInternalFunction index 7, which carries matchresult with
/// it.
/// </summary>
public Flowable m8212(Flowable matchresult, Environment env, Globals globals) { if (ReferenceEquals(matchresult,KStream.theEmptyStream)) return KStream.theEmptyStream; else { Flowable result = null; result = z18209(env.adjoin((Frame) matchresult), globals); if (ReferenceEquals(result,KStream.theEmptyStream)) result = KStream.theEmptyStream; else if (result.isSingletonStream()) if (!ReferenceEquals(result,Globals.FALSE)) result = matchresult; else result = KStream.theEmptyStream; else result = result.flatmap(new GenericInternalFunction(this,7,matchresult)); return result; } }
/// <summary>
/// Same test as z18185: the function bound to z15809 gets the value of m5636 and the result of
/// m5828 applied to a list holding m8184.
/// </summary>
public Flowable z18209(Environment env, Globals globals) { return  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15809).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5636).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5828).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxxx.m8184.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals); }
/// <summary>
/// Binds m5636 to the element and returns the extended frame as the match.
/// </summary>
public Flowable m8210(Sexp exp, Frame cframe, Environment env, Globals globals) { cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5636, exp)); return cframe; }
/// <summary>
/// A null from wfeFunctorCheckExpression means the expression does not fit m5640, and the result is
/// the empty stream. Otherwise the checked result is cast to Compound and its cdr, the elements
/// after the head, goes to m8206.
/// </summary>
public Flowable z18207(Sexp exp, Frame cframe, Environment env, Globals globals) { exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5640); if (!ReferenceEquals(exp,null)) return  m8206(((Compound) exp).cdr, cframe, env, globals); else return  KStream.theEmptyStream; }
/// <summary>
/// Needs at least two elements. For (a b c), a is bound to m5632 with no guard, and b is matched by
/// m8186 and checked by m8188. Each surviving result is then flat-mapped through
/// GenericInternalFunction index 6, which carries the rest, (c), with env and globals. An empty
/// list or a one-element list gives the empty stream.
/// </summary>
public Flowable m8206(Compound exp, Frame cframe, Environment env, Globals globals) { if (!ReferenceEquals(exp,Compound.nil)) { cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5632, exp.car)); exp = exp.cdr; } else return  KStream.theEmptyStream; if (!ReferenceEquals(exp,Compound.nil)) return 
   m8188(m8186(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 6,  exp.cdr , env, globals));
 else return 
   KStream.theEmptyStream;
 }
/// <summary>
/// Matches the head element by binding z15637 (m8192) and guarding it with m8194. The tail is
/// handed on through GenericInternalFunction index 5. An empty list fails.
/// </summary>
public Flowable z18183(Compound exp, Frame cframe, Environment env, Globals globals) { if (!ReferenceEquals(exp,Compound.nil)) return 
   m8194(m8192(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 5,  exp.cdr , env, globals));
 else return 
   KStream.theEmptyStream;
 }
/// <summary>
/// Same shape for z15655: it is bound by m8198 and guarded by m8200, and the tail goes on through
/// index 4. An empty list fails.
/// </summary>
public Flowable z18189(Compound exp, Frame cframe, Environment env, Globals globals) { if (!ReferenceEquals(exp,Compound.nil)) return 
   m8200(m8198(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 4,  exp.cdr , env, globals));
 else return 
   KStream.theEmptyStream;
 }
/// <summary>
/// Accepts only a list of exactly one element. (x) binds x to m5656 and guards it, while () and (x
/// y) both give the empty stream, so no element may be left over.
/// </summary>
public Flowable z18195(Compound exp, Frame cframe, Environment env, Globals globals) { if (!ReferenceEquals(exp,Compound.nil) && ReferenceEquals(exp.cdr,Compound.nil)) return z18205(z18203(exp.car, cframe, env, globals), env, globals); else return  KStream.theEmptyStream; }
/// <summary>
/// Guard for the final m5656 match. A single FALSE rejects the match and any other single value
/// keeps it. Several values are flat-mapped through index 3 with matchresult.
/// </summary>
public Flowable z18205(Flowable matchresult, Environment env, Globals globals) { if (ReferenceEquals(matchresult,KStream.theEmptyStream)) return KStream.theEmptyStream; else { Flowable result = null; result = m8202(env.adjoin((Frame) matchresult), globals); if (ReferenceEquals(result,KStream.theEmptyStream)) result = KStream.theEmptyStream; else if (result.isSingletonStream()) if (!ReferenceEquals(result,Globals.FALSE)) result = matchresult; else result = KStream.theEmptyStream; else result = result.flatmap(new GenericInternalFunction(this,3,matchresult)); return result; } }
/// <summary>
/// The second argument here comes from applying z18201 to an empty list, not from m5828.
/// </summary>
public Flowable m8202(Environment env, Globals globals) { return  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15809).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5656).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z18201).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals); }
/// <summary>
/// Binds m5656 to the last element and returns the extended frame.
/// </summary>
public Flowable z18203(Sexp exp, Frame cframe, Environment env, Globals globals) { cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5656, exp)); return cframe; }
/// <summary>
/// Guard for the z15655 match. It evaluates z18197 in the environment extended by the match frame,
/// keeps the match unless the single result is FALSE, and flat-maps several results through index
/// 2.
/// </summary>
public Flowable m8200(Flowable matchresult, Environment env, Globals globals) { if (ReferenceEquals(matchresult,KStream.theEmptyStream)) return KStream.theEmptyStream; else { Flowable result = null; result = z18197(env.adjoin((Frame) matchresult), globals); if (ReferenceEquals(result,KStream.theEmptyStream)) result = KStream.theEmptyStream; else if (result.isSingletonStream()) if (!ReferenceEquals(result,Globals.FALSE)) result = matchresult; else result = KStream.theEmptyStream; else result = result.flatmap(new GenericInternalFunction(this,2,matchresult)); return result; } }
/// <summary>
/// The function bound to z15809 gets the value of z15655 and the result of applying m8196 to an
/// empty list.
/// </summary>
public Flowable z18197(Environment env, Globals globals) { return  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15809).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15655).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m8196).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals); }
/// <summary>
/// Binds z15655 to the element and returns the frame.
/// </summary>
public Flowable m8198(Sexp exp, Frame cframe, Environment env, Globals globals) { cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15655, exp)); return cframe; }
/// <summary>
/// Guard for the z15637 match made by m8192. The (Frame) cast holds because a non-empty match
/// result from the binders is the frame itself. Several results go through index 1.
/// </summary>
public Flowable m8194(Flowable matchresult, Environment env, Globals globals) { if (ReferenceEquals(matchresult,KStream.theEmptyStream)) return KStream.theEmptyStream; else { Flowable result = null; result = z18191(env.adjoin((Frame) matchresult), globals); if (ReferenceEquals(result,KStream.theEmptyStream)) result = KStream.theEmptyStream; else if (result.isSingletonStream()) if (!ReferenceEquals(result,Globals.FALSE)) result = matchresult; else result = KStream.theEmptyStream; else result = result.flatmap(new GenericInternalFunction(this,1,matchresult)); return result; } }
/// <summary>
/// The function bound to z15809 gets the value of z15637 and the result of m5828 applied to a list
/// holding m8190.
/// </summary>
public Flowable z18191(Environment env, Globals globals) { return  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15809).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15637).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5828).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxxx.m8190.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals); }
/// <summary>
/// Binds z15637 to the element and returns the frame.
/// </summary>
public Flowable m8192(Sexp exp, Frame cframe, Environment env, Globals globals) { cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15637, exp)); return cframe; }
/// <summary>
/// Guard after the second element of m8206 is matched. z18185 runs with the match frame adjoined,
/// so the m5636 binding is visible to it. A single FALSE gives the empty stream, and several
/// results go through index 0 with matchresult.
/// </summary>
public Flowable m8188(Flowable matchresult, Environment env, Globals globals) { if (ReferenceEquals(matchresult,KStream.theEmptyStream)) return KStream.theEmptyStream; else { Flowable result = null; result = z18185(env.adjoin((Frame) matchresult), globals); if (ReferenceEquals(result,KStream.theEmptyStream)) result = KStream.theEmptyStream; else if (result.isSingletonStream()) if (!ReferenceEquals(result,Globals.FALSE)) result = matchresult; else result = KStream.theEmptyStream; else result = result.flatmap(new GenericInternalFunction(this,0,matchresult)); return result; } }
/// <summary>
/// The function bound to z15809 gets the value of m5636 and the result of m5828 applied to a list
/// holding m8184.
/// </summary>
public Flowable z18185(Environment env, Globals globals) { return  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15809).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5636).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5828).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxxx.m8184.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals); }
}
}
