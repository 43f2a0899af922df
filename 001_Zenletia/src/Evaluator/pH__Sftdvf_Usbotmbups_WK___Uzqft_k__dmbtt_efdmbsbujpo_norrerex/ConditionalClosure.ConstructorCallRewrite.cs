/*
 * Rewrites a constructor-call segment stored in the evaluator environment, and runs a chain of
 * condition checks over class and constructor state. ApplyRule reads the current value of
 * ConstructorCallSymbol and passes it down a matcher chain: MatchSegment, MatchSingleElement,
 * MatchPattern, MatchHeadPattern, MatchPercentParam, MatchCompound, then BindSegment. Each stage
 * either narrows the expression and passes on a frame, or returns the empty stream. A successful
 * match binds BaseSymbol and ParamsSymbol, and ApplyRule then stores a rebuilt segment from those
 * bindings. InitializeRules defines ParamsSymbol and ConstructorCallSymbol before chaining
 * continuations by numeric id. The Resolve and Reduce methods share one shape: reject symbolic
 * arguments, branch on Globals.FALSE, and pass any other value through unchanged.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.Evaluator {
	using SymbolCatalog = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex.SymbolCatalog;
	using Keywords = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex.Keywords;
    public partial class ConditionalClosure:ClosureAtom{
        /// <summary>
        /// Succeeds only for a one-element list whose single element is equalp to Keywords.z18029,
        /// returning the caller's frame unchanged. Nil, longer lists and other heads yield the
        /// empty stream.
        /// </summary>
        public Flowable ExtractFrameIfMatches(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (exp!=Compound.nil && 
                    exp.cdr== Compound.nil &&
                   exp.car.equalp(Keywords.z18029)) 
                    { 
                        return cframe; 
                    }
                return KStream.theEmptyStream;
            }

        /// <summary>
        /// Uses the matcher result as a guard; when matching fails, the ReturnFrame branch builds a
        /// fixed replacement instead.
        /// </summary>
        public Flowable ApplyRule(Environment env, Globals globals) { 
            // getHead takes only the first solution of the variable's value, so later solutions
            // are ignored here.
            Sexp param = env.lookupVariable(SymbolCatalog.ConstructorCallSymbol).getHead();
            Flowable res=null;
            Frame cframe = PairFrame.nil;
            // Starts from the empty PairFrame, so the only bindings in a success frame are
            // BaseSymbol and ParamsSymbol.
            if ((res = MatchSegment(param, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Adjoins only the first frame of the match stream; the nested lookups below
                // resolve BaseSymbol and ParamsSymbol through it.
                env = env.adjoin((Frame) res.getHead());
                
                        // Example: if the segment holds (%call B (%param x y)), then Base is B and
                        // Params is the segment (x y). The stored value is a segment whose single
                        // element is the %call form built from B and a %param form. That %param
                        // form's arguments are the PercentId result for Keywords.m7954 followed by
                        // x and y, spliced in by appending Params to nil.
                        return env.setVariable(SymbolCatalog.ConstructorCallSymbol, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply( 
            env.lookupVariable(SymbolCatalog.PercentCallSymbol).apply(  
                env.lookupVariable(SymbolCatalog.BaseSymbol).cross(
                    Compound.consFunc,
                
                    env.lookupVariable(SymbolCatalog.PercentParamSymbol).apply(  
                
                        env.lookupVariable(SymbolCatalog.PercentIdSymbol).apply(
                            Keywords.m7954.cross(
                                Compound.consFunc,
                                Compound.nil
                            ),
                            null,
                            globals
                        ).cross(
                            Compound.consFunc,
                            env.lookupVariable(SymbolCatalog.ParamsSymbol).cross(
                                Compound.appendFunc,
                                Compound.nil
                            )
                        ),
                        null,
                        globals   
                    ).cross(
                        Compound.consFunc,
                        Compound.nil
                    )
                ), null, globals).cross(
            Compound.consFunc,
            Compound.nil
        ),
        null,
        globals)
                    );
        }
        else if ((res = ReturnFrame(param, PairFrame.nil, env, globals)) != KStream.theEmptyStream){
                    
                    // ReturnFrame hands back the PairFrame.nil it receives, so this branch runs
                    // whenever that frame is not the empty-stream object itself.
                    env = env.adjoin((Frame) res.getHead());
            // Unlike the first branch, this result is returned rather than stored in
            // ConstructorCallSymbol. It is a segment holding a %call built from the PercentId of
            // Keywords.z17953 and a %param whose only argument is the PercentId of Keywords.m7954.
            return env.lookupVariable(SymbolCatalog.SegmentSymbol).apply( 
            env.lookupVariable(SymbolCatalog.PercentCallSymbol).apply(  
                env.lookupVariable(SymbolCatalog.PercentIdSymbol).apply(
                    Keywords.z17953.cross(
                    Compound.consFunc,
                    Compound.nil
        ),
        null,
        globals).cross(
                    Compound.consFunc,
                    
                    env.lookupVariable(SymbolCatalog.PercentParamSymbol).apply(  
                
                        env.lookupVariable(SymbolCatalog.PercentIdSymbol).apply(
                            Keywords.m7954.cross(
                                Compound.consFunc,
                                Compound.nil
                            ),
                            null,
                            globals
                        ).cross(
                            Compound.consFunc,
                            Compound.nil
                        ),
                    null,
                    globals).cross(
                        Compound.consFunc,
            
                        Compound.nil
                    )
                    

                ), null, globals).cross(
            Compound.consFunc,
            Compound.nil
        ),
        null,
        globals);        
                }
                // Reached only when both guards produce the empty stream.
                return Globals.FALSE;
                
        }
        /// <summary>
        /// Ignores expr, env and globals; the frame passes straight through.
        /// </summary>
        public Flowable ReturnFrame(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
        public Flowable MatchSegment(Sexp exp, Frame cframe, Environment env, Globals globals) { 
            // Anything other than a SegmentAtom, including a plain list, fails at once.
            if (exp is SegmentAtom) { 
                return MatchSingleElement(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires a list of exactly one element. An empty segment or a segment with two or more
        /// elements does not match.
        /// </summary>
        public Flowable MatchSingleElement(Compound exp, Frame cframe, Environment env, Globals globals) { 
            if (exp != Compound.nil && 
                exp.cdr == Compound.nil)
            {
                return MatchPattern(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals) { 
            // The helper's non-null result is the same expression confirmed to have the %call
            // functor; the cast below relies on it being a Compound.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentCallSymbol)) != null)
            {
                return MatchHeadPattern(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
    }
        /// <summary>
        /// Expects the %call arguments to be exactly a base followed by one more form. Zero
        /// arguments fail before any binding is made, and three or more fail after Base is bound.
        /// </summary>
        public Flowable MatchHeadPattern(Compound exp, Frame cframe, Environment env, Globals globals) { 
            if (exp != Compound.nil)
            {
                // The binding lives only in the frame returned down the chain, so a failure
                // further on discards it with the frame.
                cframe = cframe.addBinding(new Binding(SymbolCatalog.BaseSymbol, exp.car));
                exp = exp.cdr;
            }
            else 
            {
                return KStream.theEmptyStream;
            }
            if (exp != Compound.nil && 
                exp.cdr == Compound.nil)
            {
                // The second and last %call argument must itself be a %param form.
                return MatchPercentParam(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchPercentParam(Sexp exp, Frame cframe, Environment env, Globals globals) { 
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentParamSymbol)) != null)
            {
                // Passes the whole %param argument list, with any length, including empty, on to
                // be captured as one segment.
                return MatchCompound(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchCompound(Compound exp, Frame cframe, Environment env, Globals globals) {return BindSegment(exp, exp, cframe, env, globals);
    }
        /// <summary>
        /// iseg is not read; the full argument list exp becomes the ParamsSymbol segment, and the
        /// extended frame is the result.
        /// </summary>
        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
                        return cframe = cframe.addBinding(new Binding(SymbolCatalog.ParamsSymbol, new SegmentAtom(exp, Compound.nil)));
            }



                /// <summary>
                /// Matches a two-element list whose second element is Globals.FALSE, binding
                /// SSymbol to the first element. Any other length, or a different second element,
                /// gives the empty stream.
                /// </summary>
                public Flowable MatchNegation(Compound exp, Environment env, Globals globals){
                    Frame cframe = PairFrame.nil;
                    if (exp.Length() == 2)
                    {
                        cframe = cframe.addBinding(new Binding(SymbolCatalog.SSymbol, exp.car));
                        exp = exp.cdr;
                        // Compares with equalp, so a value equal to FALSE but not the same object
                        // still matches here.
                        if (exp.car.equalp(Globals.FALSE))
                        {
                            exp = exp.cdr;
                            return cframe;
                        }
                        return KStream.theEmptyStream;
                    }
                    return KStream.theEmptyStream;

               }






        /// <summary>
        /// Defines the rule variables, then evaluates the condition steps in sequence;
        /// forceAllSolutions makes each definition and guard run now rather than stay lazy.
        /// </summary>
        public Flowable InitializeRules(Environment env, Globals globals) {

                ((Sexp)env.defineVariable(SymbolCatalog.ParamsSymbol, 
                env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(

                  env.lookupVariable(SymbolCatalog.PercentParamSymbol).apply(
                    env.lookupVariable(SymbolCatalog.ToCallParamSymbol).apply(
                                env.lookupVariable(SymbolCatalog.ConstructorParamsSymbol) .cross(
                                    Compound.consFunc, 
                                    Compound.nil
                                ),
                                null, globals
                    ) . cross(
                                    Compound.appendFunc, 
                                    Compound.nil
                                ), 
                    null,
                    globals
                    ).cross(
                                    Compound.consFunc, 
                                    Compound.nil
                ),

                null, globals))).forceAllSolutions();

                    ((Sexp) env.defineVariable(SymbolCatalog.ConstructorCallSymbol,
                    env.lookupVariable(SymbolCatalog.SegmentSymbol).apply( Compound.nil,
                                  null, globals ))).forceAllSolutions();

        // The numeric pairs passed to ifinternalfunction and the ids passed to
        // GenericInternalFunction select continuation steps on this object; each receives the same
        // env and globals.
        env.lookupVariable(SymbolCatalog.BNeedsBasecallSymbol).flatmap(
                new ifinternalfunction(142, 141, this, env, globals)).forceAllSolutions();

    // Each flatmap feeds every solution of the previous step into the next, so a step that yields
    // no solutions ends the rest of the chain.
    return env.lookupVariable(SymbolCatalog.EnclosureInConstructorSymbol).flatmap(
                            new ifinternalfunction(238,237, this, env, globals)).flatmap(
                                new ifinternalfunction(240,239, this, env, globals)).flatmap(
                                    new GenericInternalFunction(this, 25, new object[] { env, globals })).flatmap(
                                        new ifinternalfunction(242,241, this, env, globals)).flatmap( 
                                            new GenericInternalFunction(this, 26, new object[] { env, globals })).flatmap( 
                                                new ifinternalfunction(244,243, this, env, globals)) ;
}


        /// <summary>
        /// A symbolic argument cannot be decided and aborts with an exception rather than producing
        /// an empty stream.
        /// </summary>
        public Flowable ResolveFalseCondition(Sexp arg, Environment env, Globals globals) {

if (arg.symbolicP()) {
    throw new UnknownErrorException("Condition not reducible to constant");
}
else 
if (arg == Globals.FALSE) {
        // For FALSE, tests whether InstanceBlocksSymbol holds an empty segment, then continues
        // through ifinternalfunction 234/233 and step 24.
        return env.lookupVariable(SymbolCatalog.IsEmptySegmentSymbol).apply(
                env.lookupVariable(SymbolCatalog.InstanceBlocksSymbol).cross(
            Compound.consFunc,
            Compound.nil
        ),
        null,
        globals).flatmap(
            new ifinternalfunction(234, 233, this, env, globals)).flatmap(
                new GenericInternalFunction(this, 24, new object[] { env, globals }));
}
// Any other non-symbolic value is returned unchanged as the result.
return arg;

}
        /// <summary>
        /// Both branches return the argument's own value, so every non-symbolic input passes
        /// through unchanged, and FALSE comes back as Globals.FALSE.
        /// </summary>
        public Flowable ResolveConstantCondition(Sexp arg, Environment env, Globals globals) {

if (arg.symbolicP()) {
    throw new UnknownErrorException("Condition not reducible to constant");
}
else 
if (arg == Globals.FALSE) {
        return Globals.FALSE;
}
return arg;

}
        public Flowable ResolveFalseAlternative(Sexp arg, Environment env, Globals globals) {

if (arg.symbolicP()) {
    throw new UnknownErrorException("Condition not reducible to constant");
}
else 
if (arg == Globals.FALSE) {
    // For FALSE, compares the segment length of InnerClassStackSymbol against Keywords.m7988 using
    // the function bound to GreaterThanSymbol, and passes the outcome to step 22.
    return env.lookupVariable(SymbolCatalog.GreaterThanSymbol).apply(
        env.lookupVariable(SymbolCatalog.SegmentLengthSymbol).apply(
            env.lookupVariable(SymbolCatalog.InnerClassStackSymbol).cross(
                Compound.consFunc,
                Compound.nil
            ),
            null,
            globals
        ).cross(
            Compound.consFunc,
             Keywords.m7988.cross(
                                Compound.consFunc,
                                Compound.nil
            )
        ),
        null,
        globals).flatmap(
            new GenericInternalFunction(this, 22, new object[] { env, globals }));
    
}

        
return arg;
}
        /// <summary>
        /// Same pass-through rule as ResolveConstantCondition: symbolic throws, and anything else
        /// is returned as it is.
        /// </summary>
        public Flowable ResolveConstantAlternative(Sexp arg, Environment env, Globals globals) {

if (arg.symbolicP()) {
    throw new UnknownErrorException("Condition not reducible to constant");
}
if (arg == Globals.FALSE)
{
            return Globals.FALSE;
}
return arg;


}
        public Flowable ReduceFalseSequence(Sexp arg, Environment env, Globals globals) {

if (arg.symbolicP()) {
    throw new UnknownErrorException("Condition not reducible to constant");
}
else 
if (arg == Globals.FALSE) {
        // For FALSE, the value of IsStaticMethodSymbol goes through ifinternalfunction 222/221 and
        // then step 20.
        return env.lookupVariable(SymbolCatalog.IsStaticMethodSymbol).flatmap(
                    new ifinternalfunction(222, 221, this, env, globals)
                ).flatmap(
                    new GenericInternalFunction( this, 20, new object[] { env, globals }));
}

return arg;






}
        public Flowable ReduceFalseGoal(Sexp arg, Environment env, Globals globals) {
if (arg.symbolicP()) {
    throw new UnknownErrorException("Condition not reducible to constant");
}
else 
if (arg == Globals.FALSE) {
        // For FALSE, checks whether PpnameSymbol holds an empty segment, then continues through
        // ifinternalfunction 220/219 and step 19.
        return env.lookupVariable(SymbolCatalog.IsEmptySegmentSymbol).apply(
                                            env.lookupVariable(SymbolCatalog.PpnameSymbol).cross(
                                                Compound.consFunc,
                                                Compound.nil
                                            ),
                                            null,
                                            globals).flatmap(
                                                new ifinternalfunction(220, 219, this, env, globals)).flatmap(
                                                    new GenericInternalFunction(this, 19, new object[] { env, globals }));
        
    
}
return arg;
}
        /// <summary>
        /// Pass-through twin of ReduceFalseGoal, with no further steps on FALSE.
        /// </summary>
        public Flowable ReduceConstantGoal(Sexp arg, Environment env, Globals globals) {

if (arg.symbolicP()) {
    throw new UnknownErrorException("Condition not reducible to constant");
}
if (arg == Globals.FALSE)
{

        return Globals.FALSE;
}
return arg;
}
        public Flowable ReduceFalseExecution(Sexp arg, Environment env, Globals globals) {

if (arg.symbolicP()) {
    throw new UnknownErrorException("Condition not reducible to constant");
}
else 
if (arg == Globals.FALSE) {
        // For FALSE, calls MUtils.theexecuting with a one-element list holding IsAppletClassSymbol
        // and the CurrentClassSymbol value, then feeds each solution to step 18.
        return MUtils.theexecuting(
                    new Compound(SymbolCatalog.IsAppletClassSymbol, Compound.nil),
                    env.lookupVariable(SymbolCatalog.CurrentClassSymbol)
                ).flatmap(
                    new GenericInternalFunction(this, 18, new object[] { env, globals })
                );
}

return arg;










}

        /// <summary>
        /// Pass-through twin of ReduceFalseExecution: non-symbolic values, FALSE included, are
        /// returned unchanged.
        /// </summary>
        public Flowable ReduceConstantExecution(Sexp arg, Environment env, Globals globals) {
if (arg.symbolicP()) {
    throw new UnknownErrorException("Condition not reducible to constant");
}
if (arg == Globals.FALSE)
{

return Globals.FALSE;
}
return arg;
}

}
}
