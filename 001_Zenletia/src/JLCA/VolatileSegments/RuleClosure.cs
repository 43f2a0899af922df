/*
 * Rewrites code around volatile identifiers as a Kablok runtime closure whose behavior is chosen
 * by the closure id given at construction. With id 1, apply binds a three-element argument list
 * (volatile variables, code, class name) in a new frame. ExecuteRule then evaluates the code in
 * the find-volatiles and synchronize environments, between optional profiler start and finish
 * steps. With id 0, apply searches the argument list for an element of the form (volatile-id NAME)
 * and binds the elements before it, the element itself and the elements after it; ProcessTemplate
 * builds the replacement from those bindings. The search is a chain of lazy stream steps:
 * GenericInternalFunction and GenericPromise carry a numeric label and a state array back into
 * call, and ifinternalfunction routes its labels into ifmethod.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.VolatileSegments
{
    /// <summary>
    /// Keeps only the closure id; the environment given to the base constructor is the one apply
    /// extends with each new frame through this.env.adjoin.
    /// </summary>
    public class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        
        /// <summary>
        /// Gives the branch values for the ifinternalfunction steps in ExecuteRule, keyed by label.
        /// The pairs 3654/3653 and 3658/3657 give the IsProfilingEnvironments value or FALSE. The
        /// pairs 3656/3655 and 3660/3659 either send a block message to the profiler bound in env
        /// or give TRUE. An unknown label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(System.Int32 label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label)
            {
                case 3659:  result = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE; break;
                // Builds a (FinishBlock) compound, resolves it against the profiler value through
                // MUtils.theexecuting and applies the result with no arguments, pairing with the
                // start step under label 3656.
                case 3660:  result = Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VolatileSymbols.FinishBlockSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(VolatileSymbols.ProfilerSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals); break;
                case 3657:  result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE; break;
                case 3658:  result = env.lookupVariable(VolatileSymbols.IsProfilingEnvironments); break;
                case 3655:  result = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE; break;
                // Same shape as 3660, but with StartBlockSymbol and a one-element argument list
                // holding EnvironmentModifiersLabel, so the block opened here is tagged with that
                // label.
                case 3656:  result = Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VolatileSymbols.StartBlockSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(VolatileSymbols.ProfilerSymbol)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)LiteralStrings.EnvironmentModifiersLabel).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals); break;
                case 3653:  result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE; break;
                case 3654:  result = env.lookupVariable(VolatileSymbols.IsProfilingEnvironments); break;
            }
            return result;
        }

        /// <summary>
        /// Resumes a deferred step created under the same label: 0 from MatchAndEvaluate, 1 from
        /// EvaluateHead, 2 from the promise in EvaluateEach and 3 from the CallXOperator branch of
        /// apply. The state layout differs per label and must match the object[] built at each of
        /// those sites; arg is the frame produced by the preceding stream step.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(System.Int32 label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label)
            {
                case 0:  result = BindExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(System.Object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break;
                case 1:  result = EvaluateBody((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(System.Object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break;
                // Restarts the search one element past the matched position state[0], using the
                // original frame state[2], so the later match gets its own prefix segment instead
                // of the one bound in this solution.
                case 2:  result = EvaluateEach(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]); break;
                case 3:
                    // The adjoined environment passes through the static
                    // InternalFunction.addjoinresult before ProcessTemplate reads it, so that
                    // field holds the environment of the most recently processed solution.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(System.Object)arg.getHead());
                    result = ProcessTemplate(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Set once in the constructor; apply acts only on 0 and 1, and for any other value at
        /// stays null, the empty-stream test below fails and apply returns null.
        /// </summary>
        private System.Int32 closureid = 0;
        
        /// <summary>
        /// cid selects the branch taken in apply; env becomes the closure's environment through the
        /// base class.
        /// </summary>
        public RuleClosure(System.Int32 cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Dispatches on closureid, then handles a failed binding step in one place: a
        /// CallXOperator caller gets the empty stream, a symbol exp is returned unchanged and
        /// anything else throws. Example with id 1: args (v c K) has length 3, so BuildBindings
        /// returns a frame and ExecuteRule runs; a two-element args gives the empty stream, and
        /// with exp a symbol apply returns exp.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable at = null;
            switch (closureid)
            {
                case 1: 
                    at = BuildBindings(args, this.env, globals);
                    // getHead takes the frame out of what BuildBindings returned, and the new
                    // environment built on it is the one ExecuteRule evaluates in.
                    if (at != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        result = ExecuteRule(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(System.Object)at.getHead()), globals);
                    break;
                case 0: 
                    at = EvaluateSequence(args, this.env, globals);
                    // An ordinary caller gets only the first match rewritten. With CallXOperator
                    // every match found by the lazy search is rewritten through call label 3, and
                    // flatmap combines the results.
                    if (at != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        if (exp != VolatileSymbols.CallXOperator)
                            result = ProcessTemplate(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(System.Object)at.getHead()), globals);
                        else
                            result = at.flatmap(new GenericInternalFunction(this, 3, new object[]{globals}));
                    
                    break;
            }
            if (at == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                if (exp == VolatileSymbols.CallXOperator)
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    result = exp;
                else
                    throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null?"Out of the language":exp.ToString());
            
            return result;
        }
        
        /// <summary>
        /// Accepts exactly three arguments and binds them in order to VolatileVarsSymbol,
        /// CodeSymbol and ClassNameSymbol in a fresh frame, so (v c K) binds v, c and K. Any other
        /// length returns the empty stream, which apply treats as no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame at1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 3)
            {
                at1 = at1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VolatileSymbols.VolatileVarsSymbol, exp.car)); exp = exp.cdr;
                at1 = at1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VolatileSymbols.CodeSymbol, exp.car)); exp = exp.cdr;
                at1 = at1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VolatileSymbols.ClassNameSymbol, exp.car)); exp = exp.cdr;
                return at1;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Runs the rule body in env, which must hold the bindings from BuildBindings and the
        /// runtime symbols looked up here (Eval, the two environments, IsProfiling, the profiler).
        /// Each step ends with forceAllSolutions so its side effects happen eagerly and in this
        /// order. The return value is read from ResultSymbol, not built from the steps' streams.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The first if step chooses, from IsProfiling, between IsProfilingEnvironments (3654)
            // and FALSE (3653); the second chooses, from that outcome, between sending StartBlock
            // (3656) and TRUE (3655). Forcing it here makes any block open before evaluation
            // starts.
            env.lookupVariable(VolatileSymbols.IsProfiling).flatmap(new ifinternalfunction(3654, 3653, this, env, globals)).flatmap(new ifinternalfunction(3656, 3655, this, env, globals)).forceAllSolutions();
            // Evaluating the volatile-variable list inside the find-volatiles environment records
            // those names before the code is searched. Line 108 does the same with the class name
            // in the synchronize environment. Both have to run before ResultSymbol is computed at
            // line 109, which depends on them. set-info is defined only in those environments: the
            // symbol applied here builds the (set-info ...) node, and eval runs it there.
            env.lookupVariable(VolatileSymbols.EvalSymbol).apply(VolatileSymbols.SetInfoSymbol.apply(env.lookupVariable(VolatileSymbols.VolatileVarsSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(VolatileSymbols.FindVolatilesEnvSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            // The statement after this one defines ResultSymbol by evaluating the code in the
            // find-volatiles environment and then evaluating that result again in the synchronize
            // environment; forcing it makes both evaluations finish before the closing profiler
            // step.
            env.lookupVariable(VolatileSymbols.EvalSymbol).apply(VolatileSymbols.SetInfoSymbol.apply(env.lookupVariable(VolatileSymbols.ClassNameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(VolatileSymbols.SynchVolatileEnvSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VolatileSymbols.ResultSymbol, env.lookupVariable(VolatileSymbols.EvalSymbol).apply(env.lookupVariable(VolatileSymbols.EvalSymbol).apply(env.lookupVariable(VolatileSymbols.CodeSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(VolatileSymbols.FindVolatilesEnvSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(VolatileSymbols.SynchVolatileEnvSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
            // Mirrors the opening step with labels 3658/3657 and 3660/3659 to send FinishBlock, so
            // it must stay after the ResultSymbol definition for the block to cover the
            // evaluation.
            env.lookupVariable(VolatileSymbols.IsProfiling).flatmap(new ifinternalfunction(3658, 3657, this, env, globals)).flatmap(new ifinternalfunction(3660, 3659, this, env, globals)).forceAllSolutions();
            // Reads back the value that defineVariable stored above.
            return env.lookupVariable(VolatileSymbols.ResultSymbol);
        }
        
        /// <summary>
        /// Starts the split search with an empty frame, with the whole list as both the current
        /// position and the start of the prefix. Example: for (a (volatile-id x) b) the one
        /// solution binds FirstSymbol to the segment (a), StatSymbol to (volatile-id x), NameSymbol
        /// to x and SecondSymbol to (b).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame at1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return EvaluateEach(exp, exp, at1, env, globals);
        }
        
        /// <summary>
        /// Walks exp from the current position and returns at the first element that matches,
        /// interleaving that solution with a promise (label 2) that resumes one element further, so
        /// later matches are searched only when the stream is consumed. iseg, the start of the
        /// prefix, never changes; acframe keeps the incoming frame so the resumed search does not
        /// inherit this call's FirstSymbol binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateEach(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame acframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable rec = null;
            // One SegmentAtom is shared by the binding and the loop; setEnd in the loop step moves
            // its end to the current position, so when a match is found FirstSymbol covers the
            // elements from iseg to the matched element.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segatm = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VolatileSymbols.FirstSymbol, segatm));
            for (; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, segatm.setEnd(exp))
            {
                if ((rec = EvaluateHead(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    return rec.interleave(new GenericPromise(this, 2, new object[]{exp, iseg, acframe, env, globals}));
            }
            // Reached only after the loop leaves exp at nil, where EvaluateHead returns the empty
            // stream, so a list with no match yields the empty stream.
            return EvaluateHead(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tries only the first element of exp; on a match, call label 1 binds exp.cdr, the
        /// elements after it, as the suffix. An empty list gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return MatchAndEvaluate(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Reached through call label 1 with the frame from the match; it only binds the remaining
        /// elements and does no further matching.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds SecondSymbol to a segment from exp to the end of the list, so a match at
        /// (volatile-id x) in (a (volatile-id x) b c) gets the suffix (b c). The extended frame
        /// itself is the step's result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VolatileSymbols.SecondSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Matches one element through MatchSchArgs with SingleArgMatcher, passes the resulting
        /// frames through SchMatcherInternalFunction with SqSymbol, and then, through call label 0,
        /// binds StatSymbol to the element. EvaluateEach treats an empty stream from here as a miss
        /// and moves on.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAndEvaluate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            result = new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new SingleArgMatcher(), null), exp, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(VolatileSymbols.SqSymbol, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new SingleArgMatcher(), null), exp, env));
            result = result.flatmap(new GenericInternalFunction(this, 0, new object[]{exp, env, globals}));
            return result;
        }
        
        /// <summary>
        /// Binds the whole matched element rather than just its name, so ProcessTemplate can put it
        /// back between the prefix and the suffix.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VolatileSymbols.StatSymbol, exp));
            return cframe;
        }
        
        /// <summary>
        /// Reassembles the statement list as FirstSymbol appended to StatSymbol consed onto
        /// SecondSymbol, wraps it with SegmentSymbol, evaluates it in the
        /// UnmarkVolatileIdsEnvSymbol environment and splices the result into an inner
        /// SequenceSymbol node. That node goes inside a SynchronizedSymbol node, after a CallSymbol
        /// node holding the GetTypeName identifier and a ParamSymbol node over the ClassNameSymbol
        /// identifier, and before an EmbeddedCommentsSymbol node with two empty segments; an outer
        /// SequenceSymbol wraps it all.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessTemplate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(VolatileSymbols.SequenceSymbol).apply(env.lookupVariable(VolatileSymbols.SynchronizedSymbol).apply(env.lookupVariable(VolatileSymbols.CallSymbol).apply(env.lookupVariable(VolatileSymbols.IdSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)LiteralStrings.GetTypeName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(VolatileSymbols.ParamSymbol).apply(env.lookupVariable(VolatileSymbols.IdSymbol).apply(env.lookupVariable(VolatileSymbols.ClassNameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(VolatileSymbols.SequenceSymbol).apply(env.lookupVariable(VolatileSymbols.EvalSymbol).apply(env.lookupVariable(VolatileSymbols.SegmentSymbol).apply(env.lookupVariable(VolatileSymbols.FirstSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(VolatileSymbols.StatSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(VolatileSymbols.SecondSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(VolatileSymbols.UnmarkVolatileIdsEnvSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(VolatileSymbols.EmbeddedCommentsSymbol).apply(env.lookupVariable(VolatileSymbols.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(VolatileSymbols.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Accepts a form with the VolatileIdSymbol functor and exactly one argument, binding that
        /// argument to NameSymbol.
        /// </summary>
        public class SingleArgMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
        {
            
            /// <summary>
            /// A null from wfeFunctorCheckExpression counts as a mismatch; otherwise the cdr of the
            /// checked form, its argument list, goes to BindSingleElement.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInternal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, VolatileSymbols.VolatileIdSymbol)) != null)
                    return BindSingleElement(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(System.Object)exp).cdr, cframe, env, globals);
                else
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
            /// <summary>
            /// Requires a list of exactly one element: (x) binds NameSymbol to x, while () or (x y)
            /// return the empty stream.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VolatileSymbols.NameSymbol, exp.car));
                    return cframe;
                }
                else
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
            /// <summary>
            /// Entry point for the matcher framework; it hands the element and frame to
            /// MatchInternal unchanged.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                return MatchInternal(exp, cframe, env, globals);
            }
        }
    }
}
