/*
 * Four list-rewriting closures, one per closureid. In each, apply matches the argument list
 * against a fixed pattern, gathers the pattern variables into a Frame, extends env with that frame
 * and builds a result expression in it. Matching is a chain of steps that each return a Flowable:
 * a failed step returns KStream.theEmptyStream, and a successful step returns the frame itself,
 * which flatmap passes to the next step through call with a numeric label. Segment variables are
 * matched by trying each split point of a list and interleaving the matches found with a
 * GenericPromise that resumes at the next split. Frames carry earlier bindings into later steps,
 * so one pattern can require two parts of the input to share a value.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Nfuipe_Efdmbsbujpo_Gvodujpot_norrerex
{
    using System;
    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.exceptions;
    
    /// <summary>
    /// Closure atom whose closureid picks one of the rewrites; env comes from the base ClosureAtom
    /// and is the scope in which every result expression is built once a matched frame has been
    /// adjoined to it.
    /// </summary>
    public class GoalClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        
        /// <summary>
        /// Entry match for closureid 3: the argument list must hold exactly one item, and that item
        /// must be a segment. Anything else gives the empty stream, which apply treats as no match.
        /// Matching starts from the empty PairFrame, so every binding in a result comes from this
        /// argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

                    // Both nil and lists of two or more items fall through; for example (x y)
                    // fails because its cdr is not nil.
                    if(exp != Compound.nil && exp.cdr == Compound.nil)
                        return EvaluateSegmentGoal(exp.car, cframe, env,globals);
                     
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Unwraps a SegmentAtom into its list of items so the conjunction can walk them; a
        /// non-segment argument is rejected with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

                    if(exp is SegmentAtom)
                        return EvaluateConjunction(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
                    
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Matches the first item of the segment with EvaluateFunctorGoal, and for each frame that
        /// match yields continues through label 9 (BeginSegmentGoal) with the rest of the items.
        /// The state array carries exp.cdr, env and globals, and call supplies the frame as its
        /// argument. An empty segment fails because the pattern needs that first item.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConjunction(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

                if(exp != Compound.nil)
                    return (EvaluateFunctorGoal(exp.car,cframe,env,globals)).flatmap( new GenericInternalFunction(this,9,new object[] {exp.cdr,env,globals})); 
                
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Starts the trailing segment at the items left after the first one; passing exp twice
        /// makes the segment start and the current position coincide.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BeginSegmentGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindSegmentRest (exp, exp, cframe,env,globals);
            
        }
        
        /// <summary>
        /// Binds S2 to a segment from exp to the end of the list (end nil), which captures the
        /// whole remainder after the matched first item. For items (f a b), S2 becomes the segment
        /// (a b). This step has no failing branch and returns the extended frame directly as its
        /// result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
                    cframe = cframe.addBinding(new Binding(LispSymbols.S2,new SegmentAtom(exp,Compound.nil)));

            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) cframe;
        }
        
        /// <summary>
        /// Checks the item through WfeHelper.wfeFunctorCheckExpression against
        /// LispSymbols.VariableMarker; a null result means no match. Otherwise the cdr of the
        /// returned compound, the arguments of that form, goes to EvaluateFunctorBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

                    if((exp = (Sexp) WfeHelper.wfeFunctorCheckExpression( exp,LispSymbols.VariableMarker)) != null)
                        return EvaluateFunctorBody(((Compound)exp).cdr,cframe, env, globals);
                    
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Begins the split search over the form's arguments with the prefix start and the current
        /// position both at the first argument, so the first split tried has an empty prefix.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateDisjunction (exp, exp, cframe,env,globals);
            
        }
        
        /// <summary>
        /// Searches the split points of the argument list: ByVal is bound to the prefix from iseg
        /// up to exp, and EvaluateFirstAlternative must accept the suffix that starts at exp. The
        /// first split that yields frames is returned, interleaved with a label 8 promise that
        /// resumes at exp.cdr, so later splits still contribute solutions. Example with arguments
        /// (a b c): the empty prefix fails because (b c) after a is not a single item; prefix (a)
        /// succeeds when b is a VarMarker form with one argument, binding Name to that argument and
        /// TypeSymbol to c.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDisjunction(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
                    // tframe keeps the frame from before ByVal is added, so the resumed search
                    // binds its own prefix rather than stacking a second ByVal binding on this
                    // one.
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame tframe = cframe;
        
                    /* HEAD */
                
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable s = null;
                    
                    // iv is already inside the frame that is bound next and is widened in place as
                    // the loop advances. A returned frame keeps the prefix that was current at its
                    // split, because resumption through label 8 builds a new SegmentAtom instead
                    // of changing this one.
                    SegmentAtom iv = new SegmentAtom(iseg,exp);

                    cframe = cframe.addBinding( new Binding(LispSymbols.ByVal,iv ));


                    // The comma expression moves exp first and then sets iv's end to the new exp,
                    // so iv covers exactly the items before the suffix being tried.
                    for(; exp != Compound.nil; exp = exp.cdr,iv.setEnd(exp))
                    if((s = EvaluateFirstAlternative(exp, cframe,env,globals)) != KStream.theEmptyStream)
                    return  s.interleave(new GenericPromise(this,8,new object[] {exp,iseg,tframe,env,globals}));
                    // Reached once every split has failed and exp is nil; EvaluateFirstAlternative
                    // on nil gives the empty stream. A resumed search that starts at the end of
                    // the list finishes here too.
                    return EvaluateFirstAlternative(exp, cframe,env,globals);
            
        }
        
        /// <summary>
        /// Matches the suffix: its first item must pass CheckFirstFunctor. Each resulting frame
        /// then continues through label 7 with the items after that first item, and
        /// BindFirstArgument requires exactly one of them. An empty suffix fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

                    if(exp != Compound.nil)
                        return (CheckFirstFunctor(exp.car,cframe,env,globals)).flatmap( new GenericInternalFunction(this,7,new object[] {exp.cdr,env,globals}));
                    
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Accepts only a one-item list and binds TypeSymbol to that item; zero items, or two or
        /// more, give the empty stream. The matched argument list must therefore end with the
        /// VarMarker form followed by exactly one more item.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

                    if(exp != Compound.nil && exp.cdr == Compound.nil)
                        {
                            cframe = cframe.addBinding(new Binding(LispSymbols.TypeSymbol,exp.car));
                            return cframe;
                        }
                    
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Checks the item against LispSymbols.VarMarker through the helper; when it is accepted,
        /// its arguments go to BindSecondArgument, which needs exactly one.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFirstFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

                    if((exp = (Sexp) WfeHelper.wfeFunctorCheckExpression( exp,LispSymbols.VarMarker)) != null)
                        return BindSecondArgument(((Compound)exp).cdr,cframe, env, globals);
                    
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Binds Name to the single argument of the VarMarker form. BuildAppendGoal reads Name
        /// twice, so every frame that reaches it has passed this binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

                    if(exp != Compound.nil && exp.cdr == Compound.nil)
                        {
                            cframe = cframe.addBinding(new Binding(LispSymbols.Name,exp.car));
                            return cframe;
                        }
                    
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Result for closureid 3, evaluated in env after a matched frame has been adjoined to it.
        /// It applies Segment to a list whose first item is AssignMarker applied to two arguments:
        /// DotMarker applied to (Arrow applied to (ThisKeyword applied to no arguments)) and Name,
        /// and then IdMarker applied to Name. ToExpression applied to S2 follows, joined with
        /// appendFunc instead of consFunc, so its items are spliced in after that first item.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildAppendGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(LispSymbols.Segment).apply(env.lookupVariable(LispSymbols.AssignMarker).apply(env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.Arrow).apply(env.lookupVariable(LispSymbols.ThisKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(LispSymbols.Name).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(LispSymbols.IdMarker).apply(env.lookupVariable(LispSymbols.Name).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(LispSymbols.ToExpression).apply(env.lookupVariable(LispSymbols.S2).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals); 
        }
        
        /// <summary>
        /// Pattern for closureid 2: exactly one argument, bound to S in a fresh frame; any other
        /// count gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

                    if(exp != Compound.nil && exp.cdr == Compound.nil)
                        {
                            cframe = cframe.addBinding(new Binding(LispSymbols.S,exp.car));
                            return cframe;
                        }
                    
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Result for closureid 2: the value bound to S, so the closure returns its only argument
        /// as given.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupBoundValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(LispSymbols.S); 
        }
        
        /// <summary>
        /// Pattern for closureid 1, over two arguments. The first is matched by
        /// EvaluateHeadSegment, and each frame it yields goes through label 5 to EvaluateSingleGoal
        /// with the remaining arguments. The order matters because the second argument is checked
        /// against the Name that matching the first one binds. An empty argument list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGoalList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

                    if(exp != Compound.nil)
                        return (EvaluateHeadSegment(exp.car,cframe,env,globals)).flatmap( new GenericInternalFunction(this,5,new object[] {exp.cdr,env,globals}));
                    
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Requires exactly one remaining argument, so closureid 1 takes two arguments in all;
        /// three arguments fail here even after the first has matched.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

                    if(exp != Compound.nil && exp.cdr == Compound.nil)
                        return EvaluateSingleSegment(exp.car,cframe,env,globals);
                    
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The second argument must be a segment; its items are searched by BindSingleSegment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

                    if(exp is SegmentAtom)
                        return BeginSingleSegment(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
                    
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Begins the split search with an empty S3 prefix at the first item.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BeginSingleSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindSingleSegment (exp, exp, cframe,env,globals);
            
        }
        
        /// <summary>
        /// Same split search as EvaluateDisjunction, but it binds S3 to the items skipped before a
        /// suffix that EvaluateListGoal accepts, and it resumes through label 4. Together with S4,
        /// bound after the match, S3 lets the matched item sit anywhere in the second segment. For
        /// items (p q r) where only q matches, S3 is (p) and S4 is (r).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
                    // Frame from before S3 is bound; the label 4 promise resumes from it.
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame tframe = cframe;
        
                    /* HEAD */
                
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable s = null;
                    
                    // As in EvaluateDisjunction, this SegmentAtom is widened in place by setEnd
                    // while splits are tried, and each resumption creates a new one.
                    SegmentAtom iv = new SegmentAtom(iseg,exp);

                    cframe = cframe.addBinding( new Binding(LispSymbols.S3,iv ));


                    for(; exp != Compound.nil; exp = exp.cdr,iv.setEnd(exp))
                    if((s = EvaluateListGoal(exp, cframe,env,globals)) != KStream.theEmptyStream)
                    return  s.interleave(new GenericPromise(this,4,new object[] {exp,iseg,tframe,env,globals}));
                    // Reached only after every split has failed; EvaluateListGoal on nil gives the
                    // empty stream.
                    return EvaluateListGoal(exp, cframe,env,globals);
            
        }
        
        /// <summary>
        /// The first item of the suffix must pass CheckListFunctor, and each frame then continues
        /// through label 3, which binds S4 to the items after it. An empty suffix fails, so the
        /// final split point, at the end of the list, never matches.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateListGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

                    if(exp != Compound.nil)
                        return (CheckListFunctor(exp.car,cframe,env,globals)).flatmap( new GenericInternalFunction(this,3,new object[] {exp.cdr,env,globals}));
                    
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Starts S4 at the items after the matched VariableMarker form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BeginListGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindListGoal (exp, exp, cframe,env,globals);
            
        }
        
        /// <summary>
        /// Binds S4 to the segment from exp to the end of the list. This step has no failing
        /// branch, and S4 covers an empty range when the matched item was last.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindListGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
                    cframe = cframe.addBinding(new Binding(LispSymbols.S4,new SegmentAtom(exp,Compound.nil)));

            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) cframe;
        }
        
        /// <summary>
        /// The item must pass the helper check for LispSymbols.VariableMarker; its arguments are
        /// then searched by BeginListTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckListFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

                    if((exp = (Sexp) WfeHelper.wfeFunctorCheckExpression( exp,LispSymbols.VariableMarker)) != null)
                        return BeginListTail(((Compound)exp).cdr,cframe, env, globals);
                    
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Begins the inner split search with an empty ByVal prefix.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BeginListTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindListTail (exp, exp, cframe,env,globals);
            
        }
        
        /// <summary>
        /// Inner split search over the VariableMarker arguments: ByVal is bound to the prefix, and
        /// EvaluateListTail must accept the suffix. The first success is interleaved with a label 2
        /// promise that retries from the next split using tframe. BuildJoinGoal later splices ByVal
        /// back in front of a rebuilt VarMarker item, so the prefix carries over unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindListTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
                    // Frame from before ByVal is bound, saved for the resumed search.
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame tframe = cframe;
        
                    /* HEAD */
                
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable s = null;
                    
                    // Widened in place by setEnd as the loop below moves forward.
                    SegmentAtom iv = new SegmentAtom(iseg,exp);

                    cframe = cframe.addBinding( new Binding(LispSymbols.ByVal,iv ));


                    for(; exp != Compound.nil; exp = exp.cdr,iv.setEnd(exp))
                    if((s = EvaluateListTail(exp, cframe,env,globals)) != KStream.theEmptyStream)
                    return  s.interleave(new GenericPromise(this,2,new object[] {exp,iseg,tframe,env,globals}));
                    // Reached with exp nil after every split has failed, which yields the empty
                    // stream.
                    return EvaluateListTail(exp, cframe,env,globals);
            
        }
        
        /// <summary>
        /// The first item of the suffix must pass CheckHeadFunctor, and label 1 then requires
        /// exactly one item after it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateListTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

                    if(exp != Compound.nil)
                        return (CheckHeadFunctor(exp.car,cframe,env,globals)).flatmap( new GenericInternalFunction(this,1,new object[] {exp.cdr,env,globals}));
                    
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Binds TType to the single item after the VarMarker form; a missing item or extra items
        /// fail the match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

                    if(exp != Compound.nil && exp.cdr == Compound.nil)
                        {
                            cframe = cframe.addBinding(new Binding(LispSymbols.TType,exp.car));
                            return cframe;
                        }
                    
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Helper check for LispSymbols.VarMarker; the arguments of the form go to MatchHeadValue.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckHeadFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

                    if((exp = (Sexp) WfeHelper.wfeFunctorCheckExpression( exp,LispSymbols.VarMarker)) != null)
                        return MatchHeadValue(((Compound)exp).cdr,cframe, env, globals);
                    
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Unlike the other one-item steps, this binds nothing. It succeeds only when the single
        /// argument is equalp to the Name already in cframe, which BindArgumentPair put there while
        /// the first segment was matched. If the first segment bound Name to x, a VarMarker form
        /// with argument x passes and one with y gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

                    // The count checks come first, so getBinding runs only when there is exactly
                    // one argument to compare.
                    if(exp != Compound.nil && exp.cdr == Compound.nil && cframe.getBinding(LispSymbols.Name).firstValue().equalp(exp.car)) 
                        return  cframe; 
                    
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The first argument of closureid 1 must be a segment; other atoms fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

                    if(exp is SegmentAtom)
                        return EvaluateHeadList(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
                    
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The first item of the segment must pass CheckHeadGoalFunctor; frames then continue
        /// through label 0, which binds S2 to the items after it. An empty segment fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

                if(exp != Compound.nil)
                    return (CheckHeadGoalFunctor(exp.car,cframe,env,globals)).flatmap( new GenericInternalFunction(this,0,new object[] {exp.cdr,env,globals})); 
                
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Starts S2 at the items after the ParamKeyword form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BeginHeadGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindHeadGoal (exp, exp, cframe,env,globals);
            
        }
        
        /// <summary>
        /// Binds S2 to the rest of the first segment, with no failing branch; BuildJoinGoal passes
        /// S2 to RenameInCaseParams.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
                    cframe = cframe.addBinding(new Binding(LispSymbols.S2,new SegmentAtom(exp,Compound.nil)));

            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) cframe;
        }
        
        /// <summary>
        /// Helper check for LispSymbols.ParamKeyword; the arguments of the form are bound by
        /// BindArgumentPair.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckHeadGoalFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

                    if((exp = (Sexp) WfeHelper.wfeFunctorCheckExpression( exp,LispSymbols.ParamKeyword)) != null)
                        return BindArgumentPair(((Compound)exp).cdr,cframe, env, globals);
                    
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Binds the first two arguments by position, SType then Name, and hands whatever follows
        /// to BindResultPair; fewer than two arguments fail. Arguments (t n d) bind SType to t,
        /// Name to n and SDimOpt to the segment (d).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

                    if(exp != Compound.nil)
                            {
                            cframe = cframe.addBinding(new Binding(LispSymbols.SType,exp.car));
                            exp = exp.cdr;
                        }
                     else 
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                
                    if(exp != Compound.nil)
                            {
                            cframe = cframe.addBinding(new Binding(LispSymbols.Name,exp.car));
                            exp = exp.cdr;
                        }
                     else 
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                // exp now points past the second argument and may be nil, which still matches with
                // an empty remainder.
                return BindResultPair (exp, exp, cframe,env,globals);
        }
        
        /// <summary>
        /// Binds SDimOpt to all remaining arguments as one segment, with no failing branch.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindResultPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
                    cframe = cframe.addBinding(new Binding(LispSymbols.SDimOpt,new SegmentAtom(exp,Compound.nil)));

            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) cframe;
        }
        
        /// <summary>
        /// Result for closureid 1. It first defines MtParam in env as Arrow applied to (IdKeyword
        /// applied to (Name)) and forces all solutions of that definition, so the value exists
        /// before the return expression looks it up. It then applies Segment to a list whose first
        /// item is a VariableMarker form rebuilt from the ByVal items, then VarMarker applied to
        /// (PlToText applied to (MtParam)), then TType. Appended after that comes
        /// RenameInCaseParams applied to S2 and to a Segment of S3 followed by S4.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildJoinGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Sexp)env.defineVariable(LispSymbols.MtParam,env.lookupVariable(LispSymbols.Arrow).apply(env.lookupVariable(LispSymbols.IdKeyword).apply(env.lookupVariable(LispSymbols.Name).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals))).forceAllSolutions();
            
            // The second segment is rebuilt from S3 and S4 only, so RenameInCaseParams receives it
            // without the matched VariableMarker item, which appears instead in its rebuilt form
            // at the front.
            return env.lookupVariable(LispSymbols.Segment).apply(env.lookupVariable(LispSymbols.VariableMarker).apply(env.lookupVariable(LispSymbols.ByVal).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,env.lookupVariable(LispSymbols.VarMarker).apply(env.lookupVariable(LispSymbols.PlToText).apply(env.lookupVariable(LispSymbols.MtParam).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(LispSymbols.TType).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(LispSymbols.RenameInCaseParams).apply(env.lookupVariable(LispSymbols.S2).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(LispSymbols.Segment).apply(env.lookupVariable(LispSymbols.S3).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,env.lookupVariable(LispSymbols.S4).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals); 
        }
        
        /// <summary>
        /// Pattern for closureid 0: exactly two arguments, the first an empty SegmentAtom, and S1
        /// is bound to the second. A non-segment or non-empty first argument, or any other count,
        /// gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

                    // The else belongs to the inner if, so only a two-item list whose first item
                    // is an empty segment reaches the binding.
                    if(exp.Length() == 2)
                        if( (!(exp.car is SegmentAtom)) || (!((SegmentAtom)exp.car).isEmpty()) )
                        return KStream.theEmptyStream; else 
                            {
                            // Steps past the empty segment so that car is the second argument.
                            exp = exp.cdr;
                            cframe = cframe.addBinding(new Binding(LispSymbols.S1,exp.car));
                            exp = exp.cdr;
                            return  cframe; 
                        }

                 
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Result for closureid 0: Segment applied to no arguments, built the same way whatever S1
        /// holds.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmptyGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(LispSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals);
        }
        
        /// <summary>
        /// Continuation dispatcher for the GenericInternalFunction and GenericPromise objects
        /// created in this class. For flatmap labels 0, 1, 3, 5, 7 and 9, the state is {remaining
        /// items, env, globals} and arg is the frame from the previous step. For promise labels 2,
        /// 4 and 8, the state is {exp, iseg, tframe, env, globals} and the search restarts at
        /// exp.cdr. Labels 6 and 10 take {globals} and build one result from arg.getHead().
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, Object[] state, Sexp arg)
        {
                Flowable result = null;
                // A label not listed below leaves result null.
                switch(label)
                {
                    case 0:
                        result = BeginHeadGoal((Compound) state[0],(Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Globals) state[2]);
                        break;
                    case 1:
                        result = BindHeadPair((Compound) state[0],(Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Globals) state[2]);
                        break;
                    case 2:
                        // Resumes the inner split search one item further on, from the frame saved
                        // before ByVal was bound.
                        result = BindListTail((Compound) ((Compound) state[0]).cdr,(Compound) state[1],(Frame) state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3],(Globals) state[4]);
                        break;
                    case 3:
                        result = BeginListGoal((Compound) state[0],(Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Globals) state[2]);
                        break;
                    case 4:
                        // Resumes the S3 split search one item further on with the saved frame.
                        result = BindSingleSegment((Compound) ((Compound) state[0]).cdr,(Compound) state[1],(Frame) state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3],(Globals) state[4]);
                        break;
                    case 5:
                        result = EvaluateSingleGoal((Compound) state[0],(Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Globals) state[2]);
                        break;
                    case 6:
                        // Adjoins the solution frame to the closure's own env, stores that
                        // environment in the static InternalFunction.addjoinresult and builds the
                        // closureid 1 result in it.
                        InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                        result = BuildJoinGoal(InternalFunction.addjoinresult,(Globals) state[0]);
                        break;
                    case 7:
                        result = BindFirstArgument((Compound) state[0],(Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Globals) state[2]);
                        break;
                    case 8:
                        // Resumes the ByVal split search of closureid 3 one item further on.
                        result = EvaluateDisjunction((Compound) ((Compound) state[0]).cdr,(Compound) state[1],(Frame) state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3],(Globals) state[4]);
                        break;
                    case 9:
                        result = BeginSegmentGoal((Compound) state[0],(Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Globals) state[2]);
                        break;
                    case 10:
                        // Same as label 6, but builds the closureid 3 result.
                        InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                        result = BuildAppendGoal(InternalFunction.addjoinresult,(Globals) state[0]);
                        break;
                }
                return result;
        }
        
        /// <summary>
        /// Selects the pattern and result pair that apply runs; apply handles the values 0 to 3.
        /// </summary>
        private int closureid = 0;
        
        /// <summary>
        /// cid picks the rewrite; env goes to ClosureAtom and is read back as this.env for every
        /// lookup and adjoin.
        /// </summary>
        public GoalClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env)
        {
            closureid = cid;
        }
        
        /// <summary>
        /// Runs the pattern for closureid on args. For closureids 3 and 1, an exp other than
        /// LispSymbols.CallXOperator means only the head of the match stream is used and a single
        /// result is built; with CallXOperator, each matching frame becomes a result through label
        /// 10 or 6. With no match, CallXOperator gives the empty stream, a SymbolAtom exp is
        /// returned as it is, and anything else throws UnknownErrorException with exp's text, or
        /// "Out of the language" when exp is null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable s = null;
            
            switch(closureid)
            {
                case 3:
                    s = EvaluateGoal(args,this.env,globals);
                    // The else pairs with the inner if, so the CallXOperator branch runs only
                    // after a match.
                    if(s != KStream.theEmptyStream)
                        if(exp != LispSymbols.CallXOperator)
                        result = BuildAppendGoal(this.env.adjoin(s.getHead()),globals);
                    else
                    result = s.flatmap( new GenericInternalFunction(this,10,new object[] {globals})); 
                    break;
                case 2:
                    // Closureid 2 always uses the head of the match stream, whatever exp is.
                    s = BindSingleValue(args,this.env,globals);
                    if(s != KStream.theEmptyStream)
                    
                    result = LookupBoundValue(this.env.adjoin(s.getHead()),globals);
                    break;
                case 1:
                    s = EvaluateGoalList(args,this.env,globals);
                    if(s != KStream.theEmptyStream)
                        if(exp != LispSymbols.CallXOperator)
                        result = BuildJoinGoal(this.env.adjoin(s.getHead()),globals);
                    else
                    result = s.flatmap( new GenericInternalFunction(this,6,new object[] {globals})); 
                    break;
                case 0:
                    // Closureid 0 also uses only the head frame, and its result ignores the
                    // bindings in it.
                    s = MatchPairGoal(args,this.env,globals);
                    if(s != KStream.theEmptyStream)
                    
                    result = EmptyGoal(this.env.adjoin(s.getHead()),globals);
                    break;
            }
            
            // Fallback taken after a pattern has produced no frames.
            if(s == KStream.theEmptyStream)
            {
                    if (exp == LispSymbols.CallXOperator)
                        result = KStream.theEmptyStream;
                    else if (exp is SymbolAtom) {
                        // exp itself becomes the result when it is a SymbolAtom.
                        result = exp;
                    } else
                    throw new  UnknownErrorException(exp==null? "Out of the language":exp.ToString());
            }
            return result;
        }
    }
}
