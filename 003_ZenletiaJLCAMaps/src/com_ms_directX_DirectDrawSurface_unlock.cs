/*
 * Matches a call's arguments into an environment, then rewrites the expression bound under m33076
 * by trying its possible shapes in a fixed order. Two functor patterns are recognised with
 * WfeHelper.wfeFunctorCheckExpression and taken apart into a Frame of named bindings. The first
 * attempt that yields a non-empty stream has its frame adjoined to the environment, and that
 * branch builds its result by looking up and applying functions held in the environment. The first
 * pattern nests a two-argument functor inside a four-argument one and continues through flatmap
 * callbacks into call and ifmethod, so the label numbers created here must match those switch
 * cases. An expression matching neither pattern goes to matchAny, in which case the result is
 * Compound.nil.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.JLCA.Maps{
    /// <summary>
    /// A ClosureAtom subclass with no fields of its own; its state is the environment used for
    /// matching plus the Globals passed to each call.
    /// </summary>
    public class com_ms_directX_DirectDrawSurface_unlock:ClosureAtom{
    public com_ms_directX_DirectDrawSurface_unlock(Environment env):base(env){
        }
        /// <summary>
        /// Entry point for a call: it matches the arguments into an environment and hands that
        /// environment to dispatch.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals){
             Environment matchedEnv = null;
                // MUtils.mmpat matches args under the key m33076 against the inherited env member;
                // dispatch later looks up m33076 in the environment returned here.
                matchedEnv=Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33076, args, env);
                return dispatch(matchedEnv, globals);
    }
/// <summary>
/// Tries three cases in order: the first functor pattern, then the second, then matchAny. Both
/// functor patterns bind z133093, m33094 and z133195, but only the first also binds m33088 and
/// z133089, so its branch is the only one that may read those two.
/// </summary>
public Flowable dispatch(Environment env, Globals globals) {
        // The subject is the head of the value stored under m33076, so dispatch depends on that
        // name having been bound by the earlier matching step.
        Sexp __mngen__get_exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33076).getHead();
        Flowable __label__Name_3 = null;
        // Each matching attempt starts from this empty frame and builds its bindings on top of it.
        Frame __mngen__get_frame = PairFrame.nil;
        // A result other than the empty stream means a match; its head is the Frame of bindings.
        if ((__label__Name_3=matchFirstPattern((Sexp)__mngen__get_exp,__mngen__get_frame,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
            // Adjoining the frame makes the bound argument names visible to the lookups in this
            // branch and in the ifmethod cases it leads to.
            env= env.adjoin((Frame)__label__Name_3.getHead());
            // Calls the function under z133391 with a two-item list: the bound m33088 value and
            // the result of calling m33392 with no arguments. The resulting stream is flatmapped
            // into an ifinternalfunction carrying labels 56 and 55, which name the two cases of
            // ifmethod below. That callback holds this adjoined env, so both cases can read every
            // first-pattern binding.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133391).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33088).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33392).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc,Compound.nil)), (Flowable)null, globals).flatmap(new ifinternalfunction(56,55, this, env,globals));
        }else if ((__label__Name_3=matchSecondPattern((Sexp)__mngen__get_exp,__mngen__get_frame,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
            // Adjoins the three bindings made by bindSecondPattern.
            env= env.adjoin((Frame)__label__Name_3.getHead());
            // Calls z133105 with five items: FALSE, m33106 over the zero-argument results of
            // z133107 and m33108, the constant m26856, a z133109 call, and m33080 applied to
            // m7352. The z133109 call receives three m33110 entries, one for each bound argument
            // in the order z133093, m33094, z133195. Each entry pairs z133395's result with m33112
            // over a theexecuting wrapper of that argument, and with m33080 applied to its own
            // constant: m36240, z125449 or z122407 respectively.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133105).apply(((Sexp)Globals.FALSE).cross(Compound.consFunc,
                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33106).apply(
                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133107).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc,
                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33108).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc,Compound.nil)),
                    (Flowable)null, globals).cross(Compound.consFunc,
                ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m26856).cross(Compound.consFunc,
                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133109).apply(
                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33110).apply(
                        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133395).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc,
                        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33112).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Compound((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133113,Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093)).cross(Compound.consFunc,Compound.nil), (Flowable)null, globals).cross(Compound.consFunc,
                        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m36240).cross(Compound.consFunc,Compound.nil), (Flowable)null, globals).cross(Compound.consFunc,Compound.nil))),
                        (Flowable)null, globals).cross(Compound.consFunc,
                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33110).apply(
                        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133395).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc,
                        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33112).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Compound((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133113,Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094)).cross(Compound.consFunc,Compound.nil), (Flowable)null, globals).cross(Compound.consFunc,
                        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z125449).cross(Compound.consFunc,Compound.nil), (Flowable)null, globals).cross(Compound.consFunc,Compound.nil))),
                        (Flowable)null, globals).cross(Compound.consFunc,
                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33110).apply(
                        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133395).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc,
                        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33112).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Compound((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133113,Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133195)).cross(Compound.consFunc,Compound.nil), (Flowable)null, globals).cross(Compound.consFunc,
                        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z122407).cross(Compound.consFunc,Compound.nil), (Flowable)null, globals).cross(Compound.consFunc,Compound.nil))),
                        (Flowable)null, globals).cross(Compound.consFunc,Compound.nil))),
                    (Flowable)null, globals).cross(Compound.consFunc,
                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m7352).cross(Compound.consFunc,Compound.nil), (Flowable)null, globals).cross(Compound.consFunc,Compound.nil))))),
                (Flowable)null, globals);
        }else if ((__label__Name_3=matchAny((Sexp)__mngen__get_exp,PairFrame.nil,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
            // Reached only when neither functor pattern matched; matchAny adds no bindings of its
            // own.
            env= env.adjoin((Frame)__label__Name_3.getHead());
            // An unrecognised expression produces the empty list rather than FALSE; FALSE is
            // returned only if matchAny itself yields the empty stream.
            return Compound.nil;
        }else return Globals.FALSE;
        }
/// <summary>
/// Catch-all matcher: it ignores expr and returns the incoming frame unchanged, so it succeeds
/// whenever that frame is not the empty stream.
/// </summary>
public Flowable matchAny(Sexp expr, Frame cframe, Environment env, Globals globals){
return cframe;
}
/// <summary>
/// Matches an expression whose functor is m33104. A non-null check result is treated as a Compound
/// whose cdr is the argument list; otherwise the empty stream signals no match.
/// </summary>
public Flowable matchSecondPattern(Sexp exp, Frame cframe, Environment env, Globals globals){
if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33104))!=null) return bindSecondPattern(((Compound)exp).cdr,cframe,env,globals);
else  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Requires exactly three arguments and binds them by position. For example, m33104(a, b, c) gives
/// z133093=a, m33094=b and z133195=c. With two or four arguments it returns the empty stream, and
/// dispatch moves on to matchAny.
/// </summary>
public Flowable bindSecondPattern(Compound exp, Frame cframe, Environment env, Globals globals){
if (exp.Length()==3){
// Each addBinding result is reassigned to cframe, so the returned frame carries all three
// bindings. These are the same names bindFirstPattern uses, so both branches of dispatch see the
// arguments under identical names.
cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093,exp.car ));
exp=exp.cdr;
cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094,exp.car ));
exp=exp.cdr;
cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133195,exp.car ));
exp=exp.cdr;;
return cframe;
}else  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Matches functor z133097 and hands its argument list to matchFirstPatternArgs, which splits off
/// the first argument for a nested match.
/// </summary>
public Flowable matchFirstPattern(Sexp exp, Frame cframe, Environment env, Globals globals){
if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133097))!=null) return matchFirstPatternArgs(((Compound)exp).cdr,cframe,env,globals);
else  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Matches the first argument against the inner m33092 pattern and binds the rest through a flatmap
/// callback.
/// </summary>
public Flowable matchFirstPatternArgs(Compound exp, Frame cframe, Environment env, Globals globals){
// An empty argument list fails at once, before any inner matching.
if (exp!=Compound.nil){
// For each frame the inner match yields, flatmap invokes a GenericInternalFunction with label 0.
// Its state array holds the remaining arguments, env and globals in that order, and call casts
// them back by position. Example: z133097(m33092(x, y), p, q, r) yields m33088=x, z133089=y,
// z133093=p, m33094=q and z133195=r.
return matchInnerPattern(((Sexp)exp.car), cframe, env, globals).flatmap(new GenericInternalFunction(this,0,new object []{exp.cdr, env, globals }));
}else  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Binds the three arguments left after the nested first one, using the same exact-length rule as
/// bindSecondPattern. Here cframe already carries m33088 and z133089 from bindInnerPattern, so the
/// whole first pattern needs four outer arguments.
/// </summary>
public Flowable bindFirstPattern(Compound exp, Frame cframe, Environment env, Globals globals){
if (exp.Length()==3){
cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093,exp.car ));
exp=exp.cdr;
cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094,exp.car ));
exp=exp.cdr;
cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133195,exp.car ));
exp=exp.cdr;;
return cframe;
}else  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Checks the outer pattern's first argument for functor m33092 and passes that functor's own
/// arguments to bindInnerPattern.
/// </summary>
public Flowable matchInnerPattern(Sexp exp, Frame cframe, Environment env, Globals globals){
if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33092))!=null) return bindInnerPattern(((Compound)exp).cdr,cframe,env,globals);
else  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Needs exactly two arguments, bound to m33088 and z133089; any other count returns the empty
/// stream, and the whole first pattern then fails. The m33088 value is later read by dispatch and
/// by ifmethod case 55.
/// </summary>
public Flowable bindInnerPattern(Compound exp, Frame cframe, Environment env, Globals globals){
if (exp.Length()==2){
cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33088,exp.car ));
exp=exp.cdr;
cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133089,exp.car ));
exp=exp.cdr;;
return cframe;
}else  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Continuation target for GenericInternalFunction. Label 0 is its only case and matches the label
/// created in matchFirstPatternArgs. Here arg is the frame produced by the inner match, and state
/// supplies the remaining arguments, env and globals; any other label returns null.
/// </summary>
public override Flowable call(int label,object[] state, Sexp arg){
Flowable _retval_=null;
switch(label) {
case 0: { _retval_= bindFirstPattern(((Compound)state[0]),((Frame)arg),((Environment)state[1]),((Globals)state[2])); break;}}
return _retval_;}
/// <summary>
/// Branch bodies reached through the ifinternalfunction created in dispatch's first branch. Both
/// cases call m33098 with two items: a z133099 result that includes the constant m26856, and a
/// z133101 list of three m34230 results over the bound z133093, m33094 and z133195 values, each
/// read through m33100.
/// </summary>
public override Flowable ifmethod(int label, Environment env, Globals globals){
Flowable _retval_=null;
switch(label) {
// Case 55 gives z133099 the m33100 result of the bound m33088 value. Its third m34230 item joins,
// through z133389, m33080 applied to z122407 with an m33390 call over the z133195 value and
// z133101 applied to m5032.
case 55: { _retval_= env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33098).apply(
        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133099).apply(
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33088).cross(Compound.consFunc,Compound.nil), (Flowable)null, globals).cross(Compound.consFunc,
            ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m26856).cross(Compound.consFunc,Compound.nil)),
            (Flowable)null, globals).cross(Compound.consFunc,
        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133101).apply(
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m34230).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093).cross(Compound.consFunc,Compound.nil), (Flowable)null, globals).cross(Compound.consFunc,Compound.nil), (Flowable)null, globals).cross(Compound.consFunc,
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m34230).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094).cross(Compound.consFunc,Compound.nil), (Flowable)null, globals).cross(Compound.consFunc,Compound.nil), (Flowable)null, globals).cross(Compound.consFunc,
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m34230).apply(
                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133389).apply(
                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z122407).cross(Compound.consFunc,Compound.nil), (Flowable)null, globals).cross(Compound.consFunc,
                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33390).apply(
                        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133195).cross(Compound.consFunc,Compound.nil), (Flowable)null, globals).cross(Compound.consFunc,
                        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133101).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m5032).cross(Compound.consFunc,Compound.nil), (Flowable)null, globals).cross(Compound.consFunc,Compound.nil)),
                        (Flowable)null, globals).cross(Compound.consFunc,Compound.nil)),
                    (Flowable)null, globals).cross(Compound.consFunc,Compound.nil),
                (Flowable)null, globals).cross(Compound.consFunc,Compound.nil))),
            (Flowable)null, globals).cross(Compound.consFunc,Compound.nil)),
        (Flowable)null, globals); break;}
// Case 56 differs from case 55 in two places. z133099 gets m33080 applied to the constant z126659
// rather than the bound m33088 value. The third m34230 item passes the z133195 value's m33100
// result to z133389 directly, with no m33390 wrapper and no m5032 entry.
case 56: { _retval_= env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33098).apply(
        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133099).apply(
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z126659).cross(Compound.consFunc,Compound.nil), (Flowable)null, globals).cross(Compound.consFunc,
            ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m26856).cross(Compound.consFunc,Compound.nil)),
            (Flowable)null, globals).cross(Compound.consFunc,
        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133101).apply(
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m34230).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093).cross(Compound.consFunc,Compound.nil), (Flowable)null, globals).cross(Compound.consFunc,Compound.nil), (Flowable)null, globals).cross(Compound.consFunc,
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m34230).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094).cross(Compound.consFunc,Compound.nil), (Flowable)null, globals).cross(Compound.consFunc,Compound.nil), (Flowable)null, globals).cross(Compound.consFunc,
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m34230).apply(
                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133389).apply(
                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z122407).cross(Compound.consFunc,Compound.nil), (Flowable)null, globals).cross(Compound.consFunc,
                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133195).cross(Compound.consFunc,Compound.nil), (Flowable)null, globals).cross(Compound.consFunc,Compound.nil)),
                    (Flowable)null, globals).cross(Compound.consFunc,Compound.nil),
                (Flowable)null, globals).cross(Compound.consFunc,Compound.nil))),
            (Flowable)null, globals).cross(Compound.consFunc,Compound.nil)),
        (Flowable)null, globals); break;}}
// This is null only for a label other than 55 or 56.
return _retval_;}
}}
