/*
 * Pattern matching and guard code for a rewrite map, written against the Kablok runtime, where a
 * match result is either KStream.theEmptyStream for failure or a Frame of variable bindings.
 * Matchers such as z136691 and m36688 check an expression's functor, then walk its argument list,
 * binding pattern variables into the frame with addBinding and passing frames through guards.
 * Guards like m36710 adjoin the frame to the environment and evaluate a test built from looked-up
 * variables and literals. A guard keeps the frame unless the test is empty or FALSE. Multi-valued
 * results go on through GenericInternalFunction objects built with this instance, an index and
 * captured values.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.JLCA.Maps;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx;
using MapLiterals = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps {
public partial class com_ms_directX_DirectDrawPalette_setEntries : ClosureAtom {
    /// <summary>
    /// Guard for a match result: it returns the same frame when the test from z136707 yields a
    /// single value other than Globals.FALSE, and the empty stream when the test yields nothing or
    /// FALSE.
    /// </summary>
    public Flowable m36710(Flowable matchresult, Environment env, Globals globals) {
        // A failed match propagates at once, so the test is never evaluated without bindings.
        if ((object)matchresult == (object)KStream.theEmptyStream) return KStream.theEmptyStream;
        else {
            Flowable funcretval = null;
            // Adjoining the frame makes the pattern's bound variables visible to the test, so this
            // must happen before evaluation.
            funcretval = z136707(env.adjoin((Frame)(object)matchresult), globals);
            // Three outcomes: an empty result fails; a single value acts as a boolean, where only
            // Globals.FALSE rejects; a stream of several values is flat-mapped through index 33
            // with the frame captured.
            if ((object)funcretval == (object)KStream.theEmptyStream) funcretval = KStream.theEmptyStream;
            else if (funcretval.isSingletonStream()) if ((object)funcretval != (object)Globals.FALSE) funcretval = matchresult;
            else funcretval = KStream.theEmptyStream;
            else funcretval = funcretval.flatmap(new GenericInternalFunction(this,33,new object[]{matchresult}));
            return funcretval;
        }
    }
    /// <summary>
    /// Test expression: applies the function bound to z135583 to a two-element list. The first
    /// element is the value of m33196. The second is z135589 applied to a list of m35620's result
    /// on literal z135621, followed by literal m392. Lists are built with cross over
    /// Compound.consFunc and end in Compound.nil.
    /// </summary>
    public Flowable z136707(Environment env, Globals globals) => env.lookupVariable(xxxx.z135583).apply(env.lookupVariable(xxxx.m33196).cross(Compound.consFunc,env.lookupVariable(xxxx.z135589).apply(env.lookupVariable(xxxx.m35620).apply(((Sexp)MapLiterals.z135621).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)MapLiterals.m392).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
    /// <summary>
    /// Binds the whole matched expression to m33196 and returns the extended frame as the match
    /// result; this step never fails.
    /// </summary>
    public Flowable m36708(Sexp exp,Frame cframe,Environment env,Globals globals) {
        cframe = cframe.addBinding(new Binding(xxxx.m33196,(Flowable)exp));
        return cframe;
    }
    /// <summary>
    /// Same guard shape as m36710, testing with z136703 and handing multi-valued results to index
    /// 32.
    /// </summary>
    public Flowable m36706(Flowable matchresult, Environment env, Globals globals) {
        if ((object)matchresult == (object)KStream.theEmptyStream) return KStream.theEmptyStream;
        else {
            Flowable funcretval = null;
            funcretval = z136703(env.adjoin((Frame)(object)matchresult), globals);
            if ((object)funcretval == (object)KStream.theEmptyStream) funcretval = KStream.theEmptyStream;
            else if (funcretval.isSingletonStream()) if ((object)funcretval != (object)Globals.FALSE) funcretval = matchresult;
            else funcretval = KStream.theEmptyStream;
            else funcretval = funcretval.flatmap(new GenericInternalFunction(this,32,new object[]{matchresult}));
            return funcretval;
        }
    }
    /// <summary>
    /// Applies z135583 to the value of z133195 and the result of calling m35584 with an empty
    /// argument list.
    /// </summary>
    public Flowable z136703(Environment env, Globals globals) => env.lookupVariable(xxxx.z135583).apply(env.lookupVariable(xxxx.z133195).cross(Compound.consFunc,env.lookupVariable(xxxx.m35584).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
    /// <summary>
    /// Binds the matched expression to z133195; always succeeds.
    /// </summary>
    public Flowable m36704(Sexp exp,Frame cframe,Environment env,Globals globals) {
        cframe = cframe.addBinding(new Binding(xxxx.z133195,(Flowable)exp));
        return cframe;
    }
    /// <summary>
    /// Same guard shape, testing with m36698 and using index 31 for multi-valued results.
    /// </summary>
    public Flowable z136701(Flowable matchresult, Environment env, Globals globals) {
        if ((object)matchresult == (object)KStream.theEmptyStream) return KStream.theEmptyStream;
        else {
            Flowable funcretval = null;
            funcretval = m36698(env.adjoin((Frame)(object)matchresult), globals);
            if ((object)funcretval == (object)KStream.theEmptyStream) funcretval = KStream.theEmptyStream;
            else if (funcretval.isSingletonStream()) if ((object)funcretval != (object)Globals.FALSE) funcretval = matchresult;
            else funcretval = KStream.theEmptyStream;
            else funcretval = funcretval.flatmap(new GenericInternalFunction(this,31,new object[]{matchresult}));
            return funcretval;
        }
    }
    /// <summary>
    /// Applies z135583 to the value of m33094 and the result of m35584 called with no arguments.
    /// </summary>
    public Flowable m36698(Environment env, Globals globals) => env.lookupVariable(xxxx.z135583).apply(env.lookupVariable(xxxx.m33094).cross(Compound.consFunc,env.lookupVariable(xxxx.m35584).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
    public Flowable z136699(Sexp exp,Frame cframe,Environment env,Globals globals) {
        cframe = cframe.addBinding(new Binding(xxxx.m33094,(Flowable)exp));
        return cframe;
    }
    /// <summary>
    /// Same guard shape, testing with z136693 and using index 30 for multi-valued results.
    /// </summary>
    public Flowable m36696(Flowable matchresult, Environment env, Globals globals) {
        if ((object)matchresult == (object)KStream.theEmptyStream) return KStream.theEmptyStream;
        else {
            Flowable funcretval = null;
            funcretval = z136693(env.adjoin((Frame)(object)matchresult), globals);
            if ((object)funcretval == (object)KStream.theEmptyStream) funcretval = KStream.theEmptyStream;
            else if (funcretval.isSingletonStream()) if ((object)funcretval != (object)Globals.FALSE) funcretval = matchresult;
            else funcretval = KStream.theEmptyStream;
            else funcretval = funcretval.flatmap(new GenericInternalFunction(this,30,new object[]{matchresult}));
            return funcretval;
        }
    }
    /// <summary>
    /// Applies z135583 to the value of z133093 and the no-argument result of m35584.
    /// </summary>
    public Flowable z136693(Environment env, Globals globals) => env.lookupVariable(xxxx.z135583).apply(env.lookupVariable(xxxx.z133093).cross(Compound.consFunc,env.lookupVariable(xxxx.m35584).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
    public Flowable m36694(Sexp exp,Frame cframe,Environment env,Globals globals) {
        cframe = cframe.addBinding(new Binding(xxxx.z133093,(Flowable)exp));
        return cframe;
    }
    /// <summary>
    /// Matcher for a term whose functor is m33092. wfeFunctorCheckExpression returns null on a
    /// mismatch, which becomes the empty stream; on success only the argument list (cdr) is matched
    /// further.
    /// </summary>
    public Flowable z136691(Sexp exp,Frame cframe,Environment env,Globals globals) {
        if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)xxxx.m33092)) != null) return m36690(((Compound)exp).cdr,cframe,env,globals);
        else return KStream.theEmptyStream;
    }
    /// <summary>
    /// Requires exactly two arguments. For example, (f a b) binds a to m33088 and b to z133089,
    /// while one or three arguments fail with the empty stream.
    /// </summary>
    public Flowable m36690(Compound exp,Frame cframe,Environment env,Globals globals) {
        if (exp.Length() == 2) {
            cframe = cframe.addBinding(new Binding(xxxx.m33088,(Flowable)exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(xxxx.z133089,(Flowable)exp.car));
            exp = exp.cdr;
            return cframe;
        }
        else return KStream.theEmptyStream;
    }
    /// <summary>
    /// Matcher for functor m33104; its arguments are matched element by element, starting in
    /// z136687.
    /// </summary>
    public Flowable m36688(Sexp exp,Frame cframe,Environment env,Globals globals) {
        if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)xxxx.m33104)) != null) return z136687(((Compound)exp).cdr,cframe,env,globals);
        else return KStream.theEmptyStream;
    }
    /// <summary>
    /// Matches the first element with m36670 and filters the frame through m36672. Each surviving
    /// frame then continues at index 29 with the remaining elements. An empty list fails, so at
    /// least one argument is needed here.
    /// </summary>
    public Flowable z136687(Compound exp,Frame cframe,Environment env,Globals globals) {
        if ((object)exp != (object)Compound.nil) {
            Flowable matchresult = null;
            matchresult = m36672(m36670(exp.car,cframe,env,globals),env,globals);
            return matchresult.flatmap(new GenericInternalFunction(this,29,new object[]{exp.cdr,env,globals}));
        }
        else return KStream.theEmptyStream;
    }
    /// <summary>
    /// Same step for a later list position, matching with z136675 and guarding with z136677 before
    /// continuing at index 28.
    /// </summary>
    public Flowable m36668(Compound exp,Frame cframe,Environment env,Globals globals) {
        if ((object)exp != (object)Compound.nil) {
            Flowable matchresult = null;
            matchresult = z136677(z136675(exp.car,cframe,env,globals),env,globals);
            return matchresult.flatmap(new GenericInternalFunction(this,28,new object[]{exp.cdr,env,globals}));
        }
        else return KStream.theEmptyStream;
    }
    /// <summary>
    /// Same step using m36680 and m36682, continuing at index 27.
    /// </summary>
    public Flowable z136673(Compound exp,Frame cframe,Environment env,Globals globals) {
        if ((object)exp != (object)Compound.nil) {
            Flowable matchresult = null;
            matchresult = m36682(m36680(exp.car,cframe,env,globals),env,globals);
            return matchresult.flatmap(new GenericInternalFunction(this,27,new object[]{exp.cdr,env,globals}));
        }
        else return KStream.theEmptyStream;
    }
    /// <summary>
    /// Final position: succeeds only when exactly one element remains, which is matched by m36684
    /// and guarded by m36686. Any extra elements make the whole match fail.
    /// </summary>
    public Flowable m36678(Compound exp,Frame cframe,Environment env,Globals globals) {
        if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil) return m36686(m36684(exp.car,cframe,env,globals),env,globals);
        else return KStream.theEmptyStream;
    }
    /// <summary>
    /// Guard for the last element, testing with z136683 and using index 26 when the test yields
    /// several values.
    /// </summary>
    public Flowable m36686(Flowable matchresult, Environment env, Globals globals) {
        if ((object)matchresult == (object)KStream.theEmptyStream) return KStream.theEmptyStream;
        else {
            Flowable funcretval = null;
            funcretval = z136683(env.adjoin((Frame)(object)matchresult), globals);
            if ((object)funcretval == (object)KStream.theEmptyStream) funcretval = KStream.theEmptyStream;
            else if (funcretval.isSingletonStream()) if ((object)funcretval != (object)Globals.FALSE) funcretval = matchresult;
            else funcretval = KStream.theEmptyStream;
            else funcretval = funcretval.flatmap(new GenericInternalFunction(this,26,new object[]{matchresult}));
            return funcretval;
        }
    }
}
}
