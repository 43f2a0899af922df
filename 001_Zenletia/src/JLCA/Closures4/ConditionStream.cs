/*
 * Implements four pattern-matching closures for an embedded Lisp-style evaluator, chosen by the
 * closure id given at construction: left-padding a string to a width (id 0), returning an
 * accumulated total (id 1), folding octal digit characters into a number (id 2) and turning a
 * digit string into hexadecimal (id 3). Each apply call matches the argument list against that
 * closure's pattern, binds the captured parts in a fresh frame, adjoins it to the captured
 * environment and evaluates the body. Ids 2 and 1 work as a pair: the octal body calls the
 * variable OctalToDecimal again with an updated total and the remaining digits, and the
 * single-argument total case ends the recursion. The digits body feeds a string's characters into
 * that recursion, starting from Markers.Zero. When the marker argument equals
 * SymbolNames.CallXOperator, ids 3 and 2 run their bodies over the match stream through call
 * rather than evaluating them directly.
 */
namespace Zenletia.JLCA.Closures4 {
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    
    
    /// <summary>
    /// The closureid field selects the behaviour, so one class serves all four closures.
    /// </summary>
    public class ConditionStream : ClosureAtom {
        
        /// <summary>
        /// Holds the two branch bodies of the conditional built in PadBody, keyed by the labels
        /// that PadBody passes to ifinternalfunction; any other label yields null.
        /// </summary>
        public override Flowable ifmethod(int label, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Flowable obj = null;
            switch (label) {
                case 1917:
                    // Builds (string-append (make-string (- cant (string-length str)) PadChar)
                    // str), so the string is padded on the left; for cant 5 and str "42", three
                    // PadChar characters are prepended.
                    obj = env.lookupVariable(SymbolNames.StringAppend).apply(env.lookupVariable(SymbolNames.MakeString).apply(env.lookupVariable(SymbolNames.Minus).apply(env.lookupVariable(SymbolNames.Cant).cross(Compound.consFunc, env.lookupVariable(SymbolNames.StringLength).apply(env.lookupVariable(SymbolNames.Str).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp)(Markers.PadChar)).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.Str).cross(Compound.consFunc, Compound.nil)), null, globals);
                    break;
                case 1918:
                    // The branch that returns the string unchanged.
                    obj = env.lookupVariable(SymbolNames.Str);
                    break;
            }
            return obj;
        }
        
