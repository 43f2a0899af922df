/*
 * Dispatches rule bodies and pattern matches for a Kablok closure by checking the runtime type or
 * functor shape of a value read from the environment, then choosing a branch. The matcher methods
 * share one protocol: given an expression and a frame, each returns KStream.theEmptyStream for no
 * match, or else the frame, sometimes extended with new bindings. The calling dispatcher adjoins
 * that frame to env before it runs the chosen branch. DispatchRule, DispatchChildRule and
 * DispatchQuery try a type test first and a pass-through matcher second, so the type test decides
 * which call is made, and FALSE comes back only when both matchers yield the empty stream.
 * ApplyRuleSet runs the two InternalType dispatchers, stores their results in variables and then
 * calls Arrow, while EvaluateGoal and TryExecuteGuarded chain calls through functions looked up by
 * symbol in env.
 */
namespace Zenletia.JLCA.Closures4 {
    using System;
    
    
    public partial class RuleClosureAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// Type-test matcher: yields the empty stream unless expr passes AMHelper.isType for
        /// VjPrimitiveType in env; otherwise it returns cframe without adding bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireType(
                    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolNames.VjPrimitiveType, expr, env, globals)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        
        /// <summary>
        /// Matches anything by returning cframe as given, so a dispatcher branch guarded by it acts
        /// as a default.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassFrame(
                    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe;
        }
        
        /// <summary>
        /// Evaluates the two InternalType dispatchers and stores their results, then calls the
        /// Arrow function with the InternalType value as its single argument and returns that
        /// call's result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRuleSet(
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // DispatchChildRule runs first and its result is stored in ATypeHandle;
            // forceAllSolutions is called on what setVariable returns, so the assignment is
            // evaluated before the next line runs.
            env.setVariable(SymbolNames.ATypeHandle, DispatchChildRule(env, globals)).forceAllSolutions();
            // The same step stores DispatchRule's result in TrueATypeWithoutTransCompleteName;
            // neither dispatcher in this file reads ATypeHandle or
            // TrueATypeWithoutTransCompleteName.
            env.setVariable(SymbolNames.TrueATypeWithoutTransCompleteName, DispatchRule(env, globals)).forceAllSolutions();
            // cross with consFunc and nil conses the InternalType value onto the empty list,
            // building the one-element argument list (InternalType) for Arrow; null goes in the
            // middle apply slot, as in every apply call in this class.
            return env.lookupVariable(SymbolNames.Arrow).apply(env.lookupVariable(SymbolNames.InternalType).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Chooses how to read a name from the InternalType value. A primitive type gets a call
        /// built by MUtils.theexecuting from the symbol CompleteName and an empty argument list;
        /// any other value gets the same kind of call built from GetCompleteName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchRule(
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Only the head of the InternalType stream is tested, so later solutions in that
            // stream play no part in choosing the branch.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp subject = env.lookupVariable(SymbolNames.InternalType).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            // Matching starts from the empty PairFrame.nil; RequireTypeFirst returns that same
            // frame on success, so the adjoined frame adds no bindings here.
            if (((match = RequireTypeFirst(subject, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                // The head of the match is cast to Frame and adjoined to env, and the branch body
                // evaluates in that extended env.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead())));
                // theexecuting pairs the call form (CompleteName) with the InternalType value;
                // applying it to an empty argument list runs it, and the resulting stream is
                // returned as the rule's value.
                return Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolNames.CompleteName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolNames.InternalType)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            else if (((match = CheckAltFrame(subject, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                // Reached when the type test fails; CheckAltFrame returns the frame it receives,
                // so this branch serves as the default.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead())));
                // Same call shape as the primitive branch, but built from GetCompleteName.
                return Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolNames.GetCompleteName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolNames.InternalType)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            else {
                // Only reached if both matchers return the empty stream.
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        
        /// <summary>
        /// Default matcher for DispatchRule: returns cframe unchanged whatever expr is.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAltFrame(
                    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe;
        }
        
        /// <summary>
        /// Same test as RequireType, used as the first branch of DispatchRule: the empty stream
        /// when expr is not VjPrimitiveType, cframe otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireTypeFirst(
                    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolNames.VjPrimitiveType, expr, env, globals)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        
        /// <summary>
        /// Chooses how to read a handle from the InternalType value: a primitive type takes the
        /// branch built from Handle, and any other value takes the branch built from GetHandle.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchChildRule(
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // As in DispatchRule, only the head of the InternalType value is tested.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp subject = env.lookupVariable(SymbolNames.InternalType).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            // RequireChildType performs the VjPrimitiveType test on the empty starting frame.
            if (((match = RequireChildType(subject, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead())));
                // This branch returns what theexecuting yields for the Handle form without calling
                // apply on it, unlike the GetHandle branch below.
                return Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolNames.Handle, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolNames.InternalType));
            }
            else if (((match = PassChildFrame(subject, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                // PassChildFrame returns its frame unchanged, so this is the default branch for
                // subjects that fail the type test.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead())));
                // The GetHandle form is applied to an empty argument list and its stream is
                // returned.
                return Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolNames.GetHandle, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolNames.InternalType)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            else {
                // Only reached if both matchers return the empty stream.
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        
        /// <summary>
        /// Default matcher for DispatchChildRule: returns cframe unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassChildFrame(
                    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe;
        }
        
        /// <summary>
        /// VjPrimitiveType test used by DispatchChildRule: the empty stream on failure, and cframe
        /// without new bindings on success.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireChildType(
                    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolNames.VjPrimitiveType, expr, env, globals)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        
        /// <summary>
        /// Matches an expression whose functor is DollarArray and passes its argument list to
        /// AddRuleBinding; any other shape gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryFunctorRule(
                    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // wfeFunctorCheckExpression returns null when exp lacks the DollarArray functor;
            // otherwise its result replaces exp and is treated as a Compound.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarArray)) != null) {
                // cdr skips the functor and leaves the argument list.
                return AddRuleBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                // Not a DollarArray form, so no frame is produced.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds InternalType to the first argument and passes the rest to AddSegmentBinding; an
        /// empty argument list fails the match. For a DollarArray form with arguments a, b, c,
        /// InternalType becomes a and the remaining list (b c) goes on.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddRuleBinding(
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // A DollarArray form with no arguments has nil here and yields the empty stream.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // addBinding returns the frame to use from here on, so its result is assigned back
                // to cframe.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.InternalType, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                // Advancing past the first element leaves exp holding the remaining arguments,
                // which may be nil.
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The remaining list is passed both as the segment start and as iseg.
            return AddSegmentBinding(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Dims to a SegmentAtom built from exp with Compound.nil as its second argument, and
        /// returns the frame as a successful match. This step has no failing case, so with the
        /// remainder (b c) Dims covers b and c, and with nil the match still succeeds.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Dims, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
        
        /// <summary>
        /// Chooses a result from the Expression value: a VjReference subject has the call built
        /// from GetCompleteName applied to it, and any other subject yields the QueryFallback
        /// marker.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchQuery(
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Only the head of the Expression stream is tested.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp subject = env.lookupVariable(SymbolNames.Expression).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            // RequireQueryType tests for VjReference, whereas the other dispatchers test for
            // VjPrimitiveType.
            if (((match = RequireQueryType(subject, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead())));
                // The call is applied with an empty argument list and targets the Expression
                // value, not InternalType.
                return Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolNames.GetCompleteName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolNames.Expression)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            else if (((match = PassQueryFrame(subject, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                // PassQueryFrame returns its frame unchanged, which makes this the default branch;
                // the adjoined env is not used afterwards because the branch returns a constant.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead())));
                // The QueryFallback marker is returned as is, and no call is made on the subject.
                return ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Markers.QueryFallback));
            }
            else {
                // Only reached if both matchers return the empty stream.
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        
        /// <summary>
        /// Default matcher for DispatchQuery: returns cframe unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassQueryFrame(
                    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe;
        }
        
        /// <summary>
        /// VjReference type test: the empty stream on failure, cframe unchanged on success.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireQueryType(
                    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolNames.VjReference, expr, env, globals)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        
        /// <summary>
        /// Calls StInherits on two arguments inside a try block. A UserThrownKablokException raised
        /// during the call is either rethrown or handed to a handler closure, and any other
        /// exception propagates unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryExecuteGuarded(
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            try {
                // The argument list is (ComMsDxmediaBehaviorHandle value, result of the GetHandle
                // call on AType), built by two cross steps with consFunc that end in nil; each
                // solution of the StInherits call is then flatmapped through an ifinternalfunction
                // built with this closure, env and globals.
                result = env.lookupVariable(SymbolNames.StInherits).apply(env.lookupVariable(SymbolNames.ComMsDxmediaBehaviorHandle).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolNames.GetHandle, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolNames.AType)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1908, 1907, this, env, globals));
            }
            catch (Zenletia.Kablok.Runtime.exceptions.UserThrownKablokException thrown) {
                // The thrown type is run through BindExpression, which binds Ex to it; when that
                // yields the empty stream the exception is treated as unhandled.
                if ((BindExpression(thrown.type, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    // Rethrowing the same object keeps its type and data for an outer handler.
                    throw thrown;
                }
                // Otherwise the handler is a new RuleClosureAtom over env, and its stream is
                // flatmapped through a KCatchInternalFunction that carries the thrown exception.
                result = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(new RuleClosureAtom(3, env, globals))).flatmap(new Zenletia.Kablok.Runtime.utils.KCatchInternalFunction(thrown, globals));
            }
            // result holds either the guarded call's stream or the handler's stream.
            return result;
        }
        
        /// <summary>
        /// Accepts an argument list of exactly one element and binds E to it in a fresh frame. For
        /// (x), E becomes x; for () or (x y), the match fails with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Both checks are needed: the non-nil test rules out no arguments, and the nil cdr
            // test rules out more than one.
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                // The binding starts from PairFrame.nil, so the returned frame holds only E.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.E, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Writes E through WriteDebug, compares E with the quoted CancelMigration symbol and
        /// passes the comparison result through an ifinternalfunction, then writes the RuleBodyDone
        /// marker and returns nil. Each step is forced before the next, so the WriteDebug calls
        /// happen in that order.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteRuleBody(
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // E is read from env, and BindSingleArgument is the matcher in this file that binds
            // it; its value is passed to WriteDebug as a one-element list.
            env.lookupVariable(SymbolNames.WriteDebug).apply(env.lookupVariable(SymbolNames.E).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
            // QuotedAtom makes the comparison against the symbol CancelMigration itself rather
            // than a variable of that name. The IsEqual result is flatmapped through an
            // ifinternalfunction built with this closure and env, then forced so that any branch
            // it runs completes here.
            env.lookupVariable(SymbolNames.IsEqual).apply(env.lookupVariable(SymbolNames.E).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(SymbolNames.CancelMigration))).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1910, 1909, this, env, globals)).forceAllSolutions();
            env.lookupVariable(SymbolNames.WriteDebug).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Markers.RuleBodyDone)).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
            // The body's value is always nil; the results of the calls above are discarded after
            // forcing.
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        
        /// <summary>
        /// Writes the BeforeThrow marker through WriteDebug, then calls Throw with E as its only
        /// argument and returns whatever that call yields.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteAndUnify(
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Forced so the marker is written before Throw runs.
            env.lookupVariable(SymbolNames.WriteDebug).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Markers.BeforeThrow)).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
            // Throw is looked up in env and applied to the list (E).
            return env.lookupVariable(SymbolNames.Throw).apply(env.lookupVariable(SymbolNames.E).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Binds Ex to exp on top of cframe and returns the extended frame; the match does not test
        /// exp, so its result does not depend on the value of exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(
                    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // exp is bound as given, with no type check on it.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Ex, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
            result = cframe;
            return result;
        }
        
        /// <summary>
        /// Matches anything by returning cframe unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassBindFrame(
                    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe;
        }
        
        /// <summary>
        /// Computes a subject by chaining DollarDot, DollarCall and Arrow over Expr. It then either
        /// expands the subject as a PercentCall form and returns Result through FinishGoal, or
        /// binds it to X and returns X.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGoal(
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Read inside out: DollarDot gets the list (Expr value, GoalArgument marker); its
            // stream is wrapped as a one-element list for DollarCall, that result is wrapped the
            // same way for Arrow, and only the head of Arrow's stream becomes the subject.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp subject = env.lookupVariable(SymbolNames.Arrow).apply(env.lookupVariable(SymbolNames.DollarCall).apply(env.lookupVariable(SymbolNames.DollarDot).apply(env.lookupVariable(SymbolNames.Expr).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Markers.GoalArgument)).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // frame starts as PairFrame.nil; TryGoalFunctor fails unless the subject has the
            // PercentCall functor and a non-empty argument list.
            if (((match = TryGoalFunctor(subject, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                // The head of the first match is adjoined to env, and FinishGoal reads Result from
                // that extended env.
                return FinishGoal(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead()))), globals);
            }
            else if (((match = BindGoalFrame(subject, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                // BindGoalFrame binds X to the subject, so this default branch returns the subject
                // itself through the X lookup.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead())));
                return env.lookupVariable(SymbolNames.X);
            }
            else {
                // Only reached if both matchers return the empty stream.
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        
        /// <summary>
        /// Binds X to expr on top of cframe and returns the frame; expr is not inspected.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGoalFrame(
                    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.X, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(expr))));
            return cframe;
        }
        
        /// <summary>
        /// Writes the GoalResult marker and then the Result value through WriteDebug, forcing each
        /// so they appear in that order, and returns Result looked up again from env.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishGoal(
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            env.lookupVariable(SymbolNames.WriteDebug).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Markers.GoalResult)).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
            env.lookupVariable(SymbolNames.WriteDebug).apply(env.lookupVariable(SymbolNames.Result).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
            return env.lookupVariable(SymbolNames.Result);
        }
        
        /// <summary>
        /// Matches an expression whose functor is PercentCall and passes its argument list to
        /// ExpandGoalArgs; anything else gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryGoalFunctor(
                    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // wfeFunctorCheckExpression returns null for other shapes; a non-null result replaces
            // exp.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.PercentCall)) != null) {
                return ExpandGoalArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the first argument with MatchBindingForm and, for each frame that yields, runs a
        /// delayed call on this object with the remaining arguments. An empty argument list gives
        /// the empty stream, so a PercentCall form with no arguments falls through to BindGoalFrame
        /// in EvaluateGoal.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandGoalArgs(
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // matches is the stream of frames from MatchBindingForm; if it has no solutions,
                // the flatmap below yields none either.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchBindingForm(exp.car, cframe, env, globals);
                RuleClosureAtom target = this;
                // callIndex and callArgs are handed to GenericInternalFunction, with this object
                // as its DelayedCallInterface target.
                int callIndex = 23;
                // The three slots hold, in order, the remaining argument list, env and globals.
                object[] callArgs = new object [ 3];
                callArgs[0] = exp.cdr;
                callArgs[1] = env;
                callArgs[2] = globals;
                // flatmap applies the delayed call to each frame from MatchBindingForm and joins
                // the resulting streams.
                return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(target)), callIndex, callArgs));
            }
            else {
                // An empty argument list produces no frame.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    }
}
