/*
 * Implements a family of closures, selected by an integer id, that bind their argument into a
 * fresh frame and then call functions looked up by symbol in the captured environment. apply
 * checks the argument count the id expects: one value for ids 0, 2 and 3, and none for id 1. It
 * then adjoins the resulting frame and runs the matching body; a count mismatch goes to a fallback
 * that returns the empty stream, echoes a symbol, or throws. Id 2 builds a statement result by
 * mapping a fresh id-3 closure over the labels and handing the list to the label-statement marker
 * function. Ids 0 and 1 write and read the same embedded-comments variable, so a call through id 0
 * changes what id 1 returns afterwards.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__puifs_tubufnfout_norrerex
{
    public class ScopedBindingClosure : ClosureAtom
    {
        /// <summary>
        /// Branch bodies for the conditional in ExecuteBody, which passes labels 2100 and 2099 to
        /// ifinternalfunction; any other label leaves reval null.
        /// </summary>
        public override Flowable ifmethod(int label, Environment env, Globals globals)
        {
            Flowable reval = null;

            switch (label)
            {
                // Calls the process-statement-alone function with a one-element list holding the
                // current statement value.
                case 2099: reval = env.lookupVariable(StatementSymbols.ProcessStatementAloneSymbol)
                        .apply(env.lookupVariable(StatementSymbols.StatementSymbol).cross(Compound.consFunc, (Flowable)Compound.nil),
                            (Flowable)null,
                            globals);
                    break;
                // Same call shape as label 2099, but hands the statement to the arrow function
                // instead.
                case 2100: reval = env.lookupVariable(StatementSymbols.ArrowSymbol)
                        .apply(env.lookupVariable(StatementSymbols.StatementSymbol).cross(Compound.consFunc, (Flowable)Compound.nil),
                            (Flowable)null,
                            globals);
                    break;
            }

            return reval;
        }

        /// <summary>
        /// Selects which body apply runs; it is fixed at construction.
        /// </summary>
        private int closureid = 0;

        /// <summary>
        /// The environment goes to the base class and becomes the env that apply extends; globals
        /// is not kept.
        /// </summary>
        public ScopedBindingClosure(int cid, Environment env, Globals globals):base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Each branch first tries to bind args into a frame, and only on success evaluates its
        /// body in env extended by that frame.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable reval = null;
            Flowable cf = null;

            switch (closureid)
            {
                // Id 3 takes exactly one argument, bound as X, and returns the label name computed
                // from it.
                case 3: cf = BindSingleValue(args, env, globals);
                    if (cf != KStream.theEmptyStream)
                        reval = ListValueOf(env.adjoin((Frame)cf.getHead()), globals);
                    break;
                // Id 2 takes exactly one argument, bound under the Tl symbol, and then evaluates
                // the whole statement body.
                case 2: cf = BindSingleArgument(args, env, globals);
                    if (cf != KStream.theEmptyStream)
                        reval = ExecuteBody(env.adjoin((Frame)cf.getHead()), globals);
                    break;
                // Id 1 accepts only an empty argument list; anything else counts as a failed
                // match.
                case 1: if (args == Compound.nil)
                    {
                        cf = PairFrame.nil;
                        reval = GetResultVariable(env.adjoin((Frame)cf.getHead()), globals);
                    }
                    else
                        cf = (Flowable)KStream.theEmptyStream;
                    break;
                // Id 0 takes exactly one argument, bound as the comments value, and stores it in
                // the embedded-comments variable.
                case 0: cf = BindNamedSingle(args, env, globals);
                    if (cf != KStream.theEmptyStream)
                        reval = AssignResultVariable(env.adjoin((Frame)cf.getHead()), globals);
                    break;
                default:
                    break;
            }
            
            // Failed-match fallback: for the call-X operator the empty stream is returned, so no
            // solutions result. Any other symbol is returned unchanged, and other expressions
            // throw, with a null exp giving the message "Out of the language".
            if (cf == KStream.theEmptyStream)
            {
                if (exp == StatementSymbols.CallXOperatorSymbol)
                    reval = (Flowable)KStream.theEmptyStream;
                else if (exp is SymbolAtom)
                    reval = exp;
                else
                    throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
            }
            
            return reval;
        }

        /// <summary>
        /// Succeeds only for a one-element list: for example (a) yields a frame with Tl bound to a,
        /// while () or (a b) yield the empty stream.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;

            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(StatementSymbols.TlSymbol, exp.car));
                return cframe;
            }

            return (Flowable)KStream.theEmptyStream;
        }

        /// <summary>
        /// Builds the argument list for the label-statement marker. It contains every label mapped
        /// through GetLabelName via a new id-3 closure, then the branch result chosen by
        /// EvaluateCondition, then the arrow applied to the current embedded comments. With two
        /// labels, the marker receives four elements.
        /// </summary>
        public Flowable ExecuteBody(Environment env, Globals globals)
        {
            return env.lookupVariable(StatementSymbols.LabelStatementMarkerSymbol)
                .apply(env.lookupVariable(StatementSymbols.MapSegmentSymbol)
                    .apply(((Sexp)new ScopedBindingClosure(3, env, globals)).cross(Compound.consFunc, 
                        env.lookupVariable(StatementSymbols.LabelsSymbol)
                            .cross(Compound.consFunc, 
                                (Flowable)Compound.nil)),
                        (Flowable)null,
                        globals)
                    .cross(Compound.appendFunc, 
                        EvaluateCondition(env, globals)
                            .flatmap(new ifinternalfunction(2100, 2099, this, env, globals))
                            .cross(Compound.consFunc, 
                                env.lookupVariable(StatementSymbols.ArrowSymbol)
                                    .apply(env.lookupVariable(StatementSymbols.GetEmbeddedCommentsSymbol)
                                        .apply(Compound.nil, (Flowable)null, globals)
                                        .cross(Compound.consFunc, 
                                            (Flowable)Compound.nil),
                                        (Flowable)null,
                                        globals)
                                    .cross(Compound.consFunc, 
                                        (Flowable)Compound.nil)
                             )
                     ),
                    (Flowable)null,
                    globals);
        }

        /// <summary>
        /// Yields TRUE only when the head of the statement value passes the
        /// flow-control-inside-label type test, and FALSE otherwise. The frames adjoined here
        /// change only the local env, so they do not reach the caller.
        /// </summary>
        public Flowable EvaluateCondition(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(StatementSymbols.StatementSymbol).getHead();
            Flowable result;

            Frame cframe = PairFrame.nil;

            if ((result = CheckTypeMatch(expr, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    env = env.adjoin((Frame)result.getHead());
                    return Globals.TRUE;
                }
            else if ((result = PassThroughFrame(expr, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    env = env.adjoin((Frame)result.getHead());
                    return Globals.FALSE;
                }
            else
                    return Globals.FALSE;
        }

        /// <summary>
        /// Returns the given frame unchanged, so this match never fails on its own.
        /// </summary>
        public Flowable PassThroughFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// The returned frame is the one passed in; no bindings are added on success.
        /// </summary>
        public Flowable CheckTypeMatch(Sexp expr, Frame cframe, Environment env, Globals globals) {
            // check guard and pass back cframe if true, else return empty
            if (!AMHelper.isType(StatementSymbols.FlowControlInsideLabelSymbol, expr, env, globals)) 
                return (Flowable)KStream.theEmptyStream; 
            else
                return cframe;
        }

        /// <summary>
        /// Same one-argument rule as BindSingleArgument, but binds the value to X.
        /// </summary>
        public Flowable BindSingleValue(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;

            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(StatementSymbols.XSymbol, exp.car));
                return cframe;
            }

            return (Flowable)KStream.theEmptyStream;
        }

        /// <summary>
        /// Applies the get-label-name function to the one-element list (X).
        /// </summary>
        public Flowable ListValueOf(Environment env, Globals globals)
        {
            return env.lookupVariable(StatementSymbols.GetLabelNameSymbol)
                .apply(env.lookupVariable(StatementSymbols.XSymbol)
                    .cross(Compound.consFunc, 
                        (Flowable)Compound.nil),
                    (Flowable)null,
                    globals);
        }

        /// <summary>
        /// Reads the shared embedded-comments variable; this takes no argument and adds no binding.
        /// </summary>
        public Flowable GetResultVariable(Environment env, Globals globals)
        {
            return env.lookupVariable(StatementSymbols.EmbeddedCommentsSymbol);
        }

        /// <summary>
        /// Same one-argument rule, binding the value under the comments symbol.
        /// </summary>
        public Flowable BindNamedSingle(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;

            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(StatementSymbols.CommentsSymbol, exp.car));
                return cframe;
            }

            return (Flowable)KStream.theEmptyStream;
        }

        public Flowable AssignResultVariable(Environment env, Globals globals)
        {
            // forceAllSolutions makes the assignment take effect before the lookup on the next
            // line reads the variable back.
            env.setVariable(StatementSymbols.EmbeddedCommentsSymbol, env.lookupVariable(StatementSymbols.CommentsSymbol)).forceAllSolutions();
            return env.lookupVariable(StatementSymbols.EmbeddedCommentsSymbol);
        }
    }

}
