/*
 * Implements four closures that turn a number into a string of digit symbols, with the closure id
 * given at construction choosing which one runs. apply checks that exactly one argument was
 * passed, binds it in a new frame, adjoins that frame to the closure's environment and runs the
 * body for the id. Each body tests a value with a function looked up in the environment. It passes
 * the test result to flatmap with an ifinternalfunction holding two ifmethod labels, one case for
 * each outcome. Closure 1 combines CalcDecToHex on the quotient with GetSymbolCalcDecToHex on the
 * remainder, closure 0 maps a remainder to a digit symbol through a chain of equality tests, and
 * closure 3 checks for an integer before storing a CalcDecToHex result in HexNumberWord.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.JLCA.Closures4
{
    public class QueryClosure : ClosureAtom
    {
        /// <summary>
        /// Runs one arm of an if, picked by the label carried by a branch continuation built in a
        /// body method. For closure 0, labels 1929, 1927, 1925, 1923 and 1921 each test the next
        /// digit value, and 1919 ends the chain. A label not listed leaves RESULT null.
        /// </summary>
        public override Flowable ifmethod(int label, Environment env, Globals globals)
        {
            Flowable RESULT = null;
            switch (label)
            {
                case (int)1933:
                    // Other arm of closure 3's IsInteger test: DecimalToHexadecimal is called with
                    // an empty argument list.
                    RESULT = env.lookupVariable(SymbolNames.DecimalToHexadecimal).apply(Compound.nil, null, globals);
                    break;

                case (int)1934:
                    // Integer arm of closure 3's test.
                    RESULT = InitializeRules(env, globals);
                    break;

                case (int)1931:
                    // Arm of closure 1's test that stops the recursion with RecursionEndResult.
                    RESULT = Markers.RecursionEndResult;
                    break;

                case (int)1932:
                    // Builds (Number HexBase), applies Quotient to it and passes the result to
                    // CalcDecToHex, applies Remainder to the same pair and passes that to
                    // GetSymbolCalcDecToHex, then joins the two with StringAppend, quotient part
                    // first. Each argument list is built by cross with consFunc and ends in
                    // Compound.nil.
                    RESULT = env.lookupVariable(SymbolNames.StringAppend).apply((Compound)env.lookupVariable(SymbolNames.CalcDecToHex).apply((Compound)env.lookupVariable(SymbolNames.Quotient).apply((Compound)env.lookupVariable(SymbolNames.Number).cross(Compound.consFunc, ((Sexp)Markers.HexBase).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, (Compound)env.lookupVariable(SymbolNames.GetSymbolCalcDecToHex).apply((Compound)env.lookupVariable(SymbolNames.Remainder).apply((Compound)env.lookupVariable(SymbolNames.Number).cross(Compound.consFunc, ((Sexp)Markers.HexBase).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
                    break;

                case (int)1929:
                    // Second test of the chain, same shape as ProcessRule but with DigitValue2;
                    // label 1928 returns DigitSymbol2 and 1927 goes on to DigitValue3.
                    RESULT = env.lookupVariable(SymbolNames.IsEqual).apply((Compound)env.lookupVariable(SymbolNames.Remainder).cross(Compound.consFunc, ((Sexp)Markers.DigitValue2).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(1928, 1927, this, env, globals));
                    break;

                case (int)1930:
                    RESULT = Markers.DigitSymbol1;
                    break;

                case (int)1927:
                    RESULT = env.lookupVariable(SymbolNames.IsEqual).apply((Compound)env.lookupVariable(SymbolNames.Remainder).cross(Compound.consFunc, ((Sexp)Markers.DigitValue3).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(1926, 1925, this, env, globals));
                    break;

                case (int)1928:
                    RESULT = Markers.DigitSymbol2;
                    break;

                case (int)1925:
                    RESULT = env.lookupVariable(SymbolNames.IsEqual).apply((Compound)env.lookupVariable(SymbolNames.Remainder).cross(Compound.consFunc, ((Sexp)Markers.DigitValue4).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(1924, 1923, this, env, globals));
                    break;

                case (int)1926:
                    RESULT = Markers.DigitSymbol3;
                    break;

                case (int)1923:
                    RESULT = env.lookupVariable(SymbolNames.IsEqual).apply((Compound)env.lookupVariable(SymbolNames.Remainder).cross(Compound.consFunc, ((Sexp)Markers.DigitValue5).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(1922, 1921, this, env, globals));
                    break;

                case (int)1924:
                    RESULT = Markers.DigitSymbol4;
                    break;

                case (int)1921:
                    RESULT = env.lookupVariable(SymbolNames.IsEqual).apply((Compound)env.lookupVariable(SymbolNames.Remainder).cross(Compound.consFunc, ((Sexp)Markers.DigitValue6).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(1920, 1919, this, env, globals));
                    break;

                case (int)1922:
                    RESULT = Markers.DigitSymbol5;
                    break;

                case (int)1919:
                    // No digit value matched, so the remainder is turned into text with
                    // NumberToString.
                    RESULT = env.lookupVariable(SymbolNames.NumberToString).apply((Compound)env.lookupVariable(SymbolNames.Remainder).cross(Compound.consFunc, Compound.nil), null, globals);
                    break;

                case (int)1920:
                    RESULT = Markers.DigitSymbol6;
                    break;

            }
            return RESULT;
        }
        /// <summary>
        /// Accepts only a one-element argument list. For (x), Number is bound to x. For nil or (x
        /// y), the empty stream is returned, which apply treats as an arity failure.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame RESULT = PairFrame.nil;
            if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil))
            {
                RESULT = RESULT.addBinding(new Binding(SymbolNames.Number, (Flowable)exp.car));
                return RESULT;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body of closure 3: applies IsInteger to Number, then branches to label 1934 (store the
        /// CalcDecToHex result) or label 1933 (call DecimalToHexadecimal).
        /// </summary>
        public Flowable ProcessNegatedQuery(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolNames.IsInteger).apply((Compound)env.lookupVariable(SymbolNames.Number).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(1934, 1933, this, env, globals));
        }
        /// <summary>
        /// HexNumberWord is first defined as InitialValue, and the define is forced with
        /// forceAllSolutions so that it runs before setVariable assigns CalcDecToHex applied to
        /// Number. The value returned by setVariable becomes the result.
        /// </summary>
        public Flowable InitializeRules(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolNames.HexNumberWord, (Flowable)Markers.InitialValue)).forceAllSolutions();
            return env.setVariable(SymbolNames.HexNumberWord, env.lookupVariable(SymbolNames.CalcDecToHex).apply((Compound)env.lookupVariable(SymbolNames.Number).cross(Compound.consFunc, Compound.nil), null, globals));
        }
        /// <summary>
        /// Performs the same one-argument check as BindSingleArgument but binds nothing, so a call
        /// that passes the check gets an empty frame.
        /// </summary>
        public Flowable ValidateNoArguments(Compound exp, Environment env, Globals globals)
        {
            Frame RESULT = PairFrame.nil;
            if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil))
            {
                return RESULT;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body of closure 2: the argument is ignored and InitialValue is returned.
        /// </summary>
        public Flowable EmptyFrameResult(Environment env, Globals globals)
        {
            return Markers.InitialValue;
        }
        /// <summary>
        /// Performs the same binding as BindSingleArgument; closure 1 uses it.
        /// </summary>
        public Flowable BindSingleValue(Compound exp, Environment env, Globals globals)
        {
            Frame RESULT = PairFrame.nil;
            if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil))
            {
                RESULT = RESULT.addBinding(new Binding(SymbolNames.Number, (Flowable)exp.car));
                return RESULT;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body of closure 1: applies NotEqual to Number and RecursionEndValue. Label 1932 builds
        /// the quotient and remainder parts, and label 1931 returns RecursionEndResult.
        /// </summary>
        public Flowable ProcessAssertion(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolNames.NotEqual).apply((Compound)env.lookupVariable(SymbolNames.Number).cross(Compound.consFunc, ((Sexp)Markers.RecursionEndValue).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(1932, 1931, this, env, globals));
        }
        /// <summary>
        /// Binds the single argument to Remainder instead of Number; closure 0 uses it.
        /// </summary>
        public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
        {
            Frame RESULT = PairFrame.nil;
            if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil))
            {
                RESULT = RESULT.addBinding(new Binding(SymbolNames.Remainder, (Flowable)exp.car));
                return RESULT;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body of closure 0: the first equality test of the chain. Label 1930 returns
        /// DigitSymbol1, and label 1929 goes on to test DigitValue2.
        /// </summary>
        public Flowable ProcessRule(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolNames.IsEqual).apply((Compound)env.lookupVariable(SymbolNames.Remainder).cross(Compound.consFunc, ((Sexp)Markers.DigitValue1).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(1930, 1929, this, env, globals));
        }

        /// <summary>
        /// Picks which binder and body apply runs. It is set once in the constructor, and only ids
        /// 0 to 3 have cases.
        /// </summary>
        private int closureid = 0;
        public QueryClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Binds args with the binder for closureid, adjoins the frame head onto the closure
        /// environment and runs the matching body. exp only matters when binding fails.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable RESULT = null, elm0 = null;
            switch (closureid)
            {
                case 3:
                    elm0 = BindSingleArgument(args, env, globals);
                    if (!ReferenceEquals(elm0, KStream.theEmptyStream))
                        RESULT = ProcessNegatedQuery(env.adjoin((Frame)elm0.getHead()), globals);
                    break;

                case 2:
                    elm0 = ValidateNoArguments(args, env, globals);
                    if (!ReferenceEquals(elm0, KStream.theEmptyStream))
                        RESULT = EmptyFrameResult(env.adjoin((Frame)elm0.getHead()), globals);
                    break;

                case 1:
                    elm0 = BindSingleValue(args, env, globals);
                    if (!ReferenceEquals(elm0, KStream.theEmptyStream))
                        RESULT = ProcessAssertion(env.adjoin((Frame)elm0.getHead()), globals);
                    break;

                case 0:
                    elm0 = BindFirstArgument(args, env, globals);
                    if (!ReferenceEquals(elm0, KStream.theEmptyStream))
                        RESULT = ProcessRule(env.adjoin((Frame)elm0.getHead()), globals);
                    break;

            }
            // When binding fails, elm0 is the empty stream. The call then yields the empty stream
            // if exp is CallXOperator, returns exp itself if it is another SymbolAtom, and
            // otherwise throws UnknownErrorException with exp's text, or with "Out of the
            // language" when exp is null. An id outside 0 to 3 leaves elm0 null, so this block is
            // skipped and null is returned.
            if (ReferenceEquals(elm0, KStream.theEmptyStream))
            {
                if (ReferenceEquals(exp, SymbolNames.CallXOperator))
                    RESULT = KStream.theEmptyStream;
                else if (exp is SymbolAtom)
                    RESULT = exp;
                else
                    throw new UnknownErrorException((exp == null ? "Out of the language" : ((Sexp)exp).ToString()));
            }
            return RESULT;
        }
    }
}
