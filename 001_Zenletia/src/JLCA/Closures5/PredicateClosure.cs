/*
 * Implements four small predicates as one closure type. apply uses closureid to pick a matcher,
 * which checks the argument list and builds a frame of bindings, and then runs the matching body
 * in the captured environment extended by that frame. A matcher signals failure by returning
 * KStream.theEmptyStream, and apply then falls back on exp: CallXOperatorSymbol gives an empty
 * stream, any other symbol is returned as is, and anything else raises UnknownErrorException. Two
 * bodies write a debug line and then compare a node query against QueryAtoms.ZeroInteger through
 * ifinternalfunction, passing label numbers that ifmethod maps to TRUE or FALSE. One body writes a
 * debug line and returns FALSE, and the last executes a call built from IsVisualComponentSymbol
 * and the bound type.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Closures5
{
    /// <summary>
    /// Each instance serves the one predicate chosen by closureid, and all of them share the env
    /// captured by ClosureAtom.
    /// </summary>
    public class PredicateClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /* public method */
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            /*# Declare a return value */
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // Labels come in the pairs handed to ifinternalfunction below: 2970/2969 from
            // ProcessMatches and 2968/2967 from ProcessBoundValues, and in each pair the first
            // label maps to FALSE and the second to TRUE. Any other label leaves result null.
            switch (label)
            {
                case 2969:
                    result = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                    break;
                case 2970:
                    result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    break;
                case 2967:
                    result = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                    break;
                case 2968:
                    result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    break;
            }
            /*# Return the value */
            return result;
        }

        /* public method */
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Starts from the empty frame PairFrame.nil and keeps the frame returned by
            // addBinding, which is why result is reassigned rather than just called on.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Accepts only a one-element argument list: (x) binds HandleSymbol to x, while () and
            // (x y) both give theEmptyStream, which apply treats as no match.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The element is cast to Flowable so it can be the binding's value, and
                // ProcessMatches reads it back through lookupVariable(HandleSymbol).
                result = result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.HandleSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return result;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /* public method */
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessMatches(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Converts the bound handle with NumberToString, puts IsInterfaceQuery in front, joins
            // the two with StringAppend and passes the text to WriteDebug. Every argument list is
            // built by cross with consFunc ending in Compound.nil, and each apply gets null as
            // exp. forceAllSolutions is called on the result, and the value is then discarded.
            env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.StringAppendSymbol).apply(QueryAtoms.IsInterfaceQuery.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NumberToStringSymbol).apply(env.lookupVariable(SymbolTableAtoms.HandleSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            // Applies IsInterfaceNode to the handle, compares that with QueryAtoms.ZeroInteger
            // through Equal, then flatmaps the comparison through ifinternalfunction with labels
            // 2970 and 2969, which ifmethod maps to FALSE and TRUE. The outcome goes through
            // WriteDebug, and what WriteDebug returns is the predicate's result.
            return env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.EqualSymbol).apply(env.lookupVariable(SymbolTableAtoms.IsInterfaceNodeSymbol).apply(env.lookupVariable(SymbolTableAtoms.HandleSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, QueryAtoms.ZeroInteger.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2970, 2969, this, env, globals)).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        /* public method */
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // No binding is ever added here, so a match returns the bare PairFrame.nil, and apply
            // only tests against theEmptyStream to decide whether a match happened.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Matches only a one-element list whose element is equalp to QueryAtoms.ZeroInteger; a
            // different value, an empty list or a longer list all give theEmptyStream.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(QueryAtoms.ZeroInteger))
                return result;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /* public method */
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForceNegatedGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Writes the one-element list holding IsClassZeroQuery through WriteDebug and forces
            // it, and the body then returns FALSE for every matching call.
            env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(QueryAtoms.IsClassZeroQuery.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }

        /* public method */
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Same one-element test as BindFirstArgument; here the frame feeds ProcessBoundValues
            // instead.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // Binds the lone element under HandleSymbol, the name ProcessBoundValues looks up.
                result = result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.HandleSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return result;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /* public method */
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessBoundValues(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Same debug message shape as in ProcessMatches, but with IsClassQuery in front of the
            // converted handle.
            env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.StringAppendSymbol).apply(QueryAtoms.IsClassQuery.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NumberToStringSymbol).apply(env.lookupVariable(SymbolTableAtoms.HandleSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            // Mirrors ProcessMatches, using IsClassNodeSymbol and the labels 2968 and 2967, which
            // ifmethod maps to FALSE and TRUE.
            return env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.EqualSymbol).apply(env.lookupVariable(SymbolTableAtoms.IsClassNodeSymbol).apply(env.lookupVariable(SymbolTableAtoms.HandleSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, QueryAtoms.ZeroInteger.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2968, 2967, this, env, globals)).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        /* public method */
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypedAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The shape test comes first, so isType is only reached for a one-element list.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The lone element must also pass AMHelper.isType against VjNamesReferenceSymbol.
                // Only then is it bound under TypeSymbol, otherwise theEmptyStream reports no
                // match.
                if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolTableAtoms.VjNamesReferenceSymbol, exp.car, env, globals))
                    result = result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.TypeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                else
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                // Reached only when isType succeeded, so the frame holds exactly one binding.
                return result;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /* public method */
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteWrapped(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolTableAtoms.IsVisualComponentSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolTableAtoms.TypeSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
        /* private field */
        private int closureid = 0;
        /// <summary>
        /// Passes env to ClosureAtom, which apply later reads as this.env, and stores cid as
        /// closureid, the only value apply switches on; ids 0 to 3 each select one predicate.
        /// </summary>
        public PredicateClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) => this.closureid = cid;
        /* public method */
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            /*# Declare a return value */
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            /*# Declare the variable which will conform the bindings */
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindingsCreated = null;
            // Each case runs its matcher on the caller's args in the closure's own env. Only on a
            // match does it run the body in this.env adjoined with the frame's head, so the body
            // can look up HandleSymbol or TypeSymbol. An id outside 0 to 3 leaves both variables
            // null, skips the fallback below and returns null.
            switch (this.closureid)
            {
                // Interface check on a single handle.
                case 3:
                    bindingsCreated = this.BindFirstArgument(args, this.env, globals);
                    // The matcher's Frame is read back through getHead and cast to Frame before
                    // adjoin.
                    if (bindingsCreated != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        result = this.ProcessMatches(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindingsCreated.getHead()), globals);
                    break;
                // Literal match that binds nothing, so adjoin only adds an empty frame.
                case 2:
                    bindingsCreated = this.MatchLiteral(args, this.env, globals);
                    if (bindingsCreated != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        result = this.ForceNegatedGoal(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindingsCreated.getHead()), globals);
                    break;
                // Class check on a single handle, the same flow as case 3.
                case 1:
                    bindingsCreated = this.BindFirstValue(args, this.env, globals);
                    if (bindingsCreated != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        result = this.ProcessBoundValues(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindingsCreated.getHead()), globals);
                    break;
                // ExecuteWrapped reads TypeSymbol, and among these matchers only BindTypedAtom
                // binds it, so this body depends on that frame being adjoined first.
                case 0:
                    bindingsCreated = this.BindTypedAtom(args, this.env, globals);
                    if (bindingsCreated != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        result = this.ExecuteWrapped(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindingsCreated.getHead()), globals);
                    break;
            }
            // Without braces, the else chain belongs to the inner if, so the whole fallback runs
            // only when the matcher reported no match. Example: with args () and exp equal to
            // CallXOperatorSymbol the result is the empty stream; with any other SymbolAtom that
            // symbol is returned unchanged; with exp null the exception message is "Out of the
            // language".
            if (bindingsCreated == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                if (exp == SymbolTableAtoms.CallXOperatorSymbol)
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    result = exp;
                else
                    throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
            /*# Return the value */
            return result;
        }
    }
}