        /// <summary>
        /// Matches any argument list: the whole list becomes the Digits segment, so this never
        /// yields the empty stream.
        /// </summary>
        public Flowable MatchDigitsPattern(Compound exp, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return this.BindDigitsSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Wraps the list as a segment bound to Digits; iseg is not read.
        /// </summary>
        public Flowable BindDigitsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe = cframe.addBinding(new Binding(SymbolNames.Digits, new SegmentAtom(exp, Compound.nil)));
        
        /// <summary>
        /// Passes the value from EvaluateDigitsCondition, which may be FALSE or Zero, to the
        /// variable DecimalToHexadecimal as its single argument.
        /// </summary>
        public Flowable DigitsBody(Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) => env.lookupVariable(SymbolNames.DecimalToHexadecimal).apply(this.EvaluateDigitsCondition(env, globals).cross(Compound.consFunc, Compound.nil), null, globals);
        
        public Flowable EvaluateDigitsCondition(Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Takes the head of whatever SegmentFirst returns for the Digits segment; this is the
            // value that is tested as a string below.
            Sexp expr = env.lookupVariable(SymbolNames.SegmentFirst).apply(env.lookupVariable(SymbolNames.Digits).cross(Compound.consFunc, Compound.nil), null, globals).getHead();
            Flowable s = null;
            Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The first clause matches only a StringAtom; its characters are bound to Nums.
            if (((s = this.MatchStringPattern(expr, cframe, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                env = env.adjoin((Frame)s.getHead());
                // Starts the octal fold with total Zero and splices the characters as the
                // remaining arguments (appendFunc), so closure id 2 consumes them one at a time.
                return env.lookupVariable(SymbolNames.OctalToDecimal).apply(((Sexp)(Markers.Zero)).cross(Compound.consFunc, env.lookupVariable(SymbolNames.Nums).cross(Compound.appendFunc, Compound.nil)), null, globals);
            }
            else {
                // Fallback clause with no bindings, reached when the value is not a string.
                if (((s = this.MatchAny(expr, global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    env = env.adjoin((Frame)s.getHead());
                    return Markers.Zero;
                }
                else {
                    // Reached only if neither clause matched.
                    return global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                }
            }
        }
        
        /// <summary>
        /// Binds nothing and returns the frame it was given.
        /// </summary>
        public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe;
        
        /// <summary>
        /// Non-string input yields the empty stream, which sends EvaluateDigitsCondition to its
        /// next clause.
        /// </summary>
        public Flowable MatchStringPattern(Sexp exp, Frame cframe, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)) {
                return this.MatchNumsList(((global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)(exp)).toCharList(), cframe, env, globals);
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds the whole character list as the Nums segment; the list itself is not checked.
        /// </summary>
        public Flowable MatchNumsList(Compound exp, Frame cframe, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) => this.BindNumsSegment(exp, exp, cframe, env, globals);
        
        public Flowable BindNumsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe = cframe.addBinding(new Binding(SymbolNames.Nums, new SegmentAtom(exp, Compound.nil)));
        
        /// <summary>
        /// Requires at least two arguments: the first is bound to Total and the second to
        /// FirstDigit. With zero arguments or one argument, it returns the empty stream.
        /// </summary>
        public Flowable MatchOctalPattern(Compound exp, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(SymbolNames.Total, exp.car));
                exp = exp.cdr;
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if ((exp != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(SymbolNames.FirstDigit, exp.car));
                exp = exp.cdr;
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Whatever follows, including nothing, becomes the RestDigits segment.
            return this.BindRestDigitsSegment(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindRestDigitsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe = cframe.addBinding(new Binding(SymbolNames.RestDigits, new SegmentAtom(exp, Compound.nil)));
        
        /// <summary>
        /// Computes total*OctalBase + (CharToInteger(firstDigit) - ZeroCharCode) and calls
        /// OctalToDecimal with that value followed by the spliced RestDigits; with total 0 and a
        /// digit whose code is ZeroCharCode+3, the new total is 3.
        /// </summary>
        public Flowable OctalBody(Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) => env.lookupVariable(SymbolNames.OctalToDecimal).apply(env.lookupVariable(SymbolNames.Plus).apply(env.lookupVariable(SymbolNames.Star).apply(env.lookupVariable(SymbolNames.Total).cross(Compound.consFunc, ((Sexp)(Markers.OctalBase)).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.Minus).apply(env.lookupVariable(SymbolNames.CharToInteger).apply(env.lookupVariable(SymbolNames.FirstDigit).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)(Markers.ZeroCharCode)).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.RestDigits).cross(Compound.appendFunc, Compound.nil)), null, globals);
        
        /// <summary>
        /// Matches exactly one argument, the finished total; this is the base case of the octal
        /// recursion.
        /// </summary>
        public Flowable MatchTotalPattern(Compound exp, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                cframe = cframe.addBinding(new Binding(SymbolNames.Total, exp.car));
                return cframe;
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Returns the accumulated value as is.
        /// </summary>
        public Flowable TotalBody(Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) => env.lookupVariable(SymbolNames.Total);
        
        /// <summary>
        /// Requires exactly two arguments, bound in order to Cant (the target width) and Str.
        /// </summary>
        public Flowable MatchPadPattern(Compound exp, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Binding(SymbolNames.Cant, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolNames.Str, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Tests (&gt;= (string-length str) cant) and passes the result through flatmap to an
        /// ifinternalfunction carrying labels 1918 and 1917, whose bodies are in ifmethod.
        /// </summary>
        public Flowable PadBody(Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) => env.lookupVariable(SymbolNames.GreaterOrEqual).apply(env.lookupVariable(SymbolNames.StringLength).apply(env.lookupVariable(SymbolNames.Str).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.Cant).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(1918, 1917, this, env, globals));
        
        /// <summary>
        /// Called back for streamed evaluation: label 0 runs the octal body and label 1 runs the
        /// digits body, with globals taken from state[0], the array that apply creates; other
        /// labels return null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable result = null;
            switch (label) {
                case 0:
                    // The frame carried by arg is adjoined to the captured environment, and the
                    // result is stored in the shared static InternalFunction.addjoinresult before
                    // the body reads it.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = this.OctalBody(InternalFunction.addjoinresult, ((global::Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                case 1:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = this.DigitsBody(InternalFunction.addjoinresult, ((global::Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
            }
            return result;
        }
        /// <summary>
        /// Selects which closure apply runs; ids other than 0 to 3 reach no case.
        /// </summary>
        private int closureid = 0;
        
        /// <summary>
        /// The environment is stored by the base class and is used by every apply and call; globals
        /// is not kept.
        /// </summary>
        public ConditionStream(int cid, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            closureid = cid;
        }
        
        /// <summary>
        /// exp here is a marker, not the code to evaluate: equality with CallXOperator selects
        /// streamed mode, and on a failed match exp is returned or reported.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Flowable result = null;
            Flowable exps = null;
            switch (this.closureid) {
                case 3:
                    exps = this.MatchDigitsPattern(args, env, globals);
                    if ((exps != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        // In direct mode only the head of the match result is used as the binding
                        // frame.
                        if ((exp != SymbolNames.CallXOperator)) {
                            result = this.DigitsBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(exps.getHead()))), globals);
                        }
                        else {
                            // In streamed mode the body runs through call with label 1 for each
                            // element of the match stream.
                            result = exps.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {globals}));
                        }
                    }
                    break;
                case 2:
                    exps = this.MatchOctalPattern(args, env, globals);
                    if ((exps != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        if ((exp != SymbolNames.CallXOperator)) {
                            result = this.OctalBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(exps.getHead()))), globals);
                        }
                        else {
                            result = exps.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {globals}));
                        }
                    }
                    break;
                case 1:
                    exps = this.MatchTotalPattern(args, env, globals);
                    if ((exps != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        // Ids 1 and 0 ignore CallXOperator and always evaluate directly.
                        result = this.TotalBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(exps.getHead()))), globals);
                    }
                    break;
                case 0:
                    exps = this.MatchPadPattern(args, env, globals);
                    if ((exps != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        result = this.PadBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(exps.getHead()))), globals);
                    }
                    break;
            }
            // A failed match returns the empty stream in streamed mode, returns a symbol marker
            // unchanged, and raises an error otherwise.
            if ((exps == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                if ((exp == SymbolNames.CallXOperator)) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    // A symbol marker is returned in place of a result.
                    if ((exp is SymbolAtom)) {
                        result = exp;
                    }
                    else {
                        // A null marker gives the message "Out of the language"; any other value
                        // gives its own text.
                        throw new UnknownErrorException(((exp == null) 
                                        ? "Out of the language" : exp.ToString()));
                    }
                }
            }
            return result;
        }
    }
}
