/*
 * Pattern matching and guard steps for rule clauses, built on the Kablok runtime's streams, frames
 * and environments. Binder methods record a matched subexpression in a Frame under a variable from
 * xxxx and return that frame as the match result. Guard methods evaluate the function bound to
 * m66744 with that frame adjoined to the environment, and keep or drop the match by what it
 * yields. Entry methods first check an expression's functor, then pass its argument list to a
 * matcher that runs binders and guards in sequence. A failure at any step returns
 * KStream.theEmptyStream.
 */
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.JLCA.Maps;
namespace Zenletia.JLCA.Maps{public partial class com_ms_dxmedia_Statics_translate:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom { 

/// <summary>
/// Guard for a frame that binds m67124: the match survives only if the m76820 test succeeds.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z176823(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
// An empty stream means the earlier match already failed, so the test is not evaluated.
if(matchresult==KStream.theEmptyStream) return KStream.theEmptyStream;
Flowable result = null;
// The cast assumes a non-empty match result is a Frame; adjoining it lets the test see the
// variables bound during matching.
result=m76820((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin((Frame)matchresult),globals);
// Three outcomes: no result fails the match; one result keeps matchresult unless that result is
// Globals.FALSE; several results are flattened through GenericInternalFunction entry 22, which
// receives the original match frame.
if(result==KStream.theEmptyStream) result=KStream.theEmptyStream;
else if(result.isSingletonStream())
if( result!=Globals.FALSE) result=matchresult;
else result= KStream.theEmptyStream;
else {var results=result; result=results.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 22, new object[]{matchresult}));}
return result;
}

/// <summary>
/// Calls the function bound to m66744 with a two-element list (value of m67124, result of calling
/// z166745 on the one-element list holding xxxxx.m67160); the null argument is passed as given.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m76820(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply( env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124)
.cross(Compound.consFunc,
env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745)
.apply(
Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160
.cross(Compound.consFunc,
Compound.nil),
null,
globals)
.cross(Compound.consFunc,
Compound.nil)),
null,
globals);}

/// <summary>
/// Binds m67124 to the whole expression without inspecting it, so this step always produces a
/// frame.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z176821( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
 {
cframe=cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124,exp));
return cframe;
}

/// <summary>
/// Matches only expressions that pass the functor check against m66778; the arguments after the
/// functor (the cdr) go to z176817.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m76818( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals){
if((exp=WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778))!=null) return z176817(((Compound)exp).cdr,cframe,env,globals);
return KStream.theEmptyStream;}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z176817( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
 {
// Accepts exactly two arguments: for arguments (a b), z166775 is bound to a and z166751 to b. Any
// other count, including zero, fails the match.
if(exp.Length()==2) { cframe=cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775,exp.car)); exp=(Compound)exp.cdr; cframe=cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751,exp.car)); exp=(Compound)exp.cdr; 
return cframe;}
else return KStream.theEmptyStream;
}

/// <summary>
/// Matches only expressions that pass the functor check against z166783, then matches their
/// argument list with m76814.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z176815( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals){
if((exp=WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783))!=null) return m76814(((Compound)exp).cdr,cframe,env,globals);
return KStream.theEmptyStream;}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m76814( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
 {
// An empty argument list fails, because at least the first element must be matched.
if(exp!=Compound.nil){
// The first argument is bound to m67124 by m76802, then checked by the m76804 guard; the binder
// must run first because the guard reads that binding.
var matched=m76804(m76802(exp.car,cframe,env,globals),env,globals);
// Each frame that survives is passed to GenericInternalFunction entry 21, along with the remaining
// arguments, env and globals, so the rest of the list is matched per frame.
return matched.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 21, new object[]{exp.cdr, env, globals}));
}
else return KStream.theEmptyStream;
}

