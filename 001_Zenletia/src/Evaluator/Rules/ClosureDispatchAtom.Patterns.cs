/*
 * Matches rule patterns, which are s-expressions, against argument lists and builds the result
 * from the bindings, passing around streams of binding frames. Each matcher takes an expression,
 * the frame built so far, the environment and the globals. It returns theEmptyStream when nothing
 * matches, or a frame or stream of frames with new bindings added. Functor tests go through
 * WfeHelper.wfeFunctorCheckExpression, and the arguments after the functor are then checked
 * position by position. Segment matchers walk a list, bind a SegmentAtom for the prefix already
 * passed, and join their first results with a GenericPromise through interleave. RunTest and
 * ReturnFunction read their inputs from variables already bound in the environment.
 */
using System;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Fncfeefe_Dpnnfout_Hsbnnbs_Svmft_norrerex
{
public partial class ClosureDispatchAtom: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{
/// <summary>
/// Forwards every call unchanged to ApplySegment, so only an expression that is a SegmentAtom can
/// yield anything other than the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Apply(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => ApplySegment(exp, cframe, env, globals);
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunTest(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
        // Only the head of the value bound to Symbols.m44160 is matched; any later elements of
        // that value are not looked at here.
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp pattern = env.lookupVariable(Symbols.m44160).getHead();

        Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

        {
            // Matching starts from the empty PairFrame.nil, so bindings from earlier calls cannot
            // reach this match.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame currentFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            // A result other than theEmptyStream means the pattern had the functor
            // Symbols.z144145, and its arguments were bound into a frame.
            if((result = MatchTestPattern(pattern, currentFrame, env, globals) )!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) 
            {
                // Only the first frame of the result stream is adjoined to the environment; any
                // later frames are not used.
                env = env.adjoin(( Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            } 
            else 
            {
                // The fallback is also given the empty frame, and MatchFallback hands that frame
                // straight back as its result.
                if((result = MatchFallback(pattern, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals) )!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) 
                {
                    env = env.adjoin(( Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
                    // Both outcomes of the fallback path return Globals.FALSE; only a successful
                    // MatchTestPattern returns TRUE.
                    return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                } 
                else 
                {
                    return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                }
            } 
        } 
    }
/// <summary>
/// Ignores expr, env and globals and returns the incoming frame itself as the single result, so it
/// adds no bindings.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFallback(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe;
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTestPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
        // The helper gives null when exp does not have the functor Symbols.z144145; a non-null
        // result is then cast to Compound, so a match must be a compound expression.
        if(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z144145) )!= null ) )
        {
            // Taking cdr drops the functor and leaves only the argument list for binding.
            return MatchTestPatternArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        } 
        
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
/// <summary>
/// Passes the list as both exp and iseg, so the segment bound in the next step starts at the first
/// argument.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTestPatternArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => BindTestPatternArguments(exp, exp, cframe, env, globals);
/// <summary>
/// Binds the whole argument list, as one SegmentAtom that runs from exp to nil, under
/// Symbols.z143817. Any number of arguments, including none, matches and yields the frame. For
/// example, arguments (1 2) bind z143817 to a segment covering 1 and 2.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTestPatternArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z143817, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ));
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
        // Any other kind of expression is rejected with the empty stream.
        if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom ) 
        {
            // The compound list held by the segment is matched as a list whose last element must
            // fit the element pattern.
            return MatchSegmentList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
        } 
        
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
/// <summary>
/// The start of the list is also the start of the segment, so the segment bound first is empty.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => MatchSegmentListFrom(exp, exp, cframe, env, globals);
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentListFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
        // The frame from before the segment binding is kept so the promise below carries a frame
        // without the Symbols.z144155 binding.
        Zenletia.Kablok.Runtime.evaluator.environments.Frame originalFrame = cframe;

        Zenletia.Kablok.Runtime.evaluator.streams.Flowable inner = null;

        // The segment runs from iseg up to exp. Because exp equals iseg on the first call, it
        // starts out empty.
        Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);

        // The same SegmentAtom object is bound here and then moved by setEnd in the loop, so the
        // bound segment grows as exp advances.
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z144155, segment ));

        // Worked trace for the list (a b c): with exp=(a b c) the prefix is empty, with exp=(b c)
        // it is (a), and with exp=(c) it is (a b). Only the last step leaves a single element,
        // which MatchLastSegmentElement can accept.
        for(; exp!= Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ; exp = exp.cdr, segment.setEnd(exp))
        {
            // The first position that gives a non-empty stream ends the loop.
            if((inner = MatchLastSegmentElement(exp, cframe, env, globals) )!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) 
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstInner = inner;

                // The first results are interleaved with a promise built from this instance, the
                // integer 7 and the current exp, iseg, originalFrame, env and globals. This is the
                // state from which further alternatives are taken after the matching position.
                return firstInner.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7 ,new Object[] {exp, iseg, originalFrame, env, globals} ));
            } 
        } 
        
        // Reached only after the loop has run off the end, when exp is nil, so
        // MatchLastSegmentElement returns the empty stream here.
        return MatchLastSegmentElement(exp, cframe, env, globals);
    }
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLastSegmentElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
        // Accepts only a list with exactly one element left: nil and lists of two or more elements
        // give the empty stream.
        if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) )
        {
            return MatchElementPattern(exp.car, cframe, env, globals);
        } 
        
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
        // The element must carry the same functor, Symbols.z144145, that MatchTestPattern checks
        // for.
        if(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z144145) )!= null ) )
        {
            return MatchElementPatternArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        } 
        
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
/// <summary>
/// Passes the argument list as both the list and its segment start, as in
/// MatchTestPatternArguments.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementPatternArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => BindElementPatternArguments(exp, exp, cframe, env, globals);
/// <summary>
/// Like BindTestPatternArguments, it binds all arguments as one segment, but under Symbols.m44142.
/// It never fails.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindElementPatternArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m44142, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ));

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateMatchList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
        // Each evaluation of the list starts from the empty frame, so no outer bindings take part.
        Zenletia.Kablok.Runtime.evaluator.environments.Frame initialFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

        return EvaluateMatchListFrom(exp, exp, initialFrame, env, globals);
    }
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateMatchListFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
        // The frame without the Symbols.z144113 binding is what the promise below carries.
        Zenletia.Kablok.Runtime.evaluator.environments.Frame originalFrame = cframe;

        Zenletia.Kablok.Runtime.evaluator.streams.Flowable inner = null;

        Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);

        // The prefix segment is bound under Symbols.z144113. setEnd in the loop then extends this
        // same object as exp moves along the list.
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z144113, segment ));

        for(; exp!= Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ; exp = exp.cdr, segment.setEnd(exp))
        {
            // At each position the head of the remaining list is matched and the rest is handled
            // through flatmap. The first position with any result wins.
            if((inner = EvaluateMatchListElements(exp, cframe, env, globals) )!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) 
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstInner = inner;

                // The first results are interleaved with a promise built from this instance, the
                // integer 5 and the loop state, to supply further alternatives from the matching
                // position onward.
                return firstInner.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5 ,new Object[] {exp, iseg, originalFrame, env, globals} ));
            } 
        } 
        
        // exp is nil here, so EvaluateMatchListElements returns the empty stream.
        return EvaluateMatchListElements(exp, cframe, env, globals);
    }
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateMatchListElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
        if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) 
        {
            // Each frame produced by matching exp.car goes through flatmap to a
            // GenericInternalFunction built from this instance, the integer 4, the rest of the
            // list, env and globals. The per-frame results form one stream.
            return EvaluatePatternList(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4 ,new Object[] {exp.cdr, env, globals} ));
        } 
        
        // An empty remaining list gives no result.
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
/// <summary>
/// The argument list is passed as both list and segment start.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePatternListArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => BindPatternListArguments(exp, exp, cframe, env, globals);
/// <summary>
/// Binds all arguments as one segment under Symbols.m44116; like the other Bind*Arguments helpers,
/// it never fails.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPatternListArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m44116, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ));
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePatternList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
        // Only expressions with the functor Symbols.m44114 are matched; the arguments after the
        // functor go to EvaluatePatternListEntry.
        if(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m44114) )!= null ) )
        {
            return EvaluatePatternListEntry(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        } 
        
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePatternListEntry(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
        // The first argument, whatever it is, is bound under Symbols.z144115 before the rest is
        // checked.
        if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) 
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z144115, exp.car ));
            exp = exp.cdr;
        } 
        else
        {
            // No arguments at all means no match.
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        } 
        
        // Exactly one more argument must follow. For (x (t y)), x is bound and (t y) goes to
        // EvaluateTypedPattern, while (x) or (x y z) give the empty stream.
        if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) )
        {
            return EvaluateTypedPattern(exp.car, cframe, env, globals);
        } 
        
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTypedPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
        // The typed form must have the functor Symbols.m43816.
        if(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m43816) )!= null ) )
        {
            return BindTypedPattern(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        } 
        
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypedPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
        // The typed form takes exactly one argument; none, or two or more, give the empty stream.
        if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) )
        {
            // The argument must pass AMHelper.isType for Symbols.m43824 in the current
            // environment.
            if(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Symbols.m43824, exp.car, env, globals) ) 
            {
                // Binds the argument itself, not a segment, under Symbols.z143817.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z143817, exp.car ));
            } 
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
            
            // A successful check returns the extended frame as the single result.
            return cframe;
        } 
        
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
/// <summary>
/// Reads six bound variables and builds the result from the inside out. It conses the z144115 value
/// onto nil and applies the m44114 value to that list. That result is consed onto the z143817 value
/// appended to the m44116 value. The z144113 value is appended in front of all this, and the
/// z144081 value is applied to the whole.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFunction(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => env.lookupVariable(Symbols.z144081).apply(env.lookupVariable(Symbols.z144113).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(Symbols.m44114).apply(env.lookupVariable(Symbols.z144115).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null , globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.z143817).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(Symbols.m44116).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) )) ), null , globals);
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConjunctList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
        // Conjunct evaluation also starts from the empty frame.
        Zenletia.Kablok.Runtime.evaluator.environments.Frame initialFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

        return EvaluateConjunctListFrom(exp, exp, initialFrame, env, globals);
    }
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConjunctListFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
        // The frame without the Symbols.z144017 binding is the one carried by the promise.
        Zenletia.Kablok.Runtime.evaluator.environments.Frame originalFrame = cframe;

        Zenletia.Kablok.Runtime.evaluator.streams.Flowable inner = null;

        Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);

        // The prefix segment is bound under Symbols.z144017 and extended in place by setEnd as the
        // loop advances.
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z144017, segment ));

        for(; exp!= Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ; exp = exp.cdr, segment.setEnd(exp))
        {
            // EvaluateConjunctListElements returns the empty stream for nil, so every non-nil
            // position is tried until one yields results.
            if((inner = EvaluateConjunctListElements(exp, cframe, env, globals) )!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) 
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstInner = inner;

                // The first results are interleaved with a promise built from this instance, the
                // integer 2 and the loop state.
                return firstInner.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2 ,new Object[] {exp, iseg, originalFrame, env, globals} ));
            } 
        } 
        
        // exp is nil after a full pass, so this call returns the empty stream.
        return EvaluateConjunctListElements(exp, cframe, env, globals);
    }
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConjunctListElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
        if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) 
        {
            // Frames from the head element flow through flatmap into a GenericInternalFunction
            // built from this instance, the integer 1, the rest of the list, env and globals.
            return EvaluateConjuncts(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1 ,new Object[] {exp.cdr, env, globals} ));
        } 
        
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
/// <summary>
/// Unlike EvaluateMatchList and EvaluateConjunctList, this starts from the caller's frame rather
/// than an empty one.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGenerativePatternList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => EvaluateGenerativePatternListFrom(exp, exp, cframe, env, globals);
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGenerativePatternListFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
        // The incoming frame, before the Symbols.z144023 binding, is the one carried by the
        // promise.
        Zenletia.Kablok.Runtime.evaluator.environments.Frame originalFrame = cframe;

        Zenletia.Kablok.Runtime.evaluator.streams.Flowable inner = null;

        Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);

        // The prefix segment is bound under Symbols.z144023 and grows in place as setEnd moves its
        // end.
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z144023, segment ));

        for(; exp!= Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ; exp = exp.cdr, segment.setEnd(exp))
        {
            // Only a position with exactly one element left can match, so with n elements this
            // succeeds at most at the last one, after a prefix of n-1 elements.
            if((inner = EvaluateLastGenerativePattern(exp, cframe, env, globals) )!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) 
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstInner = inner;

                // The first results are interleaved with a promise built from this instance, the
                // integer 0 and the loop state.
                return firstInner.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0 ,new Object[] {exp, iseg, originalFrame, env, globals} ));
            } 
        } 
        
        // exp is nil here, so this returns the empty stream.
        return EvaluateLastGenerativePattern(exp, cframe, env, globals);
    }
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateLastGenerativePattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
        // Exactly one remaining element is required; otherwise there is no match.
        if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) )
        {
            return EvaluateGenerativeTypedPattern(exp.car, cframe, env, globals);
        } 
        
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGenerativeTypedPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
        // Requires the same functor, Symbols.m43816, as EvaluateTypedPattern.
        if(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m43816) )!= null ) )
        {
            return BindGenerativeTypedPattern(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        } 
        
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGenerativeTypedPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
        // Same check as BindTypedPattern: one argument only, and it must pass isType for
        // Symbols.m43824.
        if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) )
        {
            if(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Symbols.m43824, exp.car, env, globals) ) 
            {
                // The argument is bound under Symbols.z143817, the same name BindTypedPattern and
                // BindTestPatternArguments use.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z143817, exp.car ));
            } 
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
            
            // The extended frame is the single result.
            return cframe;
        } 
        
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}
}
