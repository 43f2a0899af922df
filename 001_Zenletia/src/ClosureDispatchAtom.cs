/*
 * Matches list-shaped expressions against fixed patterns and produces lazy streams of binding
 * frames. Functor checks through WfeHelper.wfeFunctorCheckExpression select a compound by its head
 * symbol, and its argument list is then bound as a SegmentAtom. Segment loops try each split of a
 * list, binding the prefix and handing each tail to a tail matcher. A failed step returns
 * KStream.theEmptyStream, which callers test by reference, and a successful step returns the
 * extended frame itself as a one-frame stream. The two predicate methods read a pattern from the
 * environment and answer TRUE or FALSE depending on which clause matched first.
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

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Fncfeefe_Dpnnfout_Hsbnnbs_Svmft_norrerex {
public partial class ClosureDispatchAtom
    : ClosureAtom {
    /// <summary>
    /// Delegates to z144345, which matches only when the expression is a SegmentAtom.
    /// </summary>
    public Flowable z144353(Sexp exp, Frame cframe, Environment env, Globals globals) {
        return z144345(exp, cframe, env, globals);
    }
    
    public Flowable z144347(Environment env, Globals globals) {
        // Takes the first value bound to Symbols.m44160 as the pattern. Clauses are tried in
        // order: a compound headed by Symbols.z144175 answers TRUE, and the catch-all z144351
        // answers FALSE.
        Sexp pattern = env.lookupVariable(Symbols.m44160).getHead();
        Flowable matches = null;
        matches = m44350(pattern, PairFrame.nil, env, globals);
        if (((Forzable)(matches)) != KStream.theEmptyStream) {
            // Only the first frame of the match stream is adjoined before answering.
            env = env.adjoin(((Frame)(matches.getHead())));
            return Globals.TRUE;
        }
        matches = z144351(pattern, PairFrame.nil, env, globals);
        if (((Forzable)(matches)) != KStream.theEmptyStream) {
            env = env.adjoin(((Frame)(matches.getHead())));
            return Globals.FALSE;
        }
        // Reached only if even the catch-all yields the empty stream, which also answers FALSE.
        return Globals.FALSE;
    }
    
    /// <summary>
    /// Catch-all clause: it ignores the expression and returns the incoming frame unchanged as its
    /// match.
    /// </summary>
    public Flowable z144351(Sexp expr, Frame cframe, Environment env, Globals globals) {
        return cframe;
    }
    
    public Flowable m44350(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // Succeeds only for a compound whose functor is Symbols.z144175. For (F a b), where F is
        // that symbol, the arguments (a b) go on to be bound.
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z144175)) != null) {
            return z144349(((Compound)(exp)).cdr, cframe, env, globals);
        } else {
            return KStream.theEmptyStream;
        }
    }
    
    public Flowable z144349(Compound exp, Frame cframe, Environment env, Globals globals) {
        return m44348(exp, exp, cframe, env, globals);
    }
    
    public Flowable m44348(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        // Binds Symbols.z143817 to the whole argument list as a segment ending at nil, so (a b)
        // binds it to a b. The iseg parameter is not consulted.
        return cframe.addBinding(new Binding(Symbols.z143817, new SegmentAtom(exp, Compound.nil)));
    }
    
    public Flowable z144345(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // Accepts only a SegmentAtom and matches the list it spans; any other expression yields
        // the empty stream.
        if (exp is SegmentAtom) {
            return m44344(((SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
        } else {
            return KStream.theEmptyStream;
        }
    }
    
    public Flowable m44344(Compound exp, Frame cframe, Environment env, Globals globals) {
        return z144331(exp, exp, cframe, env, globals);
    }
    
    public Flowable z144331(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        // startFrame is the frame before the prefix binding, and it is what the deferred search
        // receives.
        Frame startFrame = cframe;
        Flowable found = null;
        // The single SegmentAtom is bound before the loop and then narrowed by setEnd as exp
        // advances. As a result, the bound prefix runs from iseg up to, but not including, the
        // current tail.
        SegmentAtom segment = new SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Binding(Symbols.z144155, segment));
        // For (a b (F x)), the tails (a b (F x)) and (b (F x)) fail. At ((F x)) the prefix is a b
        // and Symbols.z143817 becomes x.
        for (; exp != Compound.nil; exp = exp.cdr , segment.setEnd(exp)) {
            if ((found = z144335(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                // On the first success, the rest of the search is deferred. The current tail,
                // segment start and original frame are captured in a GenericPromise and merged
                // with the found frames by interleave.
                return found.interleave(new GenericPromise(this, 29, new object[] { exp, iseg, startFrame, env, globals }));
            }
        }
        // After the loop exp is nil, so this last attempt yields the empty stream; an empty input
        // list also ends here.
        return z144335(exp, cframe, env, globals);
    }
    
    public Flowable z144335(Compound exp, Frame cframe, Environment env, Globals globals) {
        // Accepts only a tail of exactly one element, so within the segment loop only the last
        // element of the list can match.
        if (exp != Compound.nil && exp.cdr == Compound.nil) {
            return m44334(exp.car, cframe, env, globals);
        }
        return KStream.theEmptyStream;
    }
    
    public Flowable m44334(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // Same functor test against Symbols.z144175, applied to that last element.
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z144175)) != null) {
            return z144333(((Compound)(exp)).cdr, cframe, env, globals);
        } else {
            return KStream.theEmptyStream;
        }
    }
    
    public Flowable z144333(Compound exp, Frame cframe, Environment env, Globals globals) {
        return m44332(exp, exp, cframe, env, globals);
    }
    
    public Flowable m44332(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        // Binds Symbols.z143817 to the element's arguments as a segment running to nil.
        return cframe.addBinding(new Binding(Symbols.z143817, new SegmentAtom(exp, Compound.nil)));
    }
    
    public Flowable z144327(Environment env, Globals globals) {
        // Same predicate shape as z144347, but it tests for the functor Symbols.z144145.
        return m44322(env, globals);
    }
    
    public Flowable m44328(Sexp exp, Frame cframe, Environment env, Globals globals) {
        return m44320(exp, cframe, env, globals);
    }
    
    public Flowable m44322(Environment env, Globals globals) {
        // The pattern is again the first value bound to Symbols.m44160. TRUE means it is headed by
        // Symbols.z144145, and FALSE comes from the catch-all m44326.
        Sexp pattern = env.lookupVariable(Symbols.m44160).getHead();
        Flowable matches = null;
        matches = z144325(pattern, PairFrame.nil, env, globals);
        if (((Forzable)(matches)) != KStream.theEmptyStream) {
            env = env.adjoin(((Frame)(matches.getHead())));
            return Globals.TRUE;
        }
        matches = m44326(pattern, PairFrame.nil, env, globals);
        if (((Forzable)(matches)) != KStream.theEmptyStream) {
            env = env.adjoin(((Frame)(matches.getHead())));
            return Globals.FALSE;
        }
        return Globals.FALSE;
    }
    
    public Flowable m44326(Sexp expr, Frame cframe, Environment env, Globals globals) {
        // Catch-all clause that returns the incoming frame unchanged.
        return cframe;
    }
    
    public Flowable z144325(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z144145)) != null) {
            return m44324(((Compound)(exp)).cdr, cframe, env, globals);
        } else {
            return KStream.theEmptyStream;
        }
    }
    
    public Flowable m44324(Compound exp, Frame cframe, Environment env, Globals globals) {
        return z144323(exp, exp, cframe, env, globals);
    }
    
    public Flowable z144323(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        // Binds Symbols.z143817 to the full argument list of the Symbols.z144145 compound.
        return cframe.addBinding(new Binding(Symbols.z143817, new SegmentAtom(exp, Compound.nil)));
    }
    
    public Flowable m44320(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if (exp is SegmentAtom) {
            return z144319(((SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
        } else {
            return KStream.theEmptyStream;
        }
    }
    
    public Flowable z144319(Compound exp, Frame cframe, Environment env, Globals globals) {
        return m44306(exp, exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Same segment search as z144331, but the last element must have functor Symbols.z144145, and
    /// its arguments are bound to Symbols.m44142 instead of Symbols.z143817.
    /// </summary>
    public Flowable m44306(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        Frame startFrame = cframe;
        Flowable found = null;
        SegmentAtom segment = new SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Binding(Symbols.z144155, segment));
        for (; exp != Compound.nil; exp = exp.cdr , segment.setEnd(exp)) {
            if ((found = m44310(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                return found.interleave(new GenericPromise(this, 26, new object[] { exp, iseg, startFrame, env, globals }));
            }
        }
        return m44310(exp, cframe, env, globals);
    }
    
    public Flowable m44310(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (exp != Compound.nil && exp.cdr == Compound.nil) {
            return z144309(exp.car, cframe, env, globals);
        }
        return KStream.theEmptyStream;
    }
    
    public Flowable z144309(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z144145)) != null) {
            return m44308(((Compound)(exp)).cdr, cframe, env, globals);
        } else {
            return KStream.theEmptyStream;
        }
    }
    
    public Flowable m44308(Compound exp, Frame cframe, Environment env, Globals globals) {
        return z144307(exp, exp, cframe, env, globals);
    }
    
    public Flowable z144307(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        // For a last element (G p q), Symbols.m44142 becomes the segment p q.
        return cframe.addBinding(new Binding(Symbols.m44142, new SegmentAtom(exp, Compound.nil)));
    }
    
    public Flowable m44232(Compound exp, Environment env, Globals globals) {
        // Starts a fresh search from the empty frame. It splits exp into a prefix bound to
        // Symbols.z144139 and a tail matched by m44290.
        Frame cframe = PairFrame.nil;
        return z144233(exp, exp, cframe, env, globals);
    }
    
    public Flowable z144233(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        Frame startFrame = cframe;
        Flowable found = null;
        SegmentAtom segment = new SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Binding(Symbols.z144139, segment));
        // Each tail is tried in turn. The shared segment's end follows the tail, and the first
        // success defers the remaining splits to a GenericPromise.
        for (; exp != Compound.nil; exp = exp.cdr , segment.setEnd(exp)) {
            if ((found = m44290(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                return found.interleave(new GenericPromise(this, 24, new object[] { exp, iseg, startFrame, env, globals }));
            }
        }
        return m44290(exp, cframe, env, globals);
    }
    
    public Flowable m44290(Compound exp, Frame cframe, Environment env, Globals globals) {
        // Unlike the one-element tail matchers, any non-empty tail is accepted. Its first element
        // must match m44288, and each resulting frame is flat-mapped through a
        // GenericInternalFunction that carries the remaining tail exp.cdr along with it.
        if (exp != Compound.nil) {
            return m44288(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 23, new object[] { exp.cdr, env, globals }));
        } else {
            return KStream.theEmptyStream;
        }
    }
    
    public Flowable m44234(Compound exp, Frame cframe, Environment env, Globals globals) {
        return z144289(exp, exp, cframe, env, globals);
    }
    
    public Flowable z144289(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        // Binds Symbols.m44230 to the whole list exp as a segment running to nil.
        return cframe.addBinding(new Binding(Symbols.m44230, new SegmentAtom(exp, Compound.nil)));
    }
    
    public Flowable m44288(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // Succeeds only for a compound whose functor is Symbols.m44224, whose argument list is
        // then searched by a segment loop.
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m44224)) != null) {
            return z144287(((Compound)(exp)).cdr, cframe, env, globals);
        } else {
            return KStream.theEmptyStream;
        }
    }
    
    public Flowable z144287(Compound exp, Frame cframe, Environment env, Globals globals) {
        return z144235(exp, exp, cframe, env, globals);
    }
    
    public Flowable z144235(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        // Splits that argument list: the prefix is bound to Symbols.m43556, and each tail is
        // passed to m44278, using the same defer-on-first-success scheme as z144233.
        Frame startFrame = cframe;
        Flowable found = null;
        SegmentAtom segment = new SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Binding(Symbols.m43556, segment));
        for (; exp != Compound.nil; exp = exp.cdr , segment.setEnd(exp)) {
            if ((found = m44278(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                return found.interleave(new GenericPromise(this, 22, new object[] { exp, iseg, startFrame, env, globals }));
            }
        }
        return m44278(exp, cframe, env, globals);
    }
    
    public Flowable m44278(Compound exp, Frame cframe, Environment env, Globals globals) {
        // Passes the tail unchanged to z144239.
        return z144239(exp, cframe, env, globals);
    }
}
}
