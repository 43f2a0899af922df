/*
 * Pattern-matches one incoming expression against two clause shapes and, on a match, builds a new
 * expression tree by applying functions found in the environment. apply binds the arguments under
 * xxxx.m33076 through MUtils.mmpat. dispatch then takes the head of that binding and tries
 * matchFirstClause, then matchSecondClause, then matchDefault, stopping at the first result that
 * is not KStream.theEmptyStream. Each matcher checks a functor symbol and binds positional
 * arguments into a Frame, and dispatch adjoins that frame to the environment before the clause
 * body reads the bindings back with lookupVariable. The first clause matches a nested receiver
 * before its other four arguments, so its binding step resumes through a flatmap continuation that
 * re-enters this object via call with label 0.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
namespace Zenletia.JLCA.Maps {
/// <summary>
/// Each instance keeps the Environment given to its constructor. apply matches against that
/// inherited env, and dispatch then works only in the environment the match returns.
/// </summary>
public class com_ms_directX_DirectDrawPalette_getEntries: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
/// <summary>
/// The environment passed here goes to the base ClosureAtom, and apply reads it later as env when
/// matching arguments.
/// </summary>
public com_ms_directX_DirectDrawPalette_getEntries(Zenletia.Kablok.Runtime.evaluator.environments.Environment env): base(env) {
}

/// <summary>
/// Runs when the closure is applied, with args as the argument compound. The exp parameter is not
/// consulted here. The result is whatever dispatch returns: a built expression, Compound.nil or
/// Globals.FALSE.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Holds the environment produced by argument matching; it replaces the closure's own
            // environment for everything dispatch does.
            Zenletia.Kablok.Runtime.evaluator.environments.Environment matchEnv;
            // mmpat matches args against the pattern xxxx.m33076 within the closure's environment.
            // The returned environment must bind xxxx.m33076, because dispatch reads its head as
            // the expression to classify.
            matchEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33076,args,env);

    // Matching must finish before dispatch runs, because dispatch looks up the binding in matchEnv
    // and not in the closure environment.
    return dispatch (matchEnv, globals);
}
/// <summary>
/// Tries the clauses in a fixed order and returns the body of the first one that matches. A clause
/// matches when its matcher returns anything other than KStream.theEmptyStream. The head of that
/// result is adjoined to env, so the body's lookupVariable calls see the matched parts. Because the
/// first clause is tested first, an expression that fits both shapes gets the first body.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable dispatch (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr;
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe;
      // Receives each matcher's result in turn; its head is read only after the test against
      // KStream.theEmptyStream succeeds.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable f;
                                // The value bound to xxxx.m33076 is read through getHead, and only
                                // that head is classified by the matchers below.
                                expr = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33076).getHead();
   // Every clause attempt starts from PairFrame.nil, with no bindings, rather than from a frame
   // built by an earlier attempt.
   cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
   // First clause: functor xxxx.z133097 with a receiver compound followed by exactly four
   // arguments. See matchFirstClauseArgs for a traced example.
   if (
(f = this.matchFirstClause(expr,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream
    ) {
   // Adjoining the matched frame makes xxxx.m33088, xxxx.z133089, xxxx.z133093, xxxx.m33094,
   // xxxx.z133195 and xxxx.m33196 visible to the lookups below.
   env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)f.getHead());
// Builds the result from the inside out. Every argument list is made with cross(Compound.consFunc,
// tail) ending in Compound.nil, and each looked-up function receives it with a null expression and
// the shared globals. xxxx.m33098 gets two items. The first is xxxx.z133099 applied to m33100 of
// the receiver's m33088 and the constant xxxxx.z136511. The second is xxxx.z133101 applied to four
// xxxx.z133147 pairs: three pair xxxxx.m13128 with m33100 of z133093, m33094 and z133195, and the
// fourth pairs xxxxx.z122407 with xxxx.m33388 of m33100 of m33196.
return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33098).apply (
    env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133099).apply(
        env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply (
env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33088)
.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
, null, globals).cross (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z136511
.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
)
, null, globals).cross (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
    env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133101).apply(
        env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133147).apply(
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply (
Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m13128
.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
, null, globals).cross (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(
env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093)
.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
, null, globals).cross (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
)
, null, globals).cross (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133147).apply(
env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply (
Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m13128
.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
, null, globals).cross (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(
env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094)
.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
, null, globals).cross (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
)
, null, globals).cross (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
    env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133147).apply(
        env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply (
Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m13128
.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
, null, globals).cross (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(
env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133195)
.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
, null, globals).cross (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
)
, null, globals).cross (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
    env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133147).apply(
        env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply (
Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z122407
.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
, null, globals).cross (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33388).apply(
env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(
env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33196)
.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
, null, globals).cross (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
, null, globals).cross (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
)
, null, globals).cross (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
)))
, null, globals).cross (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
)
, null, globals)
;} else 
if (
(f = this.matchSecondClause(expr,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream
    ) {
   // Second clause: functor xxxx.m33104 with exactly four arguments and no receiver. The arguments
   // are bound under the same four names as in the first clause, so the lookups below read them
   // the same way.
   env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)f.getHead());
// Applies xxxx.z133105 to five items: Globals.TRUE; m33106 of z133107 and m33108, each called with
// an empty list; the constant xxxxx.z136511; z133109 of four m33110 triples; and m33080 of
// xxxxx.m7352. Each triple holds z133111, or z133395 for the last, called with no arguments. It
// also holds m33112 of MUtils.theexecuting, given a one-item compound of xxxx.z133113 and one
// bound argument, and m33080 of a constant. The triples use z133093, m33094, z133195 and m33196 in
// order, with xxxxx.m13128 for the first three and xxxxx.z122407 for the last.
return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133105).apply (Zenletia.Kablok.Runtime.evaluator.Globals.TRUE
.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
    env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33106).apply(
        env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133107).apply(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
, null, globals).cross (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33108).apply(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
, null, globals).cross (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
)
, null, globals).cross (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z136511
.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
    env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133109).apply(
        env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33110).apply(
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133111).apply(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
, null, globals).cross (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
    env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33112).apply(
Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133113
,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
), env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093)
)
.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
, null, globals).cross (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply(
Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m13128
.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
, null, globals).cross (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
)
)
, null, globals).cross (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
    env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33110).apply(
        env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133111).apply(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
, null, globals).cross (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
    env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33112).apply(
Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133113
,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
), env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094)
)
.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
, null, globals).cross (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply(
Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m13128
.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
, null, globals).cross (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
)
)
, null, globals).cross (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
    env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33110).apply(
        env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133111).apply(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
, null, globals).cross (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
    env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33112).apply(
Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133113
,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
), env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133195)
)
.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
, null, globals).cross (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply(
Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m13128
.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
, null, globals).cross (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
)
)
, null, globals).cross (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
    env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33110).apply(
        env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133395).apply(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
, null, globals).cross (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
    env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33112).apply(
Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133113
,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
), env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33196)
)
.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
, null, globals).cross (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply(
Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z122407
.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
, null, globals).cross (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
)
)
, null, globals).cross (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
)
)
)
, null, globals).cross (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply(
Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m7352
.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
, null, globals).cross (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
)
)
)
)
, null, globals);} else 
if (
(f = this.matchDefault(expr,(Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream
    ) {
   // The default matcher hands back the PairFrame.nil it was given. Its head is adjoined the same
   // way as in the other branches before Compound.nil is returned.
   env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)f.getHead());
// An expression that matches neither clause shape yields Compound.nil, an empty list, and no error
// is raised.
return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;} else 
return Zenletia.Kablok.Runtime.evaluator .Globals.FALSE;
}
/// <summary>
/// Catch-all matcher: it checks nothing and returns the incoming frame unchanged. The outcome
/// therefore depends only on what the caller passes, which dispatch sets to PairFrame.nil.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchDefault (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
     return cframe;
}
/// <summary>
/// Matches the second clause shape. When WfeHelper.wfeFunctorCheckExpression accepts exp with
/// functor xxxx.m33104, the non-null result is treated as a Compound and its cdr (the argument
/// list) goes to bindSecondClauseArgs. Otherwise the clause fails with KStream.theEmptyStream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchSecondClause (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      // The assignment reuses exp to hold the checked form, so the cast below applies to the value
      // the helper returned.
      if (
(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33104)) != null
    ) {
   // Taking the cdr drops the functor, so the arguments start at the car for binding.
   return bindSecondClauseArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);} else 
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Binds four positional arguments by walking car and cdr: the first to xxxx.z133093, the second to
/// xxxx.m33094, the third to xxxx.z133195 and the fourth to xxxx.m33196. Each addBinding result is
/// cast back to Frame so the next binding chains onto it, and the final frame is the match result.
/// Example: arguments (p q r s) give z133093=p, m33094=q, z133195=r, m33196=s.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindSecondClauseArgs (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
   // The length check guards the fixed car/cdr chain below. With three arguments the fourth car
   // would not exist, and with five the extra argument would never be bound, so any count other
   // than four fails the clause.
   if (
exp.Length() == 4
    ) {
   // The bound values are the raw argument subexpressions cast to Flowable; nothing is evaluated
   // at this step.
   return ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx
.z133093,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car))).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx
.m33094,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr).car))).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx
.z133195,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr).cdr).car))).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx
.m33196,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr).cdr).cdr).car)))
;} else 
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Matches the first clause shape: WfeHelper.wfeFunctorCheckExpression must accept functor
/// xxxx.z133097, and the argument list then goes to matchFirstClauseArgs. A different functor fails
/// with KStream.theEmptyStream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchFirstClause (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      // As in matchSecondClause, exp is overwritten with the helper's result before its cdr is
      // taken.
      if (
(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133097)) != null
    ) {
   return matchFirstClauseArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);} else 
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Splits the arguments into a leading receiver and the rest. matchReceiver runs on the first
/// argument, and flatmap feeds each frame it yields to a GenericInternalFunction with label 0,
/// which returns through call to bindFirstClauseArgs with the remaining arguments. Example:
/// (z133097 (m33092 a b) c d e g) binds m33088=a and z133089=b from the receiver, then z133093=c,
/// m33094=d, z133195=e and m33196=g.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchFirstClauseArgs (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      // An empty argument list has no receiver to match, so the clause fails at once.
      if (
exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
    ) {
   // The state array order (exp.cdr, env, globals) must match the indexes that call reads as
   // state[0], state[1] and state[2], and the label 0 must match its switch case.
   return matchReceiver(exp.car,cframe,env,globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new object[] {exp.cdr,env,globals}));} else 
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Uses the same positional binding as bindSecondClauseArgs, but starts from the frame that already
/// holds the receiver's bindings, so the final frame carries all six names. It is reached only
/// through call.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindFirstClauseArgs (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
   // Exactly four arguments must follow the receiver, for the same car/cdr reason as in the second
   // clause.
   if (
exp.Length() == 4
    ) {
   return ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx
.z133093,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car))).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx
.m33094,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr).car))).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx
.z133195,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr).cdr).car))).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx
.m33196,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr).cdr).cdr).car)))
;} else 
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Matches the receiver argument, which must have functor xxxx.m33092; its arguments then go to
/// bindReceiverArgs. Anything else yields KStream.theEmptyStream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchReceiver (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      // exp is replaced by the checked form before the cast, the same pattern as the clause
      // matchers.
      if (
(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33092)) != null
    ) {
   return bindReceiverArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);} else 
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Binds exactly two receiver arguments, the first to xxxx.m33088 and the second to xxxx.z133089,
/// chaining addBinding onto the incoming frame. A receiver with one or three arguments fails with
/// KStream.theEmptyStream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindReceiverArgs (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
   if (
exp.Length() == 2
    ) {
   // The frame returned here becomes the arg of call, so the four later bindings are added on top
   // of these two.
   return ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx
.m33088,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car))).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx
.z133089,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr).car)))
;} else 
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Continuation entry used by GenericInternalFunction. label selects the step, state carries the
/// values saved when the continuation was created, and arg is the frame produced by the preceding
/// stream step.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
      switch (label) {
case 0:
 // Restores the remaining arguments, the environment and the globals from the state array, and
 // uses the receiver's frame as the starting frame for the four positional bindings.
 return bindFirstClauseArgs((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
default:
 // Labels other than 0 return null rather than an empty stream; label 0 is the only one this class
 // creates.
 return null;
}
}
}
}
