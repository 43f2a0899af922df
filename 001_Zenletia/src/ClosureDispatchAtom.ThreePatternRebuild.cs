/*
 * Rewrites the expression held in variable z144139 using up to four patterns, each tried in a
 * fixed order. In each pattern, one method chain walks a compound and returns a stream of frames
 * of variable bindings, or KStream.theEmptyStream when nothing matches. The segment searches
 * produce their later matches lazily through a GenericPromise that is interleaved into the stream.
 * m44138 filters each stream through a GenericInternalFunction and adjoins the first surviving
 * frame to the environment. It then applies m43850 to a list built from the bound variables.
 * m44214 and m44188 test variable m44160 against the second and third patterns' final-element
 * shapes and return TRUE or FALSE.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Fncfeefe_Dpnnfout_Hsbnnbs_Svmft_norrerex {
public partial class ClosureDispatchAtom : ClosureAtom
{
    /// <summary>
    /// Returns the result of the first branch whose filtered match stream is non-empty, or
    /// Globals.FALSE if no branch qualifies. Each branch uses only the head frame of its stream, so
    /// any further matches are never forced.
    /// </summary>
    public Flowable m44138(Environment env, Globals globals)
    {
        Sexp head = env.lookupVariable(Symbols.z144139).getHead();
        Flowable bucket = null;
        // Every pattern starts from an empty frame, so bindings from a failed branch never reach a
        // later one.
        Frame cframe = PairFrame.nil;
        Flowable matches = this.m44166(head, cframe, env, globals);
        object[] args = new object[2];
        args[0] = env;
        args[1] = globals;
        // The flatmap passes each candidate frame to internal function 9 along with env and
        // globals. The branch is taken only if at least one frame comes out of it.
        if ((bucket = matches.flatmap(new GenericInternalFunction(this, 9, args))) != KStream.theEmptyStream) {
            env = env.adjoin(((Frame) (bucket.getHead())));
            // Builds the list z144155 ++ [z144169 applied to (constant m44170), z144145 applied to
            // (m44142 ++ z143817)] and applies m43850 to it. Here cross with appendFunc
            // concatenates, and cross with consFunc followed by nil wraps a value as a one-element
            // list.
            return env.lookupVariable(Symbols.m43850).apply(env.lookupVariable(Symbols.z144155).cross(Compound.appendFunc, env.lookupVariable(Symbols.z144169).apply(((Sexp) TranslationConstants.m44170).cross((InternalFunction) Compound.consFunc, Compound.nil), (Flowable) null, globals).cross(((InternalFunction) Compound.consFunc), env.lookupVariable(Symbols.z144145).apply(env.lookupVariable(Symbols.m44142).cross(Compound.appendFunc, env.lookupVariable(Symbols.z143817).cross(Compound.appendFunc, Compound.nil)), (Flowable) null, globals).cross(((InternalFunction) Compound.consFunc), Compound.nil))), (Flowable) null, globals);
        } else {
            // The second pattern is tried only when the first yields nothing after filtering. This
            // pattern is a segment whose last element has functor z144175.
            Flowable segmentMatches = this.m44194(head, cframe, env, globals);
            object[] segmentArgs = new object[2];
            segmentArgs[0] = env;
            segmentArgs[1] = globals;
            if ((bucket = segmentMatches.flatmap(new GenericInternalFunction(this, 12, segmentArgs))) != KStream.theEmptyStream) {
                env = env.adjoin(((Frame) (bucket.getHead())));
                // Applies m43850 to z144155 ++ [z144175 applied to the z143817 arguments].
                return env.lookupVariable(Symbols.m43850).apply(env.lookupVariable(Symbols.z144155).cross(Compound.appendFunc, (env.lookupVariable(Symbols.z144175).apply(env.lookupVariable(Symbols.z143817).cross(Compound.appendFunc, Compound.nil), (Flowable) null, globals)).cross(((InternalFunction) Compound.consFunc), Compound.nil)), (Flowable) null, globals);
            } else {
                // The third pattern has the same shape as the second, but the last element must
                // have functor z144169, and its arguments are bound to z144199.
                Flowable nestedMatches = this.m44220(head, cframe, env, globals);
                object[] nestedArgs = new object[2];
                nestedArgs[0] = env;
                nestedArgs[1] = globals;
                if ((bucket = nestedMatches.flatmap(new GenericInternalFunction(this, 15, nestedArgs))) != KStream.theEmptyStream) {
                    env = env.adjoin(((Frame) (bucket.getHead())));
                    return env.lookupVariable(Symbols.m43850).apply(env.lookupVariable(Symbols.z144155).cross(Compound.appendFunc, (env.lookupVariable(Symbols.z144169).apply(env.lookupVariable(Symbols.z144199).cross(Compound.appendFunc, Compound.nil), (Flowable) null, globals)).cross(((InternalFunction) Compound.consFunc), Compound.nil)), (Flowable) null, globals);
                } else if ((bucket = this.z144223(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                    env = env.adjoin(((Frame) (bucket.getHead())));
                    // Applies m43850 to z144139 ++ [m44160], using m44160 as already bound in env.
                    return env.lookupVariable(Symbols.m43850).apply(env.lookupVariable(Symbols.z144139).cross(Compound.appendFunc, env.lookupVariable(Symbols.m44160).cross(((InternalFunction) Compound.consFunc), Compound.nil)), (Flowable) null, globals);
                } else return Globals.FALSE;
            }
        }
    }

    /// <summary>
    /// Returns the incoming frame unchanged, so the pattern matches whatever expression it
    /// receives.
    /// </summary>
    public Flowable z144223(Sexp expr, Frame cframe, Environment env, Globals globals)
    {
        return cframe;
    }

    public Flowable z144219(Environment env, Globals globals)
    {
        return this.m44214(env, globals);
    }

    public Flowable m44220(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        return this.m44212(exp, cframe, env, globals);
    }

    /// <summary>
    /// Returns TRUE when the head of m44160 has functor z144169, and FALSE otherwise. Both the
    /// catch-all branch and the final else give FALSE.
    /// </summary>
    public Flowable m44214(Environment env, Globals globals)
    {
        Flowable bucket = null;

        Sexp head = env.lookupVariable(Symbols.m44160).getHead();
        Frame cframe = PairFrame.nil;
        if ((bucket = this.z144217(head, cframe, env, globals)) != KStream.theEmptyStream) {
            env = env.adjoin(((Frame) (bucket.getHead())));
            return Globals.TRUE;
        } else if ((bucket = this.m44218(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
            env = env.adjoin(((Frame) (bucket.getHead())));
            return Globals.FALSE;
        } else return Globals.FALSE;
    }

    public Flowable m44218(Sexp expr, Frame cframe, Environment env, Globals globals)
    {
        return cframe;
    }

    /// <summary>
    /// If the functor is z144169, passes its argument list on for binding. Any other shape gives
    /// the empty stream.
    /// </summary>
    public Flowable z144217(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        Sexp localSexp;

        if ((localSexp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z144169)) != null) return this.m44216(((Compound) localSexp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
    }

    public Flowable m44216(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        return this.z144215(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Binds z144199 to a segment that runs from exp to the end of the list, which covers all of
    /// the functor's arguments.
    /// </summary>
    public Flowable z144215(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        return cframe.addBinding(new Binding(Symbols.z144199, new SegmentAtom(exp, Compound.nil)));
    }

    public Flowable m44212(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        // Only a SegmentAtom can match here. Its elements are then searched as a list.
        if (exp is SegmentAtom) return this.z144211(((SegmentAtom) exp).segmentValue(), cframe, env, globals); else return KStream.theEmptyStream;
    }

    public Flowable z144211(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        return this.z144197(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Finds each split of the list where the prefix binds to z144155 and the remainder is a single
    /// call with functor z144169. For example, given (a b (F x y)) with F as z144169, the first two
    /// positions fail because their cdr is not nil. At the third position, z144155 covers (a b) and
    /// z144199 is bound to (x y).
    /// </summary>
    public Flowable z144197(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        Frame previousCframe = cframe;
        Flowable localFlowable;
        // The same SegmentAtom object sits in the binding and is moved by setEnd. As a result, the
        // prefix that the binding holds always ends at the current position of exp.
        SegmentAtom segmentVar = new SegmentAtom(iseg, exp);

        cframe = cframe.addBinding(new Binding(Symbols.z144155, segmentVar));
        // Advances exp, then sets the segment end to the new exp. At each step the prefix excludes
        // exactly the element under test.
        for (; exp != Compound.nil; exp = exp.cdr, segmentVar.setEnd(exp)) if ((localFlowable = this.m44202(exp, cframe, env, globals)) != KStream.theEmptyStream) {
            Flowable stream = localFlowable;
            ClosureDispatchAtom target = this;
            int index = 13;
            object[] promiseArgs = new object[5];
            promiseArgs[0] = exp;
            promiseArgs[1] = iseg;
            promiseArgs[2] = previousCframe;
            promiseArgs[3] = env;
            promiseArgs[4] = globals;
            // Returns the first match immediately and defers the rest of the search to promise 13.
            // That promise gets the current position and the frame from before the z144155
            // binding, so a resumed search can bind z144155 afresh.
            return stream.interleave(new GenericPromise(target, index, promiseArgs));
        }
        // This point is reached only after the loop has run out with exp equal to nil. m44202 then
        // returns the empty stream.
        return this.m44202(exp, cframe, env, globals);
    }

    public Flowable m44202(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        // The remainder must be exactly one element. A longer or empty tail gives the empty
        // stream.
        if (exp != Compound.nil && exp.cdr == Compound.nil) return this.z144201(exp.car, cframe, env, globals); else return KStream.theEmptyStream;
    }

    public Flowable z144201(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        Sexp localSexp;

        if ((localSexp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z144169)) != null) return this.m44200(((Compound) localSexp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
    }

    public Flowable m44200(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        return this.m44198(exp, exp, cframe, env, globals);
    }

    public Flowable m44198(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        // Binds z144199 to every argument after the functor.
        return cframe.addBinding(new Binding(Symbols.z144199, new SegmentAtom(exp, Compound.nil)));
    }

    public Flowable z144193(Environment env, Globals globals)
    {
        return this.m44188(env, globals);
    }

    public Flowable m44194(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        return this.m44186(exp, cframe, env, globals);
    }

    /// <summary>
    /// Works the same way as m44214 but with functor z144175. It returns TRUE only when m44160's
    /// head is such a call.
    /// </summary>
    public Flowable m44188(Environment env, Globals globals)
    {
        Flowable bucket = null;

        Sexp head = env.lookupVariable(Symbols.m44160).getHead();
        Frame cframe = PairFrame.nil;
        if ((bucket = this.z144191(head, cframe, env, globals)) != KStream.theEmptyStream) {
            env = env.adjoin(((Frame) (bucket.getHead())));
            return Globals.TRUE;
        } else if ((bucket = this.m44192(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
            env = env.adjoin(((Frame) (bucket.getHead())));
            return Globals.FALSE;
        } else return Globals.FALSE;
    }

    public Flowable m44192(Sexp expr, Frame cframe, Environment env, Globals globals)
    {
        return cframe;
    }

    public Flowable z144191(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        Sexp localSexp;

        // The functor must be z144175. If it is, the argument list is bound to z143817.
        if ((localSexp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z144175)) != null) return this.m44190(((Compound) localSexp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
    }

    public Flowable m44190(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        return this.z144189(exp, exp, cframe, env, globals);
    }

    public Flowable z144189(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        return cframe.addBinding(new Binding(Symbols.z143817, new SegmentAtom(exp, Compound.nil)));
    }

    /// <summary>
    /// Works like m44212 for the second pattern. Any input that is not a SegmentAtom gives the
    /// empty stream.
    /// </summary>
    public Flowable m44186(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if (exp is SegmentAtom) return this.z144185(((SegmentAtom) exp).segmentValue(), cframe, env, globals); else return KStream.theEmptyStream;
    }

    public Flowable z144185(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        return this.z144171(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Runs the same prefix search as z144197, but the last element must have functor z144175, and
    /// its arguments are bound to z143817. The rest of the search resumes through promise 10.
    /// </summary>
    public Flowable z144171(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        Frame previousCframe = cframe;
        Flowable localFlowable;
        SegmentAtom segmentVar = new SegmentAtom(iseg, exp);

        cframe = cframe.addBinding(new Binding(Symbols.z144155, segmentVar));
        for (; exp != Compound.nil; exp = exp.cdr, segmentVar.setEnd(exp)) if ((localFlowable = this.m44176(exp, cframe, env, globals)) != KStream.theEmptyStream) {
            Flowable stream = localFlowable;
            ClosureDispatchAtom target = this;
            int index = 10;
            object[] promiseArgs = new object[5];
            promiseArgs[0] = exp;
            promiseArgs[1] = iseg;
            promiseArgs[2] = previousCframe;
            promiseArgs[3] = env;
            promiseArgs[4] = globals;
            return stream.interleave(new GenericPromise(target, index, promiseArgs));
        }
        return this.m44176(exp, cframe, env, globals);
    }

    public Flowable m44176(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        // A match needs exactly one remaining element.
        if (exp != Compound.nil && exp.cdr == Compound.nil) return this.m44174(exp.car, cframe, env, globals); else return KStream.theEmptyStream;
    }

    public Flowable m44174(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        Sexp localSexp;

        if ((localSexp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z144175)) != null) return this.z144173(((Compound) localSexp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
    }

    public Flowable z144173(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        return this.m44172(exp, exp, cframe, env, globals);
    }

    public Flowable m44172(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        // Binds z143817 to all arguments of the matched z144175 call.
        return cframe.addBinding(new Binding(Symbols.z143817, new SegmentAtom(exp, Compound.nil)));
    }

    /// <summary>
    /// Passes straight through to z144159 with the same environment and globals.
    /// </summary>
    public Flowable z144165(Environment env, Globals globals)
    {
        return this.z144159(env, globals);
    }
}
}
