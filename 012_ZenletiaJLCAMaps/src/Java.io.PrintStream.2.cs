/*
 * The java_io_PrintStream_print class matches s-expression patterns: each step returns a Flowable
 * that is either a Frame of bindings on success or KStream.theEmptyStream on failure. Functor
 * checkers use WfeHelper.wfeFunctorCheckExpression to confirm the head symbol and pass the
 * argument list to arity checkers, which add bindings to cframe. Guard steps evaluate a call to
 * the function bound to xxxx.m20966 in env adjoined with the new frame, and keep the frame unless
 * the answer is Globals.FALSE. List matchers match the head element and continue by flatmapping a
 * GenericInternalFunction that carries a numeric selector and captured state back through this
 * object's DelayedCallInterface. Two parallel families exist: one guard draws on xxxx.m23746
 * (selectors 4 and 3), the other on xxxx.m25750 (selectors 2, 1 and 0).
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps {
public partial class java_io_PrintStream_print : ClosureAtom {
    /// <summary>
    /// Applies the function bound to xxxx.m20966 to a two-element argument list. The first element
    /// is the current value of xxxx.z120529. The second is the result of calling the function bound
    /// to xxxx.m23746 with nil, meaning no arguments. The two crosses with consFunc build the list
    /// right to left onto nil. Whatever stream the call yields is returned unchanged, so the caller
    /// decides how to read it. The body is identical to z126419.
    /// </summary>
    public Flowable z126425 (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        return (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20966)).apply ((env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529)).cross (
          (InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m23746)).apply (
          Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,
          null, globals).cross ((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
    }
    /// <summary>
    /// Binds xxxx.z120529 to the whole expression without inspecting its shape. There is no failure
    /// branch: the extended frame is the single match result.
    /// </summary>
    public Flowable m26426 (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
      global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529, 
                                        exp));
        return cframe;
    }
    /// <summary>
    /// Matches only a compound whose functor is xxxx.z120477. The checker returns the compound on
    /// success or null otherwise, and the cdr, which is the argument list, goes to the list matcher
    /// z126423. Any other expression yields the empty stream, which callers treat as no match.
    /// </summary>
    public Flowable m26424 (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
      global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, 
                                                        pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120477)) != null)
            return z126423 (((Compound)exp).cdr, 
                            cframe, env, globals);
        else
            return KStream.theEmptyStream;
    }
    /// <summary>
    /// Walks the argument list one element at a time. The head is matched by m26418 against the
    /// caller's frame. Each frame that produces is then flatmapped into a GenericInternalFunction
    /// with selector 4, which captures the remaining list, env and globals so matching can resume
    /// on the tail. The empty list returns the empty stream here, so an argument list with no
    /// elements does not match at this step.
    /// </summary>
    public Flowable z126423 (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            return m26418 (exp.car, 
                           cframe, env, globals).flatmap ((InternalFunction)new GenericInternalFunction ((DelayedCallInterface)this, 
                             4, new object[] {exp.cdr, env, globals}));
        else
            return KStream.theEmptyStream;
    }
    /// <summary>
    /// Requires exactly one argument. For (x), m26420 binds x and the resulting frame is checked by
    /// the guard m26422. Both nil and (x y) fail this test and return the empty stream.
    /// </summary>
    public Flowable m26416 (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
      global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&
          exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            return m26422 
             (m26420 (exp.car, 
                      cframe, env, globals), env, globals);
        else
            return KStream.theEmptyStream;
    }
    /// <summary>
    /// Filters a match result through the guard z126419, returning the frame when the guard holds.
    /// </summary>
    public Flowable m26422 (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // A match that already failed stops here, so the guard function is never called for it.
        if (matchresult == KStream.theEmptyStream)
            return KStream.theEmptyStream;
        Flowable globalCallResult = null;
        // The guard runs in env adjoined with the matched frame, so the lookup of xxxx.z120529
        // inside z126419 sees the value just bound. The cast assumes any non-empty match result is
        // a Frame.
        globalCallResult = 
          z126419 (env.adjoin ((Frame)matchresult), globals);
        // There are three outcomes. An empty guard result rejects the match. A single result
        // rejects only when it is the Globals.FALSE object itself, compared by reference. Any
        // other single result keeps the original frame rather than the guard's value. A result
        // with several values is flatmapped into a GenericInternalFunction with selector 3 that
        // carries matchresult.
        if (globalCallResult == KStream.theEmptyStream)
            globalCallResult = KStream.theEmptyStream;
        else if (globalCallResult.isSingletonStream ())
            if (globalCallResult != Globals.FALSE)
                globalCallResult = matchresult;
            else
                globalCallResult = KStream.theEmptyStream;
        else
            globalCallResult = globalCallResult.flatmap 
            (
            (InternalFunction)new GenericInternalFunction
                ((DelayedCallInterface)this, 
                 3, new object [] {matchresult})
            );
        return globalCallResult;
    }
    /// <summary>
    /// This is the guard body used by m26422. It applies xxxx.m20966 to the bound xxxx.z120529
    /// value and the zero-argument result of xxxx.m23746, exactly as z126425 does.
    /// </summary>
    public Flowable z126419 (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        return (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20966)).apply ((env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529)).cross (
          (InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m23746)).apply (
          Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,
          null, globals).cross ((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
    }
    /// <summary>
    /// Binds the lone argument from m26416 to xxxx.z120529, which is where z126419 later reads it.
    /// Its shape is not checked.
    /// </summary>
    public Flowable m26420 (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
      global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529, 
                                        exp));
        return cframe;
    }
    /// <summary>
    /// Matches one list element for z126423. The element must be a compound with functor
    /// xxxx.m20474, and its arguments go to the pair binder z126417. Otherwise the empty stream
    /// rejects just this element.
    /// </summary>
    public Flowable m26418 (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
      global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, 
                                                        pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20474)) != null)
            return z126417 (((Compound)exp).cdr, 
                            cframe, env, globals);
        else
            return KStream.theEmptyStream;
    }
    /// <summary>
    /// Binds a two-argument pattern in order. For arguments (a b), Length is 2, so xxxx.m20470 is
    /// bound to a and then xxxx.z120471 to b. Arguments (a) or (a b c) return the empty stream and
    /// add no bindings.
    /// </summary>
    public Flowable z126417 (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if (exp.Length () == 2) {
            // Each addBinding result is reassigned to cframe, so the second binding builds on the
            // frame that already holds the first.
            cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20470, exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120471, exp.car));
            exp = exp.cdr;
            // Returning the frame itself is the success signal, since a Frame is usable as a
            // Flowable match result.
            return cframe;
        }
        else
            return KStream.theEmptyStream;
    }
    /// <summary>
    /// Matches only a compound whose functor is xxxx.z120497. Its argument list goes to m26414 and
    /// anything else gives the empty stream.
    /// </summary>
    public Flowable z126415 (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
      global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, 
                                                        pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120497)) != null)
            return m26414 (((Compound)exp).cdr, 
                           cframe, env, globals);
        else
            return KStream.theEmptyStream;
    }
    /// <summary>
    /// Accepts exactly one argument, as m26416 does. z126411 binds it and the guard z126413 then
    /// checks it. An empty list or a list of two or more arguments fails.
    /// </summary>
    public Flowable m26414 (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&
          exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            return z126413 
             (z126411 (exp.car, 
                       cframe, env, globals), env, globals);
        else
            return KStream.theEmptyStream;
    }
    /// <summary>
    /// Uses the same guard logic as m26422 with two differences: it evaluates m26410 instead, and
    /// it continues with selector 2 when the guard yields several values. FALSE compared by
    /// reference rejects, and any other single value keeps matchresult.
    /// </summary>
    public Flowable z126413 (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if (matchresult == KStream.theEmptyStream)
            return KStream.theEmptyStream;
        Flowable globalCallResult = null;
        // Adjoining the frame makes the newly bound xxxx.z120529 visible to m26410's lookup.
        globalCallResult = 
          m26410 (env.adjoin ((Frame)matchresult), globals);
        if (globalCallResult == KStream.theEmptyStream)
            globalCallResult = KStream.theEmptyStream;
        else if (globalCallResult.isSingletonStream ())
            if (globalCallResult != Globals.FALSE)
                globalCallResult = matchresult;
            else
                globalCallResult = KStream.theEmptyStream;
        else
            globalCallResult = globalCallResult.flatmap 
            (
            (InternalFunction)new GenericInternalFunction
                ((DelayedCallInterface)this, 
                 2, new object [] {matchresult})
            );
        return globalCallResult;
    }
    /// <summary>
    /// Applies xxxx.m20966 to the bound xxxx.z120529 value and to the result of calling xxxx.m25750
    /// with no arguments. This differs from z126419 only in that second function.
    /// </summary>
    public Flowable m26410 (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        return (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20966)).apply ((env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529)).cross (
          (InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m25750)).apply (
          Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,
          null, globals).cross ((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
    }
    /// <summary>
    /// Binds the single argument from m26414 to xxxx.z120529 for the guard m26410 to read.
    /// </summary>
    public Flowable z126411 (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
      global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529, 
                                        exp));
        return cframe;
    }
    /// <summary>
    /// Matches only a compound whose functor is xxxx.z120477, like m26424. Its arguments go to the
    /// list matcher m26408, which continues with selector 1 instead of 4.
    /// </summary>
    public Flowable z126409 (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
      global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, 
                                                        pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120477)) != null)
            return m26408 (((Compound)exp).cdr, 
                           cframe, env, globals);
        else
            return KStream.theEmptyStream;
    }
    /// <summary>
    /// Matches the list head through z126403 and flatmaps each resulting frame into selector 1,
    /// carrying the tail, env and globals. An empty list gives the empty stream.
    /// </summary>
    public Flowable m26408 (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            return z126403 (exp.car, 
                            cframe, env, globals).flatmap ((InternalFunction)new GenericInternalFunction ((DelayedCallInterface)this, 
                             1, new object[] {exp.cdr, env, globals}));
        else
            return KStream.theEmptyStream;
    }
    /// <summary>
    /// Requires exactly one argument. z126405 binds it and the guard z126407 then checks it.
    /// </summary>
    public Flowable z126401 (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
      global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&
          exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            return z126407 
             (z126405 (exp.car, 
                       cframe, env, globals), env, globals);
        else
            return KStream.theEmptyStream;
    }
    /// <summary>
    /// Uses the same guard logic again, here with m26404 and selector 0. An empty match result
    /// returns immediately, and a single non-FALSE guard value keeps the frame.
    /// </summary>
    public Flowable z126407 (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if (matchresult == KStream.theEmptyStream)
            return KStream.theEmptyStream;
        Flowable globalCallResult = null;
        // The guard sees the new binding only because env is adjoined with matchresult before
        // m26404 runs.
        globalCallResult = 
          m26404 (env.adjoin ((Frame)matchresult), globals);
        if (globalCallResult == KStream.theEmptyStream)
            globalCallResult = KStream.theEmptyStream;
        else if (globalCallResult.isSingletonStream ())
            if (globalCallResult != Globals.FALSE)
                globalCallResult = matchresult;
            else
                globalCallResult = KStream.theEmptyStream;
        else
            globalCallResult = globalCallResult.flatmap 
            (
            (InternalFunction)new GenericInternalFunction
                ((DelayedCallInterface)this, 
                 0, new object [] {matchresult})
            );
        return globalCallResult;
    }
    /// <summary>
    /// Applies xxxx.m20966 to the bound xxxx.z120529 value and the zero-argument result of
    /// xxxx.m25750. The body is identical to m26410.
    /// </summary>
    public Flowable m26404 (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        return (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20966)).apply ((env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529)).cross (
          (InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m25750)).apply (
          Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,
          null, globals).cross ((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
    }
    /// <summary>
    /// Binds the single argument from z126401 to xxxx.z120529. Its shape is not checked.
    /// </summary>
    public Flowable z126405 (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
      global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529, 
                                        exp));
        return cframe;
    }
    /// <summary>
    /// Matches one list element for m26408. The element must be a compound with functor
    /// xxxx.m20474, and its arguments go to the pair binder m26402.
    /// </summary>
    public Flowable z126403 (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
      global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, 
                                                        pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20474)) != null)
            return m26402 (((Compound)exp).cdr, 
                           cframe, env, globals);
        else
            return KStream.theEmptyStream;
    }
    /// <summary>
    /// Behaves as z126417 does. Exactly two arguments bind xxxx.m20470 and then xxxx.z120471 in
    /// order, and any other count returns the empty stream.
    /// </summary>
    public Flowable m26402 (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if (exp.Length () == 2) {
            cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20470, exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120471, exp.car));
            exp = exp.cdr;
            return cframe;
        }
        else
            return KStream.theEmptyStream;
    }
}}
