/*
 * Runs one of four query bodies, chosen by the id given to the constructor: 3 searches a segment
 * argument for matching elements, 2 and 1 check a single argument before reading a variable or
 * writing debug output, and 0 binds its argument to HandleSymbol before evaluating a derived
 * expression. Each body builds a stream of frames from the arguments, adjoins the head frame to
 * the closure's environment and runs its action there. Id 3 walks the list position by position,
 * producing frames lazily through flatmap and a promise, so results come out interleaved. call
 * resumes those deferred steps by the label each was built with.
 */
using System;
using System.Runtime.CompilerServices;

namespace Zenletia.JLCA.Closures5
{
    
    /// <summary>
    /// Each instance is tied to one body through closureid, and every continuation it creates
    /// captures this instance so that call can dispatch back into its methods.
    /// </summary>
    public class QueryClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        
        /// <summary>
        /// Entry for id 3: accepts exactly one argument and solves it starting from the empty frame
        /// PairFrame.nil. With args (s) it calls SolveSegment on s; with () or (s t) it returns the
        /// empty stream, which apply treats as no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunQuery(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Each else binds to the nearest unmatched if: the first one handles a list with more
            // than one element, the second an empty list.
            if (!exp.Equals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) if (exp.cdr.Equals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) return SolveSegment(exp.car, f, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Only a SegmentAtom argument is searched, by handing its segmentValue list on; any other
        /// expression yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) return SolveCompound(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Starts the search with exp and iseg both at the head of the list, so the first segment
        /// bound to S1Symbol begins and ends at the same position.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return SolveSequence(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tries each suffix of the list in turn, from exp onward, with S1Symbol bound to a
        /// SegmentAtom built from iseg and exp. At the first suffix where SolveAll yields results,
        /// it returns them interleaved with a promise that restarts the search one position later,
        /// so later matches are only computed when the stream is read. If every suffix fails it
        /// ends with SolveAll on nil, which is the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Frame before S1Symbol is added; the promise resumes from this one so each resumed
            // call adds one fresh S1Symbol binding rather than stacking on this call's binding.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame fr = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // This segment object is the value bound below and is moved in place by setEnd, so the
            // binding in cframe follows the current position without rebuilding the frame.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom newseg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, 
                                                                                                                                                        exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.S1Symbol, 
                                                                                                    newseg));
            // The comma iterator advances exp first, then setEnd receives the new exp. Example
            // with list (a b c): if matching at (a b c) fails, exp becomes (b c) and the segment's
            // end becomes (b c); if that fails too, both move to (c).
            for (
            ; (!exp.Equals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)); 
            exp = exp.cdr, newseg.setEnd(exp)
            ) {
                // Failure is detected by reference comparison with theEmptyStream, so a failing
                // step must return that shared instance.
                if ((result = SolveAll(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable f = result;
                    QueryClosure2 c = this;
                    int n = 1;
                    // call label 1 reads this array by index: exp at 0, iseg at 1, fr at 2, env at
                    // 3, globals at 4, and it resumes at exp.cdr so the matched position is not
                    // tried again.
                    object[] p = new object[]{exp, iseg, fr, env, globals};
                    // Returning here stops the loop, so this call does not move newseg again once
                    // frames holding it have been produced.
                    return f.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(c, n, p));
                }
            }
            // Reached only once exp is nil, where SolveAll returns the empty stream.
            return SolveAll(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches the first element of exp against cframe, then for every frame that yields
        /// continues through call label 0 with the rest of the list. An empty exp yields the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveAll(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!exp.Equals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable v = MatchFunctor(exp.car, cframe, env, globals);
                QueryClosure2 c = this;
                int n = 0;
                // call label 0 reads the rest of the list at index 0, env at 1 and globals at 2;
                // the frame itself arrives as the flatmap argument.
                object[] p = new object[]{exp.cdr, env, globals};
                return v.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(c, n, p));
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Continuation after a successful element match: binds the rest of the list in the frame
        /// the match produced.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return AddSegmentBinding(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds S2Symbol to a SegmentAtom from exp to the end of the list (Compound.nil) and
        /// returns the extended frame itself as the result. For list (a b c) matched at a, exp is
        /// (b c), so S2Symbol covers b and c.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.S2Symbol, 
                                                                                                    new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            
            return cframe;
        }
        
        /// <summary>
        /// Passes the element and PrivateAccessSymbol to WfeHelper.wfeFunctorCheckExpression; a
        /// null result means no match. A non-null result is cast to Compound and only its cdr goes
        /// on to FinishFrame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolTableAtoms.PrivateAccessSymbol)) != null) return FinishFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr
                                                                                                                                                                                , cframe
                                                                                                                                                                                , env
                                                                                                                                                                                , globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Accepts only when exp is nil, returning cframe unchanged, so in MatchFunctor the checked
        /// compound must have exactly one element: (x) passes, (x y) yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Equals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) return cframe;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Result for id 3: the value of AccessPrivateSymbol in env, which callers pass in as the
        /// closure environment adjoined with a matched frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyBound(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolTableAtoms.AccessPrivateSymbol);
        }
        
        /// <summary>
        /// Check for id 2: any single argument passes with the empty frame, whatever its value; no
        /// argument or several give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Same nesting as RunQuery: the inner else covers two or more arguments, the outer one
            // no arguments.
            if (!exp.Equals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) if (exp.cdr.Equals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) return f;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Result for id 2: the value bound to AccessDefaultSymbol in the adjoined environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyBoundSingle(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolTableAtoms.AccessDefaultSymbol);
        }
        
        /// <summary>
        /// Check for id 1: exactly one argument that is equalp to QueryAtoms.ZeroInteger; a single
        /// other value, no argument or several all give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEquality(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Three nested ifs share one line and each else belongs to the closest unmatched if,
            // innermost first: wrong value, then extra arguments, then no arguments.
            if (!exp.Equals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) if (exp.cdr.Equals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) if (exp.car.equalp(QueryAtoms.ZeroInteger)) return f;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Action for id 1: looks up the WriteDebugSymbol function and calls it twice, once on
        /// GetTypeModifiersZeroQuery and once on the result of the SegmentSymbol function called
        /// with no arguments. Only the second call's stream is returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComputeAllSolutions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Each value.cross(consFunc, nil) builds the argument list for apply; this first
            // call's stream is forced with forceAllSolutions and then dropped, so the call is made
            // only for its effect.
            env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)QueryAtoms.GetTypeModifiersZeroQuery).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                                                      , null
                                                      , globals
                                                      ).forceAllSolutions();
            // SegmentSymbol's function receives an empty argument list, and its resulting stream
            // becomes the single argument to WriteDebugSymbol.
            return env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.SegmentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                                                                                                        , null
                                                                                                        , globals
                                                                                                        ).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                                                      , null
                                                      , globals
                                                      );
        }
        
        /// <summary>
        /// Check for id 0: with exactly one argument, returns a new frame binding HandleSymbol to
        /// that argument, e.g. args (42) gives a frame with HandleSymbol bound to 42. The combined
        /// condition gives one empty-stream branch for both no and several arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((!exp.Equals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && (exp.cdr.Equals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                f = f.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.HandleSymbol, exp.car));
                return f;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Action for id 0, run in an environment holding HandleSymbol: first writes
        /// GetTypeModifiersQuery joined with the Handle value turned into a string, then returns
        /// the debug write of an evaluation whose expression is read from the string
        /// GetModifiersStringSymbol gives for Handle.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProjectOptimized(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Built inside out: NumberToStringSymbol converts Handle, StringAppendSymbol joins the
            // result after GetTypeModifiersQuery, and WriteDebugSymbol gets that; the stream is
            // forced and dropped like the first call in ComputeAllSolutions.
            env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.StringAppendSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)QueryAtoms.GetTypeModifiersQuery).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NumberToStringSymbol).apply(env.lookupVariable(SymbolTableAtoms.HandleSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                                                                                                                                                                                                                                                                                  , null
                                                                                                                                                                                                                                                                                  , globals
                                                                                                                                                                                                                                                                                  ).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                                                                                                                                                                                                                                          )
                                                                                                                                                             , null
                                                                                                                                                             , globals
                                                                                                                                                             ).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                                                      , null
                                                      , globals
                                                      ).forceAllSolutions();
            // Eval gets two arguments: the value from ReadFromStringSymbol consed in front of a
            // list holding env.optimize().
            return env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.EvalSymbol).apply(env.lookupVariable(SymbolTableAtoms.ReadFromStringSymbol).apply(env.lookupVariable(SymbolTableAtoms.GetModifiersStringSymbol).apply(env.lookupVariable(SymbolTableAtoms.HandleSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                                                                                                                                                                                                                                                                      , null
                                                                                                                                                                                                                                                                      , globals
                                                                                                                                                                                                                                                                      ).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                                                                                                                                                                                                                              , null
                                                                                                                                                                                                                              , globals
                                                                                                                                                                                                                              ).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.optimize().cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                                                                                                                                                                   )
                                                                                                                                               , null
                                                                                                                                               , globals
                                                                                                                                               ).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                                                      , null
                                                      , globals
                                                      );
        }
        
        /// <summary>
        /// Resumes deferred steps: label picks the continuation, state holds what it captured and
        /// arg is the element handed over by flatmap. Label 0 comes from SolveAll, 1 from the
        /// promise in SolveSequence, which does not read arg, and 2 from the flatmap in apply for
        /// id 3. Any other label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label)
            {
                case 0:
                    // arg is a frame produced by MatchFunctor; state[0] is the rest of the list
                    // after the matched element.
                    result = SolveFrom((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]
                                       , (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg
                                       , (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]
                                       , (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 1:
                    // state[0] is the position already matched, so the search resumes one element
                    // later, starting again from the frame state[2] that has no S1Symbol binding
                    // from this search.
                    result = SolveSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr
                                           , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]
                                           , (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]
                                           , (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]
                                           , (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                case 2:
                    // The adjoined environment is stored in the static field
                    // InternalFunction.addjoinresult and read straight back for ApplyBound, once
                    // for each frame.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                    result = ApplyBound(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Selects the body apply runs, 3, 2, 1 or 0; set once by the constructor.
        /// </summary>
        private int closureid = 0;
        
        /// <summary>
        /// env goes to the ClosureAtom base, which supplies the env that apply and call adjoin
        /// frames to.
        /// </summary>
        public QueryClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }
        
        /// <summary>
        /// Runs the body for closureid: a non-empty frame stream means the arguments matched, and
        /// its head frame is adjoined to env before the action runs. exp chooses both the id 3 mode
        /// and the fallback when no frame exists.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
            switch (closureid)
            {
                case 3:
                    frames = RunQuery(args, env, globals);
                    if (frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // Unless exp is the CallXOperatorSymbol instance, only the first frame is
                        // used; with it, flatmap runs ApplyBound for every frame through call
                        // label 2, so each match gives a result.
                        if (exp != SymbolTableAtoms.CallXOperatorSymbol)
                            result = ApplyBound(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead()), globals);
                        else
                        {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f = frames;
                            QueryClosure2 c = this;
                            int n = 2;
                            // call label 2 reads globals at index 0.
                            object[] p = new object[]{globals};
                            result = f.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(c, n, p));
                        }
                    }
                    break;
                case 2:
                    frames = MatchSingle(args, env, globals);
                    if (frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        result = ApplyBoundSingle(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead()), globals);
                    break;
                case 1:
                    frames = MatchEquality(args, env, globals);
                    if (frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        result = ComputeAllSolutions(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead()), globals);
                    break;
                case 0:
                    frames = BindSingleVariable(args, env, globals);
                    if (frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        result = ProjectOptimized(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead()), globals);
                    break;
            }
            // Fallback when the arguments did not match: CallXOperatorSymbol yields the empty
            // stream, any other SymbolAtom is returned unchanged, and anything else throws
            // UnknownErrorException with exp's text, or "Out of the language" when exp is null.
            if (frames == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if (exp == SymbolTableAtoms.CallXOperatorSymbol)
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    result = exp;
                else
                    throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
            }
            return result;
        }
}
}