/// <summary>
/// Same scheme as m76814, except that the first element is bound to z167125 and checked by z176809,
/// and continuation entry 20 matches the rest.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m76800( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
 {
if(exp!=Compound.nil){
var matched=z176809(z176807(exp.car,cframe,env,globals),env,globals);
return matched.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 20, new object[]{exp.cdr, env, globals}));
}
else return KStream.theEmptyStream;
}

/// <summary>
/// Accepts a list of exactly one element: (x) binds m67126 to x, then runs the z176813 guard; nil
/// or a list of two or more elements fails.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z176805( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
 {
if(exp!=Compound.nil && exp.cdr==Compound.nil) return z176813(z176811(exp.car,cframe,env,globals),env,globals);
else return KStream.theEmptyStream;
}

/// <summary>
/// Guard for a frame that binds m67126, with the same empty/single/many handling as z176823;
/// several results are flattened through entry 19.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z176813(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
if(matchresult==KStream.theEmptyStream) return KStream.theEmptyStream;
Flowable result = null;
// The adjoined frame must hold m67126, since m76810 looks that variable up.
result=m76810((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin((Frame)matchresult),globals);
if(result==KStream.theEmptyStream) result=KStream.theEmptyStream;
else if(result.isSingletonStream())
if( result!=Globals.FALSE) result=matchresult;
else result= KStream.theEmptyStream;
else {var results=result; result=results.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 19, new object[]{matchresult}));}
return result;
}

/// <summary>
/// Calls the m66744 function on (value of m67126, result of calling z167177 with no arguments).
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m76810(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply( env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126)
.cross(Compound.consFunc,
env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177)
.apply(
Compound.nil,
null,
globals)
.cross(Compound.consFunc,
Compound.nil)),
null,
globals);}

/// <summary>
/// Binds m67126 to the given expression; the frame returned by addBinding is the match result.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z176811( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
 {
cframe=cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126,exp));
return cframe;
}

/// <summary>
/// Guard for a frame that binds z167125; several results are flattened through entry 18 with the
/// original frame.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z176809(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
if(matchresult==KStream.theEmptyStream) return KStream.theEmptyStream;
Flowable result = null;
result=m76806((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin((Frame)matchresult),globals);
if(result==KStream.theEmptyStream) result=KStream.theEmptyStream;
else if(result.isSingletonStream())
if( result!=Globals.FALSE) result=matchresult;
else result= KStream.theEmptyStream;
else {var results=result; result=results.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 18, new object[]{matchresult}));}
return result;
}

/// <summary>
/// Calls the m66744 function on (value of z167125, result of calling z167177 with no arguments).
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m76806(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply( env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125)
.cross(Compound.consFunc,
env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177)
.apply(
Compound.nil,
null,
globals)
.cross(Compound.consFunc,
Compound.nil)),
null,
globals);}

/// <summary>
/// Binds z167125 to the given expression, ahead of the z176809 guard.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z176807( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
 {
cframe=cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125,exp));
return cframe;
}

/// <summary>
/// Guard for a frame that binds m67124, used after m76802; several results are flattened through
/// entry 17.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m76804(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
if(matchresult==KStream.theEmptyStream) return KStream.theEmptyStream;
Flowable result = null;
result=z176801((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin((Frame)matchresult),globals);
if(result==KStream.theEmptyStream) result=KStream.theEmptyStream;
else if(result.isSingletonStream())
if( result!=Globals.FALSE) result=matchresult;
else result= KStream.theEmptyStream;
else {var results=result; result=results.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 17, new object[]{matchresult}));}
return result;
}

/// <summary>
/// Like m76820, except that the second list element comes from z167177 called with no arguments,
/// not from z166745.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z176801(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply( env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124)
.cross(Compound.consFunc,
env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177)
.apply(
Compound.nil,
null,
globals)
.cross(Compound.consFunc,
Compound.nil)),
null,
globals);}

/// <summary>
/// Binds m67124 to the given expression; m76814 uses it for the first argument before the m76804
/// guard.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m76802( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
 {
cframe=cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124,exp));
return cframe;
}

}}
