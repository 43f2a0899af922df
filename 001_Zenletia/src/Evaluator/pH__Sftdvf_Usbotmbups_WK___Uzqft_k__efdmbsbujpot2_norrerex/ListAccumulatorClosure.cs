/*
 * Implements four closures, chosen by closureid, that read or extend two environment variables,
 * FooterComments and HeaderComments. Ids 3 and 1 take no arguments and return the current value of
 * FooterComments and HeaderComments. Ids 2 and 0 take exactly one argument, bind it to Comments in
 * a fresh frame, and store a rebuilt value back into the matching variable. apply checks the
 * argument shape first, adjoins the new frame and runs the body only on a match, and otherwise
 * falls back on exp.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex {
    using System;
    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    
    public class ListAccumulatorClosure : ClosureAtom {
        public Flowable GetAccumulator(Environment env, Globals globals) {
            return env.lookupVariable(SymbolCatalog.FooterComments);
        }
        
        /// <summary>
        /// Succeeds only for a one-element list. For (x) it returns a frame binding Comments to x.
        /// For nil or (x y) it returns KStream.theEmptyStream, which apply treats as a failed
        /// match.
        /// </summary>
        public Flowable MatchSingleValue(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Comments, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable AppendToAccumulator(Environment env, Globals globals) {
            // The current FooterComments and the bound Comments are chained with
            // Compound.appendFunc into an argument list ending in Compound.nil. That list goes to
            // the function bound to Segment, and its result replaces FooterComments. The call
            // returns whatever setVariable returns.
            return env.setVariable(SymbolCatalog.FooterComments, env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.FooterComments).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.Comments).cross(Compound.appendFunc, Compound.nil))
                            , null, globals));
        }
        
        public Flowable GetResultVariable(Environment env, Globals globals) {
            return env.lookupVariable(SymbolCatalog.HeaderComments);
        }
        
        /// <summary>
        /// Same one-argument check as MatchSingleValue; AppendToResult later reads the Comments
        /// binding made here.
        /// </summary>
        public Flowable CaptureSingleItem(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Comments, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable AppendToResult(Environment env, Globals globals) {
            // Mirrors AppendToAccumulator but reads and writes HeaderComments, so the two
            // variables grow independently.
            return env.setVariable(SymbolCatalog.HeaderComments, env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.HeaderComments).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.Comments).cross(Compound.appendFunc, Compound.nil))
                            , null, globals));
        }
        
        /// <summary>
        /// Set once in the constructor and used by apply to dispatch. An id outside 0 to 3 leaves
        /// cframe null, so apply returns null without reaching the fallback.
        /// </summary>
        private int closureid = 0;
        
        public ListAccumulatorClosure(int cid, Environment env, Globals globals) : 
                base(env) {
            closureid = cid;
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable reval = null;
            Flowable cframe = null;
            switch (closureid) {
                case 3:
                    if ((args == Compound.nil)) {
                        cframe = PairFrame.nil;
                        reval = this.GetAccumulator(env.adjoin(((Frame)(cframe.getHead()))), globals);
                    }
                    else {
                        cframe = KStream.theEmptyStream;
                    }
                    break;
                case 2:
                    cframe = this.MatchSingleValue(args, env, globals);
                    if ((cframe != KStream.theEmptyStream)) {
                        reval = this.AppendToAccumulator(env.adjoin(((Frame)(cframe.getHead()))), globals);
                    }
                    break;
                case 1:
                    if ((args == Compound.nil)) {
                        cframe = PairFrame.nil;
                        reval = this.GetResultVariable(env.adjoin(((Frame)(cframe.getHead()))), globals);
                    }
                    else {
                        cframe = KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    cframe = this.CaptureSingleItem(args, env, globals);
                    if ((cframe != KStream.theEmptyStream)) {
                        reval = this.AppendToResult(env.adjoin(((Frame)(cframe.getHead()))), globals);
                    }
                    break;
            }
            // A failed shape check lands here. If exp is CallXOperator the result is the empty
            // stream, and any other symbol is returned unchanged. Anything else raises
            // UnknownErrorException with exp's text, or with a fixed message when exp is null.
            if ((cframe == KStream.theEmptyStream)) {
                if ((exp == SymbolCatalog.CallXOperator)) {
                    reval = KStream.theEmptyStream;
                }
                else if ((exp is SymbolAtom)) {
                    reval = exp;
                }
                else {
                    throw new UnknownErrorException(((exp == null) ? "Out of the language" : exp.ToString()));
                }
            }
            return reval;
        }
    }
}
