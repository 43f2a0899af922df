/*
 * Implements a closure whose apply picks one of three behaviours by its closure id. Ids 1 and 2
 * accept a single argument naming a given keyword and return PercentHexValue of a prefix string
 * appended to the bound Value. Id 0 takes no arguments and reads or computes Type. Before building
 * its result, id 2 scans the characters of Value's head string, splitting them into a HexNumber
 * segment and an optional trailing marker, and tests each split with
 * IsHexadecimalUnsignedLiteralWithOverflow; the outcome feeds a branch that can print a warning.
 * Matching is lazy: frames flow as streams, and deferred alternatives reach back into call, or
 * ifmethod, by label.
 */
namespace Zenletia.JLCA.Closures4
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;

    /// <summary>
    /// Each instance is bound to an environment through the base constructor; that environment is
    /// the one apply uses.
    /// </summary>
    public class SpecialFormAtom:ClosureAtom
    {
        /// <summary>
        /// Selects the behaviour in apply: 2 for the keyword checked by MatchesKeywordForm, 1 for
        /// the keyword checked by MatchSingletonKeyword, 0 for the no-argument form.
        /// </summary>
        private int closureid = 0;

        public SpecialFormAtom(int cid,Environment env,Globals globals):base(env)
        {
            this.closureid = cid;
        }

        /// <summary>
        /// Callback target for ifinternalfunction, which is built here with the label pairs
        /// 1950/1949 and 1948/1947.
        /// </summary>
        public override Flowable ifmethod(int label,Environment env, Globals globals)
        {
            Flowable res = null;
            switch (label)
            {
                case 1949://if method of the if operator
                    res = Globals.TRUE;
                    break;
                case 1950://action of the if operator
                    // Calls PrintWarning with the value of LogmUnsignedLongDetected1175 as its
                    // argument list, then passes that call's result as the sole argument to the
                    // function that MUtils.theexecuting returns for the AddPreStats statement.
                    res = MUtils.theexecuting(
                        new Compound(
                             SymbolNames.AddPreStats,
                             Compound.nil),
                             env.lookupVariable(
                        SymbolNames.StatementsControl))
            .apply(

                   env.lookupVariable(SymbolNames.PrintWarning)
                .apply(
                      env.lookupVariable(SymbolNames.LogmUnsignedLongDetected1175).cross(
                   Compound.consFunc, Compound.nil),
                   null,
                   globals).cross(Compound.consFunc, Compound.nil),
                   null,
                   globals);
                    break;

                case 1947:

                    // Returns the current Type binding without changing it.
                    res = env.lookupVariable(SymbolNames.Type);
                    break;

                case 1948:
                    // Computes Type by calling CalcType with no arguments and stores the result in
                    // the environment; the value setVariable returns becomes the result.
                    res = env.setVariable(SymbolNames.Type,
                         env.lookupVariable(SymbolNames.CalcType).apply(Compound.nil, null,
                         globals));
                    break;
            }


            return res;
        }

        /// <summary>
        /// Test the first element of exp
        /// </summary>
        /// <param name="exp"></param>
        /// <returns></returns>
        public Flowable MatchesKeywordForm(Compound exp, Environment env, Globals globals)
        {
            // A successful match yields the empty frame, which holds no bindings; any argument
            // count other than one yields the empty stream.
            Frame cframe = PairFrame.nil;
            if (!(exp == Compound.nil) && exp.cdr == Compound.nil)
            {

                // Accepts the keyword either as a bare symbol or wrapped in a typed expression,
                // compared on its inner expression.
                if (exp.car.equalp(SymbolNames.Csharp))
                    return cframe;// /Identity
                else 
                    if (exp.car.typedExpressionp() && exp.car.getExpression().equalp(SymbolNames.Csharp))
                        return cframe;// /Identity

                return KStream.theEmptyStream;

            }
            return KStream.theEmptyStream;
        }

        public Flowable ProcessBindings(Environment env, Globals globals)
        {
            // Runs the hex check for its effect only: forceAllSolutions drives the stream through
            // the 1950/1949 branch, and the result is discarded before the return value is built.
            BindFirstMatch(env, globals).flatmap(new ifinternalfunction(1950, 1949, this, env, globals)).forceAllSolutions();
            // Appends CsharpPrefix and the bound Value, then passes the resulting string to
            // PercentHexValue.
            return env.lookupVariable(SymbolNames.PercentHexValue).apply(
              env.lookupVariable(SymbolNames.StringAppend).apply(
                  Markers.CsharpPrefix.cross(Compound.consFunc,
                      env.lookupVariable(SymbolNames.Value).cross(Compound.consFunc, Compound.nil)),
                  null, globals).cross(Compound.consFunc, Compound.nil),
              null, globals);
        }

        public Flowable BindFirstMatch(Environment env, Globals globals)
        {

            // Only the head of Value is examined, and it must be a StringAtom or no frames are
            // produced.
            Sexp ifrule = env.lookupVariable(SymbolNames.Value).getHead();

            Flowable s0 = null;
         
            Frame cframe = PairFrame.nil; ;
            // Yields one frame per way of splitting the string's characters into a HexNumber
            // segment and an optional trailing marker.
            Flowable expanded = ExpandExpression(ifrule, cframe, env, globals);


            SpecialFormAtom closure = this;
            int lab = 4;
            object[] st = new object[2];
            st[0] = env;
            st[1] = globals;
            // Label 4 keeps only the frames whose HexNumber passes the overflow check, so TRUE
            // means at least one split passed.
            if((s0 = expanded.flatmap(new GenericInternalFunction(closure,lab,st)))!=KStream.theEmptyStream){

                env = env.adjoin((Frame)s0.getHead());
                return Globals.TRUE;

            }else
                if ((s0 = PassThroughFrame(ifrule, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
                {

                    // Both fallback outcomes return FALSE; the adjoined environment is held only
                    // in the local variable.
                    env = env.adjoin((Frame)s0.getHead());
                    return Globals.FALSE;
                }
                else
                    return Globals.FALSE;//FAIL
        }

        public Flowable PassThroughFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
        {


            // Returns the given frame unchanged, ignoring the expression.
            return cframe;
        }

        public Flowable EvaluateAppendedList(Environment env, Globals globals)
        {
            // Converts the HexNumber segment to a string and asks
            // IsHexadecimalUnsignedLiteralWithOverflow about it; HexNumber must already be bound
            // in env.
            return env.lookupVariable(SymbolNames.IsHexadecimalUnsignedLiteralWithOverflow).apply(
              env.lookupVariable(SymbolNames.String).apply(
          env.lookupVariable(SymbolNames.HexNumber).cross(Compound.appendFunc, Compound.nil),
          null, globals).cross(Compound.consFunc, Compound.nil),
              null, globals);
        }

        public Flowable ExpandExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return ExpandStringAtom(exp, cframe, env, globals);
        }

        public Flowable ExpandStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Any non-string expression has no expansions.
            if (exp is StringAtom)
                return ExpandCompound(((StringAtom)exp).toCharList(), cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable ExpandCompound(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The list serves both as the segment start and as the current split point, so the
            // first candidate segment is empty.
            return ExpandSegment(exp, exp, cframe, env, globals);
        }

        public Flowable ExpandSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame cfare = cframe;
            Flowable ns = null;
            // The segment runs from iseg up to, but not including, exp. It is mutable and is
            // extended as the loop advances.
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            // Binding to the live segment means the frame sees whatever end setEnd has recorded
            // when a split succeeds.
            cframe = cframe.addBinding(new Binding(SymbolNames.HexNumber, segment));
            // The comma expression advances exp first and then moves the segment end to it. For
            // the characters a b M, the splits tried are: empty segment with rest a b M, then a
            // with rest b M, then a b with rest M.
            for (; exp != Compound.nil; exp = exp.cdr, segment.setEnd(exp))
                if ((ns = ExpandTerm(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    SpecialFormAtom closure = this;
                    int lab = 2;
                    object[] st = { exp, iseg, cfare, env, globals };
                    // Returns the first successful split at once; the promise resumes the scan one
                    // character later, from the original frame, only when more solutions are
                    // demanded.
                    return ns.interleave(new GenericPromise(closure, lab, st));
                }
            // When the loop reaches the end, the whole string is the segment and the empty rest
            // binds LPostfix to FALSE.
            return ExpandTerm(exp, cframe, env, globals);
        }

        public Flowable ExpandTerm(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return ExpandTermList(exp, cframe, env, globals);
        }

        public Flowable ExpandTermList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // No characters remain, so there is no trailing marker.
            if (Compound.nil == exp)
                return BindSingleElement(new Compound(Globals.FALSE, exp), cframe, env, globals);
            else
            {
                // Tests whether the current character is one of the two marker symbols.
                Flowable ns = ExpandHead(exp.car, cframe, env, globals);
                if (ns != KStream.theEmptyStream)
                {
                    SpecialFormAtom closure = this;
                    int lab = 1;
                    object[] st = { exp, env, globals };
                    // After a marker, label 1 binds LPostfix to TRUE only when the marker is the
                    // last character. The FALSE alternative built from a non-empty exp has two
                    // elements, so it yields nothing.
                    return ns.flatmap(new GenericInternalFunction(closure, lab, st))
                        .interleave((Forzable)BindSingleElement(new Compound(Globals.FALSE, exp), cframe, env, globals));
                }
                else
                    return BindSingleElement(new Compound(Globals.FALSE, exp), cframe, env, globals);
            }
        }

        public Flowable ExpandHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return ExpandAllForms(exp, cframe, env, globals);
        }

        public Flowable BindSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Binds LPostfix to the single element; a list of any other length fails.
            if (!(exp == Compound.nil) && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolNames.LPostfix, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable ExpandAllForms(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame cfare = cframe;
            Flowable ns = null;
            // The alternate marker is tried eagerly and the literal marker only lazily, through
            // label 0.
            ns = MatchAlternateLiteral(exp, cfare, env, globals);
            SpecialFormAtom closure = this;
            int lab = 0;
            object[] st = { exp, cfare, env, globals };
            return ns.interleave(new GenericPromise(closure, lab, st));
        }

        public Flowable MatchLiteralSymbol(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A match returns the frame unchanged; the marker itself is not bound.
            if (!exp.equalp(Markers.LiteralMarker))
                return KStream.theEmptyStream;
            else
                return cframe;
        }

        public Flowable MatchAlternateLiteral(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(Markers.AlternateMarker))
                return KStream.theEmptyStream;
            else
                return cframe;
        }

        public Flowable MatchSingletonKeyword(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // Same test as MatchesKeywordForm, applied to the Vb7 symbol.
            if (!(exp == Compound.nil) && exp.cdr == Compound.nil)
            {

                if (exp.car.equalp(SymbolNames.Vb7))
                    return cframe;
                else
                    if (exp.car.typedExpressionp() && exp.car.getExpression().equalp(SymbolNames.Vb7))
                        return cframe;

                return KStream.theEmptyStream;

            }
            return KStream.theEmptyStream;
        }

        public Flowable EvaluateLastPattern(Environment env, Globals globals)
        {
            // Same construction as the return value of ProcessBindings, but with Vb7Prefix and no
            // hex check first.
            return env.lookupVariable(SymbolNames.PercentHexValue).apply(
              env.lookupVariable(SymbolNames.StringAppend).apply(
                  Markers.Vb7Prefix.cross(Compound.consFunc,
                      env.lookupVariable(SymbolNames.Value).cross(Compound.consFunc, Compound.nil)),
                  null, globals).cross(Compound.consFunc, Compound.nil),
              null, globals);
        }

        public Flowable EvaluateRestPattern(Environment env, Globals globals)
        {
            // Calls IsNull on Type, then routes the outcome to ifmethod labels 1948 (compute and
            // store Type) and 1947 (return the existing Type).
            return env.lookupVariable(SymbolNames.IsNull).apply(
                env.lookupVariable(SymbolNames.Type).cross(Compound.consFunc, Compound.nil), null, globals)
                .flatmap(new ifinternalfunction(1948, 1947, this, env, globals));
        }

        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable res = null;
            // Each label unpacks a state array whose order must match the array built where that
            // label is used.
            switch (label)
            {
                case 0:
                    res = MatchLiteralSymbol((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 1:
                    // The arg is the frame produced by a marker match; TRUE marks that a trailing
                    // marker was consumed.
                    res = BindSingleElement(new Compound(Globals.TRUE, ((Compound)state[0]).cdr), (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 2:
                    // Resumes the segment scan after the split that just succeeded, starting again
                    // from the saved frame cfare.
                    res = ExpandSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 3:
                    // Passes the stored result on only for a non-FALSE element.
                    if (arg != Globals.FALSE)
                        res = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;
                case 4:
                    Flowable result = null;
                    // The candidate frame is adjoined so that HexNumber resolves to this split's
                    // segment.
                    result = EvaluateAppendedList(((Environment)state[0]).adjoin((Frame)arg), (Globals)state[1]);
                    if (result == KStream.theEmptyStream)
                        res = KStream.theEmptyStream;
                    else
                    {
                        // A single answer decides directly: a non-FALSE answer keeps the frame,
                        // and FALSE drops it.
                        if (result.isSingletonStream())
                        {
                            if (result != Globals.FALSE)
                                return arg;
                            return KStream.theEmptyStream;
                        }
                        Flowable source = res;
                        SpecialFormAtom closure = this;
                        int lab = 3;
                        object[] st = { result };
                        return source.flatmap(new GenericInternalFunction(closure, lab, st));
                    }
                    break;
            }
            return res;
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable res = null;
            Flowable match = null;
            // Any id other than 0, 1 or 2 leaves match null, so the fallback below is skipped and
            // null is returned.
            switch (closureid)
            {
                case 2:
                    match = MatchesKeywordForm(args, env, globals);
                    if (match != KStream.theEmptyStream)
                        res = ProcessBindings(env.adjoin((Frame)match.getHead()), globals);
                    break;
                case 1:
                    match = MatchSingletonKeyword(args, env, globals);
                    if (match != KStream.theEmptyStream)
                        res = EvaluateLastPattern(env.adjoin((Frame)match.getHead()), globals);
                    break;
                case 0:
                    // The no-argument form matches with an empty frame; any arguments make it
                    // fail.
                    if (args == Compound.nil)
                    {
                        match = PairFrame.nil;
                        res = EvaluateRestPattern(env.adjoin((Frame)match.getHead()), globals);
                    }
                    else
                        match = KStream.theEmptyStream;
                    break;
            }
            // On a failed match, CallXOperator yields no solutions, a symbol is returned as is,
            // and anything else throws, with "Out of the language" used when exp is null.
            if (match == KStream.theEmptyStream)
            {
                if (exp == SymbolNames.CallXOperator)
                    res = KStream.theEmptyStream;
                else if (exp is SymbolAtom)
                    res = exp;
                else
                    throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
            }
            return res;
        }
    }
}
