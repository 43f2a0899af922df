/*
 * Exposes a symbol's handle, complete name and type as zero-argument closures selected by an
 * integer id. GetHandle and GetCompleteName are entry points that build a new closure with the
 * matching Compute id and apply it to no arguments, so each Compute body runs in env adjoined with
 * another frame that holds the scratch variable Temp. Each Compute body tests the stored value
 * with IsNull and passes the outcome to ifmethod, which either computes and stores the attribute
 * or returns the value already held. The complete name comes from applying StGetCompleteName to
 * the result of GetHandle.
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
    
    
    public class SymbolIdentityClosure : ClosureAtom {
        
        /// <summary>
        /// Chooses the body apply runs: 0 GetSymbolType, 1 GetHandle, 2 ComputeHandle, 3
        /// GetCompleteName, 4 ComputeCompleteName; set once in the constructor.
        /// </summary>
        private int closureid = 0;
        
        public SymbolIdentityClosure(int cid, Environment env, Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable rulesBg = null;
            switch (closureid) {
                case 4:
                    // Every id here takes no arguments, so a rule matches only when args is
                    // Compound.nil; env is then adjoined with the head of PairFrame.nil before the
                    // body runs.
                    if ((args == Compound.nil)) {
                        rulesBg = PairFrame.nil;
                        result = this.ComputeCompleteName(env.adjoin(((Frame)(rulesBg.getHead()))), globals);
                    }
                    else {
                        rulesBg = KStream.theEmptyStream;
                    }
                    break;
                case 2:
                    if ((args == Compound.nil)) {
                        rulesBg = PairFrame.nil;
                        result = this.ComputeHandle(env.adjoin(((Frame)(rulesBg.getHead()))), globals);
                    }
                    else {
                        rulesBg = KStream.theEmptyStream;
                    }
                    break;
                case 3:
                    if ((args == Compound.nil)) {
                        rulesBg = PairFrame.nil;
                        result = this.GetCompleteName(env.adjoin(((Frame)(rulesBg.getHead()))), globals);
                    }
                    else {
                        rulesBg = KStream.theEmptyStream;
                    }
                    break;
                case 1:
                    if ((args == Compound.nil)) {
                        rulesBg = PairFrame.nil;
                        result = this.GetHandle(env.adjoin(((Frame)(rulesBg.getHead()))), globals);
                    }
                    else {
                        rulesBg = KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    if ((args == Compound.nil)) {
                        rulesBg = PairFrame.nil;
                        result = this.GetSymbolType(env.adjoin(((Frame)(rulesBg.getHead()))), globals);
                    }
                    else {
                        rulesBg = KStream.theEmptyStream;
                    }
                    break;
            }
            // Fallback when no rule matched: a CallXOperator expression yields the empty stream, a
            // bare SymbolAtom is returned as it is, and any other exp throws, with a fixed message
            // when exp is null.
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
        /// Branch bodies for the IsNull tests; labels come in pairs, where the even label computes
        /// and stores an attribute and the odd label returns the value already held.
        /// </summary>
        public override Flowable ifmethod(int label, Environment env, Globals globals) {
            Flowable output = null;
            switch (label) {
                case 1987:
                    output = env.lookupVariable(SymbolNames.Temp);
                    break;
                case 1988:
                    // The environment's GetHandle is applied to no arguments, and its result,
                    // wrapped as a one-element list, is passed to StGetCompleteName; setVariable
                    // stores that outcome in CompleteName.
                    output = env.setVariable(SymbolNames.CompleteName, env.lookupVariable(SymbolNames.StGetCompleteName).apply(env.lookupVariable(SymbolNames.GetHandle).apply(((Compound)(Compound.nil)), null, globals).cross(((InternalFunction)(Compound.consFunc)), Compound.nil), null, globals));
                    break;
                case 1985:
                    output = env.lookupVariable(SymbolNames.Temp);
                    break;
                case 1986:
                    output = env.setVariable(SymbolNames.Handle, env.lookupVariable(SymbolNames.CalcHandle).apply(((Compound)(Compound.nil)), null, globals));
                    break;
                case 1983:
                    // Unlike the other odd labels this returns Type itself, because GetSymbolType
                    // tests Type directly rather than a Temp copy.
                    output = env.lookupVariable(SymbolNames.Type);
                    break;
                case 1984:
                    output = env.setVariable(SymbolNames.Type, env.lookupVariable(SymbolNames.CalcType).apply(((Compound)(Compound.nil)), null, globals));
                    break;
            }
            return output;
        }
        
        public Flowable GetCompleteName(Environment env, Globals globals) {
            // Runs ComputeCompleteName (id 4) in a new closure over env, so the Temp defined there
            // goes into the frame that apply adjoins, not into env itself.
            return new SymbolIdentityClosure(4, env, globals).apply(((Compound)(Compound.nil)), null, globals);
        }
        
        public Flowable ComputeCompleteName(Environment env, Globals globals) {
            // Copies CompleteName into Temp and forces the definition to finish before Temp is
            // read on the next line.
            env.defineVariable(SymbolNames.Temp, env.lookupVariable(SymbolNames.CompleteName)).forceAllSolutions();
            // Crossing Temp with nil through consFunc builds the one-element argument list for
            // IsNull, e.g. Temp = x gives (x); each IsNull result is flat-mapped into label 1988
            // or 1987.
            return env.lookupVariable(SymbolNames.IsNull).apply(env.lookupVariable(SymbolNames.Temp).cross(((InternalFunction)(Compound.consFunc)), Compound.nil), null, globals).flatmap(new ifinternalfunction(1988, 1987, this, env, globals));
        }
        
        public Flowable GetHandle(Environment env, Globals globals) {
            return new SymbolIdentityClosure(2, env, globals).apply(((Compound)(Compound.nil)), null, globals);
        }
        
        public Flowable ComputeHandle(Environment env, Globals globals) {
            env.defineVariable(SymbolNames.Temp, env.lookupVariable(SymbolNames.Handle)).forceAllSolutions();
            return env.lookupVariable(SymbolNames.IsNull).apply(env.lookupVariable(SymbolNames.Temp).cross(((InternalFunction)(Compound.consFunc)), Compound.nil), null, globals).flatmap(new ifinternalfunction(1986, 1985, this, env, globals));
        }
        
        public Flowable GetSymbolType(Environment env, Globals globals) {
            // Tests Type in place, with no Temp and no extra closure, which is why apply calls it
            // directly for id 0.
            return env.lookupVariable(SymbolNames.IsNull).apply(env.lookupVariable(SymbolNames.Type).cross(((InternalFunction)(Compound.consFunc)), Compound.nil), null, globals).flatmap(new ifinternalfunction(1984, 1983, this, env, globals));
        }
    }
}
