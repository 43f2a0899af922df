/*
 * Turns a value produced by the format function into a functor name when it fits a bracketed call
 * pattern. If the value is a string of QuoteChar, an opening paren or bracket, functor characters,
 * SpaceChar, parameter characters and a final closing paren or bracket, RewriteRule returns the
 * String of the functor characters. Any other value is returned as it is. Each matcher returns
 * KStream.theEmptyStream on failure or a Frame of bindings on success, and alternatives are
 * chained with flatmap and interleave. Deferred alternatives carry a numeric label and saved
 * arguments, which call() later dispatches back to the right matcher.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;

namespace Zenletia.JLCA.AwtEventHandling
{
public partial class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
    /// <summary>
    /// Succeeds with the unchanged frame only when expr equals ItemListenerName; the other numbered
    /// keyword matchers below follow the same shape with their own constant.
    /// </summary>
    public Flowable MatchKeywordOne(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Frame cframe, Environment env,Globals globals)
    {
        if (!expr.equalp(EventNameTable.ItemListenerName))
            return KStream.theEmptyStream;
         else return cframe;
    }

    public Flowable MatchKeywordTwo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Frame cframe, Environment env,Globals globals)
    {
        if (!expr.equalp(EventNameTable.FocusListenerName))
            return KStream.theEmptyStream;
         else return cframe;
    }

    public Flowable MatchKeywordThree(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Frame cframe, Environment env,Globals globals)
    {
        if (!expr.equalp(EventNameTable.ContainerListenerName))
            return KStream.theEmptyStream;
         else return cframe;
    }

    public Flowable MatchKeywordFour(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Frame cframe, Environment env,Globals globals)
    {
        if (!expr.equalp(EventNameTable.ComponentListenerName))
            return KStream.theEmptyStream;
         else return cframe;
    }

    public Flowable MatchKeywordFive(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Frame cframe, Environment env,Globals globals)
    {
        if (!expr.equalp(EventNameTable.AdjustmentListenerName))
            return KStream.theEmptyStream;
         else return cframe;
    }

    public Flowable MatchKeywordSix(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Frame cframe, Environment env,Globals globals)
    {
        if (!expr.equalp(EventNameTable.ActionListenerName))
            return KStream.theEmptyStream;
         else return cframe;
    }

    public Flowable RewriteRule(Environment env,Globals globals)
    {
        // Looks up the function bound to FormatSymbol and applies it to an argument list built
        // with consFunc from nil, FormatArgumentMarker and a quoted (GetMethodsOfClass
        // (ListenerName (ClassType))) form; only the head of the result is kept.
        Sexp tmpFlag1 = env.lookupVariable(AwtSymbols.FormatSymbol).apply(
			Compound.nil
                      .cross((InternalFunction)Compound.consFunc,
		    EventNameTable.FormatArgumentMarker            .cross((InternalFunction)Compound.consFunc,
		    new QuotedAtom(            new Compound(AwtSymbols.GetMethodsOfClassSymbol,                new Compound(AwtSymbols.ListenerNameSymbol,                    new Compound(AwtSymbols.ClassTypeSymbol,Compound.nil)))).cross((InternalFunction)Compound.consFunc,Compound.nil))),(Flowable)null, globals).getHead();
        Flowable alternatives = null;
        // The string pattern is tried first, starting from an empty frame.
        Frame dummyFrame = PairFrame.nil;         if ((alternatives = MatchStringAtom(tmpFlag1, dummyFrame, env, globals)) != KStream.theEmptyStream)
            {
            // Adjoining the first successful frame makes FunctorCharsSymbol visible to
            // lookupVariable on the next line.
            env = env.adjoin((Frame)alternatives.getHead()) as Environment;
            // Appending the bound segment onto nil gives a plain character list for the String
            // function, so for Q O f o o S x C the result is built from f o o.
            return env.lookupVariable(AwtSymbols.StringSymbol).apply(env.lookupVariable(AwtSymbols.FunctorCharsSymbol).cross((InternalFunction)Compound.appendFunc,Compound.nil),(Flowable)null, globals);
        } else
        if ((alternatives = BindSingleVariable(tmpFlag1, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
            // Fallback path: X was bound to the formatted value itself, so a value that is not a
            // matching string comes back unchanged.
            env = env.adjoin((Frame)alternatives.getHead()) as Environment;
            return env.lookupVariable(AwtSymbols.XSymbol);
        } else
        return Globals.FALSE;
    }

    /// <summary>
    /// Extends cframe with X bound to expr and returns that frame as the single success.
    /// </summary>
    public Flowable BindSingleVariable(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Frame cframe, Environment env,Globals globals)
    {
        cframe = ( cframe.addBinding(new Binding(AwtSymbols.XSymbol,expr)) );
        return cframe;
    }

    /// <summary>
    /// Only string atoms can match; they become a character list so the matchers below can walk
    /// them with car and cdr.
    /// </summary>
    public Flowable MatchStringAtom(Sexp exp, Frame cframe, Environment env,Globals globals)
    {
        if (exp is StringAtom)
            return MatchSequenceHead(((StringAtom)exp).toCharList(), cframe, env, globals);
         else return KStream.theEmptyStream;
    }

    /// <summary>
    /// Requires QuoteChar first, then an opening character; for each frame the opening match
    /// yields, the flatmap function (label 4) matches the remaining characters as segments and
    /// receives that frame as its argument.
    /// </summary>
    public Flowable MatchSequenceHead(Compound exp, Frame cframe, Environment env,Globals globals)
    {
        if (exp != Compound.nil && exp.car.equalp(EventNameTable.QuoteChar))
            exp = exp.cdr;
         else return KStream.theEmptyStream;
        if(exp != Compound.nil)
            return MatchHeadElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
        else
            return KStream.theEmptyStream;
    }

    /// <summary>
    /// The functor segment begins right after the opening character; iseg marks that start for
    /// every later widening.
    /// </summary>
    public Flowable MatchSegments(Compound exp, Frame cframe, Environment env,Globals globals){ return this.MatchSegmentList2(exp, exp, cframe, env, globals); }
    /// <summary>
    /// Tries the shortest split first. With rest f o o S x C the segment is widened as exp moves
    /// over f, o and o; at S it spans f o o and MatchSegmentTail succeeds. That success is
    /// interleaved with a promise (label 3) that resumes one position later from priorFrame, so
    /// later splits bind afresh instead of stacking bindings.
    /// </summary>
    public Flowable MatchSegmentList2(Compound exp, Compound iseg, Frame cframe, Environment env,Globals globals)
    {
        Frame priorFrame = cframe;
        Flowable alternatives = null;
        SegmentAtom sa = new SegmentAtom(iseg, exp);
        // The frame holds the SegmentAtom object itself, so setEnd in the loop changes what the
        // binding covers without rebinding.
        cframe = ( cframe.addBinding(new Binding(AwtSymbols.FunctorCharsSymbol,sa)) );
        for(; exp != Compound.nil; exp = exp.cdr){
            sa.setEnd(exp);
            if((alternatives = MatchSegmentTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
                return alternatives.interleave(new GenericPromise(this, 3, new object[] { exp, iseg, priorFrame, env, globals }));
        }
        // Reached only after no position matched; exp is nil here, so the tail check fails and the
        // empty stream is returned.
        return( MatchSegmentTail(exp, cframe, env, globals) );
    }

    public Flowable MatchSegmentTail(Compound exp, Frame cframe, Environment env,Globals globals)
    {
        // SpaceChar must follow the functor segment; it is consumed and belongs to neither
        // segment.
        if (exp != Compound.nil && exp.car.equalp(EventNameTable.SpaceChar))
            exp = exp.cdr;
         else return KStream.theEmptyStream;
        return MatchSegmentRest(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Same widening loop as MatchSegmentList2, binding FunctionParamsCharsSymbol and resuming
    /// through label 2; the parameter segment is empty when SpaceChar is directly followed by the
    /// closing character.
    /// </summary>
    public Flowable MatchSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env,Globals globals)
    {
        Frame priorFrame = cframe;
        Flowable alternatives = null;
        SegmentAtom sa = new SegmentAtom(iseg, exp);
        cframe = ( cframe.addBinding(new Binding(AwtSymbols.FunctionParamsCharsSymbol,sa)) );
        for(; exp != Compound.nil; exp = exp.cdr){
            sa.setEnd(exp);
            if((alternatives = MatchSingleElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
                return alternatives.interleave(new GenericPromise(this, 2, new object[] { exp, iseg, priorFrame, env, globals }));
        }
        return( MatchSingleElement(exp, cframe, env, globals) );
    }

    public Flowable MatchSingleElement(Compound exp, Frame cframe, Environment env,Globals globals)
    {
        // Succeeds only when exactly one element remains, so the closing character must be the
        // last one; with x C left, the segment keeps x and C is checked.
        if (exp != Compound.nil && exp.cdr == Compound.nil)
            return MatchElement2(exp.car, cframe, env, globals);
         else return KStream.theEmptyStream;
    }

    /// <summary>
    /// CloseParenChar is tried at once and CloseBracketChar is deferred through label 1, both
    /// against the same priorFrame.
    /// </summary>
    public Flowable MatchElement2(Sexp exp, Frame cframe, Environment env,Globals globals)
    {
        Frame priorFrame = cframe;
        Flowable alternatives = null;
        alternatives = MatchKeywordEight(exp, cframe, env, globals);
		return alternatives.interleave(new GenericPromise(this, 1, new object[] { exp, priorFrame, env, globals }));
    }

    public Flowable MatchKeywordSeven(Sexp exp, Frame cframe, Environment env,Globals globals)
    {
        // Reached only as the deferred alternative of MatchElement2, via label 1.
        if (!exp.equalp(EventNameTable.CloseBracketChar))
            return KStream.theEmptyStream;
         else return cframe;
    }

    public Flowable MatchKeywordEight(Sexp exp, Frame cframe, Environment env,Globals globals)
    {
        if (!exp.equalp(EventNameTable.CloseParenChar))
            return KStream.theEmptyStream;
         else return cframe;
    }

    /// <summary>
    /// OpenParenChar is tried at once and OpenBracketChar is deferred through label 0, both against
    /// the same priorFrame.
    /// </summary>
    public Flowable MatchHeadElement(Sexp exp, Frame cframe, Environment env,Globals globals)
    {
        Frame priorFrame = cframe;
        Flowable alternatives = null;
        alternatives = MatchKeywordTen(exp, cframe, env, globals);
		return alternatives.interleave(new GenericPromise(this, 0, new object[] { exp, priorFrame, env, globals }));
    }

    public Flowable MatchKeywordNine(Sexp exp, Frame cframe, Environment env,Globals globals)
    {
        if (!exp.equalp(EventNameTable.OpenBracketChar))
            return KStream.theEmptyStream;
         else return cframe;
    }

    public Flowable MatchKeywordTen(Sexp exp, Frame cframe, Environment env,Globals globals)
    {
        if (!exp.equalp(EventNameTable.OpenParenChar))
            return KStream.theEmptyStream;
         else return cframe;
    }

    /// <summary>
    /// Resumes a deferred alternative: label picks the method and state holds the arguments saved
    /// when the promise or function was made. For labels 2 and 3 the saved position is advanced by
    /// cdr, so the resumed segment is one element longer; label 4 takes its frame from arg, the
    /// value passed in by flatmap.
    /// </summary>
    public override Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
    {

        switch(label){
            case 0 : return this.MatchKeywordNine((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
            case 1 : return this.MatchKeywordSeven((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
            case 2 : return this.MatchSegmentRest(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
            case 3 : return this.MatchSegmentList2(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
            case 4 : return this.MatchSegments((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);

            case 5 : return this.MatchLiteralThree((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
            case 6 : return this.MatchLiteralOne((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
            case 7 : return this.MatchSegmentTail(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
            case 8 : return this.MatchSegmentList(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
            case 9 : return this.MatchSegmentsFromStart((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);

            case 10 : return this.MatchTemplateSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
            case 11 : return this.MatchPatternSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
            case 12 : return this.MatchSegmentSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
            // Adjoins the frame at the head of arg to env and stores the result in the shared
            // static InternalFunction.addjoinresult before continuing.
            case 13 : InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead()); return this.DefineTrueCons(InternalFunction.addjoinresult, (Globals)state[0]);
            case 14 : InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead()); return this.SetDefinedVariable(InternalFunction.addjoinresult, (Globals)state[0]);

            case 15 : return this.MatchOpenBracket((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
            case 16 : return this.MatchCloseBracket((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
            case 17 : return this.MatchParamsSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
            case 18 : return this.MatchFunctorCharsSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
            case 19 : return this.MatchFunctorChars((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
            // Unknown labels yield null, not an empty stream.
            default: return null;
        }
    }

/// <summary>
/// Holds the cid passed to the constructor.
/// </summary>
private int closureid=0;

   /// <summary>
   /// Passes env to the ClosureAtom base and records cid.
   /// </summary>
   public RuleClosure(int cid,Environment env,Globals globals) : base(env) { closureid = cid; }
}

}
