/*
 * Matches s-expression call forms against a pattern, binding matched pieces into a Frame and
 * filtering each candidate frame through predicate checks, with all results carried as Flowable
 * streams. Match methods test a form's functor with WfeHelper.wfeFunctorCheckExpression and then
 * walk its argument list one element at a time. Each element is bound by a Bind method, tested by
 * the matching Filter method, and the rest of the list is continued through flatmap with a
 * GenericInternalFunction. KStream.theEmptyStream means "no match" throughout, so a failure at any
 * step drops that candidate frame.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
using MapSymbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq;

namespace Zenletia.JLCA.Maps
{
    public partial class java_io_PrintWriter_write:ClosureAtom
    {
        /// <summary>
        /// Returns the extended frame itself as the match result, so one successful binding yields
        /// a single candidate that FilterByTargetWithArgument and its siblings can test and pass
        /// on. The body is identical to BindValueInList.
        /// </summary>
        public Flowable BindValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(MapSymbols.xxxx.z127115, (Flowable)exp)); return cframe;
        }
        /// <summary>
        /// Runs CheckTargetWithArgument in the environment extended with the candidate frame. It
        /// keeps the frame, drops it, or fans out, depending on what the check yields.
        /// </summary>
        public Flowable FilterByTargetWithArgument(Flowable matchresult, Environment env, Globals globals) {
            // An empty input means an earlier step already failed, so the check is skipped and the
            // failure is propagated.
            if(((Flowable)(object)matchresult==(KStream)KStream.theEmptyStream)){return KStream.theEmptyStream;} Flowable cresult=null;
            cresult = CheckTargetWithArgument(env.adjoin((Frame)(Object)matchresult), globals);
            // If the check yields nothing, the match fails. A single result other than
            // Globals.FALSE keeps the original frame unchanged, while FALSE drops it. Multiple
            // results are flatmapped through continuation 17 together with the frame, so one
            // candidate can become several.
            if(cresult==KStream.theEmptyStream)cresult=(KStream)KStream.theEmptyStream;
                else if(cresult.isSingletonStream())
                    if(cresult!=Globals.FALSE){cresult = matchresult;}
                    else{cresult=(KStream)KStream.theEmptyStream;}
                else cresult = cresult.flatmap(new GenericInternalFunction(this, 17, matchresult));
            return cresult;
        }
        /// <summary>
        /// Applies the function bound to z126803 to a two-element argument list. The first element
        /// is the value bound to z127109, and the second is the result of applying z126927 to the
        /// one-element list (m880). The body is identical to CheckTargetInList.
        /// </summary>
        public Flowable CheckTargetWithArgument(Environment env, Globals globals) {
            return env.lookupVariable(MapSymbols.xxxx.z126803)
                .apply(env.lookupVariable(MapSymbols.xxxx.z127109)
                    .cross((InternalFunction)Compound.consFunc, env.lookupVariable(MapSymbols.xxxx.z126927)
                        .apply(((Sexp)MapSymbols.xxxxx.m880)
                            .cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals)
                            .cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
        }
        /// <summary>
        /// Binds the element to z127109, the same variable BindTargetInList uses.
        /// </summary>
        public Flowable BindTarget(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(MapSymbols.xxxx.z127109, (Flowable)exp)); return cframe;
        }
        /// <summary>
        /// Succeeds only when the form's functor passes the check against m26748. The functor is
        /// then dropped and only the argument list (cdr) is matched.
        /// </summary>
        public Flowable MatchWriteCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MapSymbols.xxxx.m26748))!=null){return MatchWriteCallArguments(((Compound)(Object)exp).cdr, cframe, env, globals);} return KStream.theEmptyStream;
        }
        /// <summary>
        /// The first argument must itself match an invocation form via MatchInvocation. Each frame
        /// that produces is handed, with the remaining arguments, to continuation 16. An empty
        /// argument list is no match.
        /// </summary>
        public Flowable MatchWriteCallArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp!=Compound.nil){
              return MatchInvocation(exp.car, cframe, env, globals)
                    .flatmap(new GenericInternalFunction(this, 16, exp.cdr, env, globals));}
       return KStream.theEmptyStream;}
        /// <summary>
        /// Binds the head to z127109, filters it through CheckTargetInList, and continues each
        /// surviving frame over the tail via continuation 15.
        /// </summary>
        public Flowable MatchTargetArgumentList(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp!=Compound.nil){
              return FilterByTargetInList(BindTargetInList(exp.car, cframe, env, globals), env, globals)
                    .flatmap(new GenericInternalFunction(this, 15, exp.cdr, env, globals));}
       return KStream.theEmptyStream;}
        /// <summary>
        /// Same scheme as MatchTargetArgumentList, but the head is bound to z127115 and filtered by
        /// CheckValue, with continuation 14 for the tail.
        /// </summary>
        public Flowable MatchValueArgumentList(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp!=Compound.nil){
              return FilterByValue(BindValueInList(exp.car, cframe, env, globals), env, globals)
                    .flatmap(new GenericInternalFunction(this, 14, exp.cdr, env, globals));}
       return KStream.theEmptyStream;}
        /// <summary>
        /// Requires a list of exactly one element. Both nil and a list of two or more elements give
        /// the empty stream.
        /// </summary>
        public Flowable MatchSingleElementArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp!=Compound.nil&&exp.cdr==Compound.nil)return FilterByElement(BindElement(exp.car, cframe, env, globals), env, globals); return KStream.theEmptyStream;}
        /// <summary>
        /// Same keep, drop or fan-out logic as FilterByTargetWithArgument, using CheckElement and
        /// continuation 13.
        /// </summary>
        public Flowable FilterByElement(Flowable matchresult, Environment env, Globals globals) {
            if(((Flowable)(object)matchresult==(KStream)KStream.theEmptyStream)){return KStream.theEmptyStream;} Flowable cresult=null;
            cresult = CheckElement(env.adjoin((Frame)(Object)matchresult), globals);
            if(cresult==KStream.theEmptyStream)cresult=(KStream)KStream.theEmptyStream;
                else if(cresult.isSingletonStream())
                    if(cresult!=Globals.FALSE){cresult = matchresult;}
                    else{cresult=(KStream)KStream.theEmptyStream;}
                else cresult = cresult.flatmap(new GenericInternalFunction(this, 13, matchresult));
            return cresult;
        }
        /// <summary>
        /// Applies the z126803 function to the list (value of z127193, result of calling m26842
        /// with no arguments).
        /// </summary>
        public Flowable CheckElement(Environment env, Globals globals) {
            return env.lookupVariable(MapSymbols.xxxx.z126803)
                .apply(env.lookupVariable(MapSymbols.xxxx.z127193)
                    .cross((InternalFunction)Compound.consFunc, env.lookupVariable(MapSymbols.xxxx.m26842)
                        .apply((Compound)Compound.nil, (Flowable)null, globals)
                            .cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
        }
        public Flowable BindElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(MapSymbols.xxxx.z127193, (Flowable)exp)); return cframe;
        }
        /// <summary>
        /// Same keep, drop or fan-out logic, using CheckValue and continuation 12.
        /// </summary>
        public Flowable FilterByValue(Flowable matchresult, Environment env, Globals globals) {
            if(((Flowable)(object)matchresult==(KStream)KStream.theEmptyStream)){return KStream.theEmptyStream;} Flowable cresult=null;
            cresult = CheckValue(env.adjoin((Frame)(Object)matchresult), globals);
            if(cresult==KStream.theEmptyStream)cresult=(KStream)KStream.theEmptyStream;
                else if(cresult.isSingletonStream())
                    if(cresult!=Globals.FALSE){cresult = matchresult;}
                    else{cresult=(KStream)KStream.theEmptyStream;}
                else cresult = cresult.flatmap(new GenericInternalFunction(this, 12, matchresult));
            return cresult;
        }
        /// <summary>
        /// Like CheckElement, but the first argument is the value bound to z127115 instead of
        /// z127193.
        /// </summary>
        public Flowable CheckValue(Environment env, Globals globals) {
            return env.lookupVariable(MapSymbols.xxxx.z126803)
                .apply(env.lookupVariable(MapSymbols.xxxx.z127115)
                    .cross((InternalFunction)Compound.consFunc, env.lookupVariable(MapSymbols.xxxx.m26842)
                        .apply((Compound)Compound.nil, (Flowable)null, globals)
                            .cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
        }
        /// <summary>
        /// Binds to z127115, the same variable BindValue uses, so CheckValue can read it back after
        /// the frame is adjoined.
        /// </summary>
        public Flowable BindValueInList(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(MapSymbols.xxxx.z127115, (Flowable)exp)); return cframe;
        }
        /// <summary>
        /// Same keep, drop or fan-out logic, using CheckTargetInList and continuation 11.
        /// </summary>
        public Flowable FilterByTargetInList(Flowable matchresult, Environment env, Globals globals) {
            if(((Flowable)(object)matchresult==(KStream)KStream.theEmptyStream)){return KStream.theEmptyStream;} Flowable cresult=null;
            cresult = CheckTargetInList(env.adjoin((Frame)(Object)matchresult), globals);
            if(cresult==KStream.theEmptyStream)cresult=(KStream)KStream.theEmptyStream;
                else if(cresult.isSingletonStream())
                    if(cresult!=Globals.FALSE){cresult = matchresult;}
                    else{cresult=(KStream)KStream.theEmptyStream;}
                else cresult = cresult.flatmap(new GenericInternalFunction(this, 11, matchresult));
            return cresult;
        }
        /// <summary>
        /// Builds the same call as CheckTargetWithArgument, including re-evaluating z126927 on
        /// (m880) for every candidate frame.
        /// </summary>
        public Flowable CheckTargetInList(Environment env, Globals globals) {
            return env.lookupVariable(MapSymbols.xxxx.z126803)
                .apply(env.lookupVariable(MapSymbols.xxxx.z127109)
                    .cross((InternalFunction)Compound.consFunc, env.lookupVariable(MapSymbols.xxxx.z126927)
                        .apply(((Sexp)MapSymbols.xxxxx.m880)
                            .cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals)
                            .cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
        }
        /// <summary>
        /// Binds to z127109, which CheckTargetInList reads back from the adjoined environment.
        /// </summary>
        public Flowable BindTargetInList(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(MapSymbols.xxxx.z127109, (Flowable)exp)); return cframe;
        }
        /// <summary>
        /// Succeeds only when the functor passes the check against z126745. The argument list is
        /// then handed to BindInvocationParts.
        /// </summary>
        public Flowable MatchInvocation(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MapSymbols.xxxx.z126745))!=null){return BindInvocationParts(((Compound)(Object)exp).cdr, cframe, env, globals);} return KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts exactly two arguments, binding the first to z126741 and the second to m26742,
        /// and returns the extended frame as the single candidate. Any other length, for example
        /// three arguments, yields the empty stream.
        /// </summary>
        public Flowable BindInvocationParts(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp.Length()==2){
              cframe = cframe.addBinding(new Binding(MapSymbols.xxxx.z126741, (Flowable)exp.car));
              exp = exp.cdr;
              cframe = cframe.addBinding(new Binding(MapSymbols.xxxx.m26742, (Flowable)exp.car));
              exp = exp.cdr;
              return cframe;}
       return KStream.theEmptyStream;}
        /// <summary>
        /// Succeeds only when the functor passes the check against m26752. The arguments are then
        /// matched by MatchNestedCallArguments.
        /// </summary>
        public Flowable MatchNestedCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MapSymbols.xxxx.m26752))!=null){return MatchNestedCallArguments(((Compound)(Object)exp).cdr, cframe, env, globals);} return KStream.theEmptyStream;
        }
        /// <summary>
        /// Passes the head through m27202 and then m27204 with the current frame. Each resulting
        /// frame continues over the tail via continuation 10. An empty list is no match.
        /// </summary>
        public Flowable MatchNestedCallArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp!=Compound.nil){
              return m27204(m27202(exp.car, cframe, env, globals), env, globals)
                    .flatmap(new GenericInternalFunction(this, 10, exp.cdr, env, globals));}
       return KStream.theEmptyStream;}
        /// <summary>
        /// Passes the head through z127207 and then z127209. Each result continues over the tail
        /// via continuation 9.
        /// </summary>
        public Flowable MatchSecondArgumentList(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp!=Compound.nil){
              return z127209(z127207(exp.car, cframe, env, globals), env, globals)
                    .flatmap(new GenericInternalFunction(this, 9, exp.cdr, env, globals));}
       return KStream.theEmptyStream;}
        /// <summary>
        /// Requires exactly one remaining element, which is passed through z127211 and then
        /// z127213. Nil or a longer list gives the empty stream.
        /// </summary>
        public Flowable MatchLastArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp!=Compound.nil&&exp.cdr==Compound.nil)return z127213(z127211(exp.car, cframe, env, globals), env, globals); return KStream.theEmptyStream;}
    }
}
