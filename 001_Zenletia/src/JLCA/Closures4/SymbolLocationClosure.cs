/*
 * Provides a symbol's location attributes (parent, path and whether it comes from the user)
 * through closures selected by an integer id. Ids 0, 2 and 4 are entry points that build a new
 * closure with ids 1, 3 and 5 and apply it to no arguments. Those Compute bodies copy the stored
 * attribute into Temp in the adjoined frame and test it with IsNull. ifmethod then either returns
 * Temp or fills the attribute by passing the result of the environment's GetHandle to StGetParent,
 * StGetPath or StIsFromUser, so all three attributes are derived from the handle.
 */
namespace Zenletia.JLCA.Closures4 {
    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    
    
    public class SymbolLocationClosure : ClosureAtom {
        
        /// <summary>
        /// Set by the constructor; each Get entry point at id n runs the Compute body at id n+1 (0
        /// to 1, 2 to 3, 4 to 5).
        /// </summary>
        private int closureid = 0;
        
        public SymbolLocationClosure(int cid, Environment env, Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// A rule matches only for an empty argument list; for example apply(Compound.nil, null,
        /// globals) with id 3 runs ComputePath in env adjoined with the head of PairFrame.nil.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable rulesBg = null;
            switch (closureid) {
                case 5:
                    if ((args == Compound.nil)) {
                        rulesBg = PairFrame.nil;
                        result = this.ComputeFromUser(env.adjoin(((Frame)(rulesBg.getHead()))), globals);
                    }
                    else {
                        // A non-empty argument list leaves rulesBg as the empty stream, which the
                        // check after the switch treats as a failed match.
                        rulesBg = KStream.theEmptyStream;
                    }
                    break;
                case 3:
                    if ((args == Compound.nil)) {
                        rulesBg = PairFrame.nil;
                        result = this.ComputePath(env.adjoin(((Frame)(rulesBg.getHead()))), globals);
                    }
                    else {
                        rulesBg = KStream.theEmptyStream;
                    }
                    break;
                case 1:
                    if ((args == Compound.nil)) {
                        rulesBg = PairFrame.nil;
                        result = this.ComputeParent(env.adjoin(((Frame)(rulesBg.getHead()))), globals);
                    }
                    else {
                        rulesBg = KStream.theEmptyStream;
                    }
                    break;
                case 4:
                    if ((args == Compound.nil)) {
                        rulesBg = PairFrame.nil;
                        result = this.GetFromUser(env.adjoin(((Frame)(rulesBg.getHead()))), globals);
                    }
                    else {
                        rulesBg = KStream.theEmptyStream;
                    }
                    break;
                case 2:
                    if ((args == Compound.nil)) {
                        rulesBg = PairFrame.nil;
                        result = this.GetPath(env.adjoin(((Frame)(rulesBg.getHead()))), globals);
                    }
                    else {
                        rulesBg = KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    if ((args == Compound.nil)) {
                        rulesBg = PairFrame.nil;
                        result = this.GetParent(env.adjoin(((Frame)(rulesBg.getHead()))), globals);
                    }
                    else {
                        rulesBg = KStream.theEmptyStream;
                    }
                    break;
            }
            // Unmatched call: under CallXOperator the result is the empty stream, a SymbolAtom exp
            // is returned unchanged, and any other exp throws, using a fixed message when exp is
            // null.
            if ((rulesBg == KStream.theEmptyStream)) {
                if ((exp == SymbolNames.CallXOperator)) {
                    result = KStream.theEmptyStream;
                }
                else {
                    if ((exp is SymbolAtom)) {
                        result = exp;
                    }
                    else {
                        throw new UnknownErrorException(((exp == null) ? "Out of the language" : exp.ToString()));
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Paired branch bodies reached through ifinternalfunction: odd labels 1989, 1991 and 1993
        /// return the held Temp, while even labels 1990, 1992 and 1994 compute and store Parent,
        /// Path and FromUser.
        /// </summary>
        public override Flowable ifmethod(int label, Environment env, Globals globals) {
            Flowable output = null;
            switch (label) {
                case 1993:
                    output = env.lookupVariable(SymbolNames.Temp);
                    break;
                case 1994:
                    // GetHandle is read from the environment and applied to no arguments; its
                    // result becomes the single argument of StIsFromUser, and whatever setVariable
                    // returns after storing FromUser is this branch's output.
                    output = env.setVariable(SymbolNames.FromUser, env.lookupVariable(SymbolNames.StIsFromUser).apply(env.lookupVariable(SymbolNames.GetHandle).apply(((Compound)(Compound.nil)), null, globals).cross(((InternalFunction)(Compound.consFunc)), Compound.nil), null, globals));
                    break;
                case 1991:
                    output = env.lookupVariable(SymbolNames.Temp);
                    break;
                case 1992:
                    // Same derivation as label 1994, with StGetPath and the Path variable.
                    output = env.setVariable(SymbolNames.Path, env.lookupVariable(SymbolNames.StGetPath).apply(env.lookupVariable(SymbolNames.GetHandle).apply(((Compound)(Compound.nil)), null, globals).cross(((InternalFunction)(Compound.consFunc)), Compound.nil), null, globals));
                    break;
                case 1989:
                    output = env.lookupVariable(SymbolNames.Temp);
                    break;
                case 1990:
                    output = env.setVariable(SymbolNames.Parent, env.lookupVariable(SymbolNames.StGetParent).apply(env.lookupVariable(SymbolNames.GetHandle).apply(((Compound)(Compound.nil)), null, globals).cross(((InternalFunction)(Compound.consFunc)), Compound.nil), null, globals));
                    break;
            }
            return output;
        }
        
        public Flowable ComputeFromUser(Environment env, Globals globals) {
            // Temp is defined in the frame adjoined by apply, so it does not replace a Temp in
            // env, and it is forced before the IsNull test below reads it.
            env.defineVariable(SymbolNames.Temp, env.lookupVariable(SymbolNames.FromUser)).forceAllSolutions();
            // The one-element list (Temp) goes to IsNull, and each result is flat-mapped into
            // label 1994 or 1993.
            return env.lookupVariable(SymbolNames.IsNull).apply(env.lookupVariable(SymbolNames.Temp).cross(((InternalFunction)(Compound.consFunc)), Compound.nil), null, globals).flatmap(new ifinternalfunction(1994, 1993, this, env, globals));
        }
        
        public Flowable GetFromUser(Environment env, Globals globals) {
            // A new closure with id 5 gives ComputeFromUser its own frame; the null exp is never
            // consulted because the arguments are empty.
            return new SymbolLocationClosure(5, env, globals).apply(((Compound)(Compound.nil)), null, globals);
        }
        
        public Flowable ComputePath(Environment env, Globals globals) {
            env.defineVariable(SymbolNames.Temp, env.lookupVariable(SymbolNames.Path)).forceAllSolutions();
            return env.lookupVariable(SymbolNames.IsNull).apply(env.lookupVariable(SymbolNames.Temp).cross(((InternalFunction)(Compound.consFunc)), Compound.nil), null, globals).flatmap(new ifinternalfunction(1992, 1991, this, env, globals));
        }
        
        public Flowable GetPath(Environment env, Globals globals) {
            return new SymbolLocationClosure(3, env, globals).apply(((Compound)(Compound.nil)), null, globals);
        }
        
        public Flowable ComputeParent(Environment env, Globals globals) {
            env.defineVariable(SymbolNames.Temp, env.lookupVariable(SymbolNames.Parent)).forceAllSolutions();
            // Parent follows the same pattern as FromUser, with labels 1990 and 1989.
            return env.lookupVariable(SymbolNames.IsNull).apply(env.lookupVariable(SymbolNames.Temp).cross(((InternalFunction)(Compound.consFunc)), Compound.nil), null, globals).flatmap(new ifinternalfunction(1990, 1989, this, env, globals));
        }
        
        public Flowable GetParent(Environment env, Globals globals) {
            // Entry point for id 0, which reaches ComputeParent through id 1.
            return new SymbolLocationClosure(1, env, globals).apply(((Compound)(Compound.nil)), null, globals);
        }
    }
}
