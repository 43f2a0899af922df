/*
 * Implements two closures chosen by closureid: id 0 takes no arguments and returns Compound.nil,
 * and id 1 takes exactly one argument and runs EvaluateBody. EvaluateBody brackets its work with
 * environment changes. It saves CurrentMethod, marks the closure as current and inside a function,
 * computes a result through ResolveAlternative, then appends header comments, that result and
 * footer comments to InstanceBlocks before restoring the flags. ResolveAlternative,
 * TryMatchFunctor, MatchTail, BindSegment and BindExpression form a small matcher that decides
 * what that result is.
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
    
    public class RuleClosure : ClosureAtom {
        /// <summary>
        /// Accepts a one-element list but binds nothing, so EvaluateBody sees no binding for the
        /// argument. Nil or longer lists return the empty stream.
        /// </summary>
        public Flowable MatchSingleArgument(Compound exp, Environment env, Globals globals) {
            Frame frame1 = PairFrame.nil;
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                return frame1;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable EvaluateBody(Environment env, Globals globals) {
            // Each step ends in forceAllSolutions so its side effect happens at once and in this
            // order. OldCurrentMethod is defined on this call's environment so the restore at the
            // end finds the value saved here.
            env.defineVariable(SymbolCatalog.OldCurrentMethod, env.lookupVariable(SymbolCatalog.CurrentMethod)).forceAllSolutions();
            env.setVariable(SymbolCatalog.CurrentMethod, env.lookupVariable(SymbolCatalog.Self)).forceAllSolutions();
            env.setVariable(SymbolCatalog.InsideFunction, Globals.TRUE).forceAllSolutions();
            env.setVariable(SymbolCatalog.NewVarCountersLocal, env.lookupVariable(SymbolCatalog.Bag).apply(Compound.nil, null, globals)).forceAllSolutions();
            // Result is computed after CurrentMethod and InsideFunction are set and before the
            // header and footer comments are read.
            env.defineVariable(SymbolCatalog.Result, ResolveAlternative(env, globals)).forceAllSolutions();
            // InstanceBlocks, the header comments, Result and the footer comments are chained with
            // Compound.appendFunc in that order. The list is passed to Segment, whose value
            // replaces InstanceBlocks.
            env.setVariable(SymbolCatalog.InstanceBlocks, env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.InstanceBlocks).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.GetHeaderComments).apply(Compound.nil, null, globals).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.Result).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.GetFooterComments).apply(Compound.nil, null, globals).cross(Compound.appendFunc, Compound.nil))))
                            , null, globals)).forceAllSolutions();
            env.setVariable(SymbolCatalog.InsideFunction, Globals.FALSE).forceAllSolutions();
            env.setVariable(SymbolCatalog.CurrentMethod, env.lookupVariable(SymbolCatalog.OldCurrentMethod)).forceAllSolutions();
            // The body always returns Compound.nil; its effect lies in the environment updates.
            return Compound.nil;
        }
        
        public Flowable ResolveAlternative(Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            // Arrow is called with a one-element list holding Block, built with Compound.consFunc,
            // and only the first solution is kept.
            Sexp expr = env.lookupVariable(SymbolCatalog.Arrow).apply(env.lookupVariable(SymbolCatalog.Block).cross(Compound.consFunc, Compound.nil), null, globals).getHead();
            Flowable func = null;
            // For example, if expr is (SeqMarker a b), Rest is bound to a segment over (a b) and
            // returned. Otherwise BindExpression binds Else to expr itself, and that is returned.
            if ((func = this.TryMatchFunctor(expr, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin(((Frame)(func.getHead())));
                return env.lookupVariable(SymbolCatalog.Rest);
            }
            else if ((func = this.BindExpression(expr, PairFrame.nil, env, globals)) 
                        != KStream.theEmptyStream) {
                env = env.adjoin(((Frame)(func.getHead())));
                return env.lookupVariable(SymbolCatalog.Else);
            }
            return Globals.FALSE;
        }
        
        public Flowable BindExpression(Sexp expr, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Else, expr));
            return cframe;
        }
        
        public Flowable TryMatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // A non-null return from wfeFunctorCheckExpression with SeqMarker counts as a match.
            // The cdr of that result is then passed to MatchTail.
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SeqMarker)) != null)) {
                return this.MatchTail(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            return this.BindSegment(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // The segment runs from the start of the tail to Compound.nil, so it covers the whole
            // tail.
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
        
        public Flowable EmptyResult(Environment env, Globals globals) {
            return Compound.nil;
        }
        
        private int closureid = 0;
        
        public RuleClosure(int cid, Environment env, Globals globals) : 
                base(env) {
            closureid = cid;
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable reval = null;
            Flowable cframe = null;
            switch (closureid) {
                case 1:
                    cframe = this.MatchSingleArgument(args, env, globals);
                    if ((cframe != KStream.theEmptyStream)) {
                        reval = this.EvaluateBody(env.adjoin(((Frame)(cframe.getHead()))), globals);
                    }
                    break;
                case 0:
                    if ((args == Compound.nil)) {
                        cframe = PairFrame.nil;
                        reval = this.EmptyResult(env.adjoin(((Frame)(cframe.getHead()))), globals);
                    }
                    else {
                        cframe = KStream.theEmptyStream;
                    }
                    break;
            }
            // As in ListAccumulatorClosure, a failed match returns the empty stream for
            // CallXOperator and returns any other symbol unchanged. Anything else throws
            // UnknownErrorException.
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
