/*
 * Implements four symbol operations as one closure class selected by id: reading the parent of the
 * current class, setting the context classification, setting the parameter list, and returning
 * nil. Id 3 takes no arguments, while ids 0, 1 and 2 first run a matcher that accepts exactly one
 * argument and binds it in a frame. The setter then reads that binding from env adjoined with the
 * matched frame. Arguments that fail to match fall through to the shared fallback, which returns
 * the empty stream, echoes a symbol or throws.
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
    
    
    public class SymbolOperationsClosure : ClosureAtom {
        
        /// <summary>
        /// Selects the operation: 0 ReturnNil, 1 SetParametersList, 2 SetContextClassification, 3
        /// GetParentOfCurrentClass.
        /// </summary>
        private int closureid = 0;
        
        public SymbolOperationsClosure(int cid, Environment env, Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable rulesBg = null;
            switch (closureid) {
                case 3:
                    if ((args == Compound.nil)) {
                        rulesBg = PairFrame.nil;
                        result = this.GetParentOfCurrentClass(env.adjoin(((Frame)(rulesBg.getHead()))), globals);
                    }
                    else {
                        rulesBg = KStream.theEmptyStream;
                    }
                    break;
                case 2:
                    // The matcher's frame, or the empty stream on failure, is kept in rulesBg so
                    // the fallback below can tell whether a rule applied.
                    rulesBg = this.MatchClassificationArgs(args, env, globals);
                    if ((rulesBg != KStream.theEmptyStream)) {
                        result = this.SetContextClassification(env.adjoin(((Frame)(rulesBg.getHead()))), globals);
                    }
                    break;
                case 1:
                    rulesBg = this.MatchParametersArgs(args, env, globals);
                    if ((rulesBg != KStream.theEmptyStream)) {
                        result = this.SetParametersList(env.adjoin(((Frame)(rulesBg.getHead()))), globals);
                    }
                    break;
                case 0:
                    rulesBg = this.MatchIgnoredArgs(args, env, globals);
                    if ((rulesBg != KStream.theEmptyStream)) {
                        result = this.ReturnNil(env.adjoin(((Frame)(rulesBg.getHead()))), globals);
                    }
                    break;
            }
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
        
        public Flowable GetParentOfCurrentClass(Environment env, Globals globals) {
            // Builds the call form (GetParent), passes it with the CurrentClassRef value to
            // MUtils.theexecuting, and applies the result to no arguments.
            return MUtils.theexecuting(new Compound(((Sexp)(SymbolNames.GetParent)), ((Compound)(Compound.nil))), env.lookupVariable(SymbolNames.CurrentClassRef)).apply(((Compound)(Compound.nil)), null, globals);
        }
        
        public Flowable MatchClassificationArgs(Compound exp, Environment env, Globals globals) {
            Frame result = PairFrame.nil;
            // Exactly one argument is accepted: (a) binds Value to a, while () fails the first
            // test and (a b) fails because its cdr is not nil.
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                result = result.addBinding(new Binding(SymbolNames.Value, ((Flowable)(exp.car))));
                return result;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable SetContextClassification(Environment env, Globals globals) {
            // Value was bound by MatchClassificationArgs in the frame adjoined by apply, so this
            // assigns the caller's single argument to ContextClassification.
            return env.setVariable(SymbolNames.ContextClassification, env.lookupVariable(SymbolNames.Value));
        }
        
        public Flowable MatchParametersArgs(Compound exp, Environment env, Globals globals) {
            Frame result = PairFrame.nil;
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                result = result.addBinding(new Binding(SymbolNames.Params, ((Flowable)(exp.car))));
                return result;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable SetParametersList(Environment env, Globals globals) {
            // Params comes from MatchParametersArgs in the same way.
            return env.setVariable(SymbolNames.ParametersList, env.lookupVariable(SymbolNames.Params));
        }
        
        public Flowable MatchIgnoredArgs(Compound exp, Environment env, Globals globals) {
            Frame result = PairFrame.nil;
            // Same one-argument rule as MatchClassificationArgs, so id 0 still rejects empty or
            // longer argument lists.
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                result = result.addBinding(new Binding(SymbolNames.Value, ((Flowable)(exp.car))));
                return result;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable ReturnNil(Environment env, Globals globals) {
            // Yields nil whatever the single argument was.
            return Compound.nil;
        }
    }
}
