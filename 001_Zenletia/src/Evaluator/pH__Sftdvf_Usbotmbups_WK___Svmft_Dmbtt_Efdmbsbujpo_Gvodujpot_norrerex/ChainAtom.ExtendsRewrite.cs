/*
 * Runs a closure that pattern-matches the head of the value bound to SymbolConstants.Ext and, on a
 * match, rebuilds a result through the value bound to SymbolConstants.ExtendsToken. Each matcher
 * takes an expression and a frame of bindings and returns a stream of extended frames.
 * KStream.theEmptyStream, tested by reference, means no match. For the ExtendsToken form, the
 * argument list is tried at successive split points, binding S1 to a prefix segment and S2 to a
 * suffix segment. Later alternatives are merged in lazily through interleave and GenericPromise,
 * while flatmap with GenericInternalFunction continuations threads each frame through the
 * remaining arguments of nested DotToken forms, whose innermost checks compare a single atom with
 * AppletStrings constants.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Dmbtt_Efdmbsbujpo_Gvodujpot_norrerex
{
	using AppletStrings = Zenletia.Evaluator.ClassDeclarationFunctions.AppletStrings;
	public partial class ChainAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Tries three matchers on the head of Ext in a fixed order and uses only the first frame
		/// of the first non-empty result stream. That frame is adjoined to env so the later lookups
		/// of S1, S2 and ExtendsToken see its bindings. If all three matchers return the empty
		/// stream, the closure yields Globals.FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClosure ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// getHead takes only the first element of the stream bound to Ext; any further
			// elements are not matched.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expression = env.lookupVariable(SymbolConstants.Ext).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// Each matcher starts from the empty frame, so bindings made during one failed attempt
			// cannot carry into the next attempt.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The assignment keeps the stream so its head can be adjoined below; comparing against
			// the shared empty-stream object by reference is the no-match test used throughout
			// this class.
			if((object) (result = DispatchFormArgs7(expression,frame,env,globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{	env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
				// The argument is built by crossing S2 with appendFunc onto Compound.nil and then
				// crossing S1 with appendFunc onto that, so S1 sits outside S2 in the nesting. It
				// is passed with a null second argument to the function bound to ExtendsToken.
				return env.lookupVariable(SymbolConstants.ExtendsToken).apply(env.lookupVariable(SymbolConstants.S1).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(SymbolConstants.S2).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			else if((object) (result = MatchFunctorRest(expression,frame,env,globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{	env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
                // Same rebuild as the first branch, but here S1 and S2 come from the frame
                // produced by MatchFunctorRest, so they hold a prefix and a suffix of the
                // ExtendsToken form's arguments.
                return env.lookupVariable(SymbolConstants.ExtendsToken).apply(env.lookupVariable(SymbolConstants.S1).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(SymbolConstants.S2).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				}
			else if((object) (result = ReturnFrame(expression,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{	env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
                // ReturnFrame passes the empty frame through without inspecting the expression;
                // when that frame is taken as a match, Ext's own value is returned unchanged.
                return env.lookupVariable(SymbolConstants.Ext);
                }
			else 
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// Fallback matcher that ignores expr, env and globals and returns cframe itself as the
		/// result, so the caller's frame passes through with no new bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrame ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Accepts only an expression that wfeFunctorCheckExpression recognises as an ExtendsToken
		/// form, which it signals with a non-null result. The checked expression is treated as a
		/// Compound, and its cdr is the argument list handed to the segment matcher. Any other
		/// expression gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorRest ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The reassignment replaces exp with the checked expression before its cdr is taken; a
			// null result means exp is not an ExtendsToken form.
			if((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolConstants.ExtendsToken)) != null)
				return MatchRestSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Starts the split search with the prefix start and the current position both at the first
		/// argument, so the first candidate prefix is empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestSegments ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSegmentSequence(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Walks the argument list, treating each position as a split point. iseg is the fixed
		/// start of the prefix and exp is the moving position. The SegmentAtom bound to S1 is a
		/// single object whose end is moved with setEnd, so the frame sees the prefix grow without
		/// being rebound. Example with arguments (a b c): first S1 is empty and matching starts at
		/// a, then S1 is (a) and matching starts at b, then S1 is (a b) and matching starts at c.
		/// The first position that yields a non-empty stream returns that stream interleaved with a
		/// promise carrying the position and the original frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentSequence ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Kept so the deferred promise restarts from the caller's frame, without the S1
			// binding added below.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
			// The segment starts and ends at the first argument, so it is empty until setEnd moves
			// its end.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			// Binding S1 before the loop lets every element match below see the current prefix.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolConstants.S1,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) segment));
			// The comma-separated update advances exp first and then sets the segment end to the
			// new exp, keeping the end of S1 at the element about to be matched.
			for(;(object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;exp = exp.cdr,segment.setEnd(exp))
				if((object) (matches = MatchEachElement(exp,cframe,env,globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					return matches.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise(this,70,new object[] { exp, iseg, startFrame, env, globals }));
            // Reached only when no split point matched; exp is nil here, so MatchEachElement
            // returns the empty stream.
            return MatchEachElement(exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Matches the first element of exp through MatchAndInterleave, then flatmaps each
		/// resulting frame through a continuation holding exp.cdr, env and globals. For an empty
		/// list there is nothing to match and the result is the empty stream, which is why the
		/// final split in MatchSegmentSequence cannot succeed.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEachElement ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return MatchAndInterleave(exp.car,cframe,env,globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,69,new object[] { exp.cdr, env, globals }));
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds S2 to everything from exp onward, passing the same list as both the segment start
		/// and the position.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentVariable ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return AddSegmentBinding(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Creates a SegmentAtom running from exp to Compound.nil, which covers the whole remaining
		/// list, binds it as S2, and returns the extended frame as a one-result stream. Example:
		/// with (b c) remaining, S2 covers (b c); with an empty remainder, S2 is an empty segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolConstants.S2,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Runs DispatchFormArgs4 on one element and merges its stream, through interleave, with a
		/// promise holding the element and the starting frame, so further alternatives for that
		/// element are produced only when the stream is forced that far.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAndInterleave ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
			matches = DispatchFormArgs4(exp,cframe,env,globals);
            // The promise captures startFrame rather than any frame produced by the first match,
            // so deferred alternatives begin from the same bindings as the first ones.
            return matches.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise(this,68,new object[] { exp, startFrame, env, globals }));
		}
		
		/// <summary>
		/// Alias entry point that yields exactly the stream of MatchFunctorArguments, so it matches
		/// only a DotToken form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorAlias ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchFunctorArguments(exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Alias for MatchBranchForm with the same frame; it returns the same result, including the
		/// empty stream when there is no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternateForm ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchBranchForm(exp,cframe,env,globals);
		}
		
		/// <summary>
		/// This method and the alias methods after it do no matching of their own: each passes the
		/// same expression, frame, environment and globals to one other matcher and returns that
		/// matcher's stream unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionAlias ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateFormB(exp,cframe,env,globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionForm ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateFormF(exp,cframe,env,globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatAlias ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateFormJ(exp,cframe,env,globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatForm ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchContainerListenerPath(exp,cframe,env,globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPlusAlias ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchFocusListenerPath(exp,cframe,env,globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPlusForm ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchItemListenerPath(exp,cframe,env,globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStarAlias ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchKeyListenerType(exp,cframe,env,globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStarForm ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchMouseListenerType(exp,cframe,env,globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleAlias ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchMouseMotionListenerType(exp,cframe,env,globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleForm ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return DispatchFormArgs2(exp,cframe,env,globals);
		}
		
		/// <summary>
		/// First level of a nested DotToken pattern. The form must pass the DotToken check, and its
		/// argument list is then matched left to right by MatchArgumentList.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArguments ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A null result from the check means exp is not a DotToken form; otherwise the checked
			// expression is cast to Compound and its cdr holds the arguments.
			if((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolConstants.DotToken)) != null)
				return MatchArgumentList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the first argument with MatchFunctorHead and flatmaps each resulting frame
		/// through a continuation carrying the remaining arguments. An empty argument list yields
		/// the empty stream, so a DotToken form with no arguments never matches here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentList ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return MatchFunctorHead(exp.car,cframe,env,globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,56,new object[] { exp.cdr, env, globals }));
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Succeeds, returning cframe unchanged, only when exp is a one-element list whose element
		/// is equalp to AppletStrings.CallbackName. An empty list, a longer list or a different
		/// element gives the empty stream, and no bindings are added in either case. Example:
		/// (CallbackName) matches, but (CallbackName x) does not.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleMarker ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(AppletStrings.CallbackName))
				return cframe;
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Second level of the pattern: the first argument of the outer DotToken form must itself
		/// be a DotToken form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorHead ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolConstants.DotToken)) != null)
				return MatchHeadArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same shape as MatchArgumentList one level deeper. The first argument goes to
		/// MatchFunctorSpine and the rest go to the continuation for each frame; an empty list
		/// gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadArguments ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return MatchFunctorSpine(exp.car,cframe,env,globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,55,new object[] { exp.cdr, env, globals }));
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Uses the same single-element test as MatchSingleMarker, but compares against
		/// AppletStrings.DllPackage. It returns cframe on success and the empty stream otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadMarker ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(AppletStrings.DllPackage))
				return cframe;
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Third DotToken level; its arguments are passed on to MatchSpineArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorSpine ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolConstants.DotToken)) != null)
				return MatchSpineArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first argument must match MatchSpineHead, and the remaining arguments go to the
		/// continuation with each resulting frame. With no arguments there is no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSpineArguments ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return MatchSpineHead(exp.car,cframe,env,globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,54,new object[] { exp.cdr, env, globals }));
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Single-element test against AppletStrings.MsPackage. It returns cframe unchanged on
		/// success and the empty stream for any other list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSpineMarker ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(AppletStrings.MsPackage))
				return cframe;
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Innermost level of the chain: the form must pass the IdToken check rather than the
		/// DotToken check, so the nested chain ends in an identifier form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSpineHead ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolConstants.IdToken)) != null)
				return MatchSpineTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts an IdToken argument list of exactly one element that is equalp to
		/// AppletStrings.ComPackage. Traced from MatchFunctorArguments, the shown checks accept a
		/// first-argument chain of the form Dot(Dot(Dot(Id(ComPackage), ...), ...), ...), with the
		/// remaining arguments at each level left to the continuations.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSpineTail ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(AppletStrings.ComPackage))
				return cframe;
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Entry point for a two-level DotToken pattern: the outer form's arguments go to
		/// MatchBranchArguments, and anything else yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBranchForm ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolConstants.DotToken)) != null)
				return MatchBranchArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the first argument with MatchBranchHead and threads each resulting frame through
		/// a continuation for the remaining arguments. An empty list gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBranchArguments ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return MatchBranchHead(exp.car,cframe,env,globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,53,new object[] { exp.cdr, env, globals }));
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Single-element test against AppletStrings.ThreadName. The frame is returned unchanged on
		/// success, and the empty stream is returned for an empty, longer or different list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBranchMarker ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(AppletStrings.ThreadName))
				return cframe;
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Inner level of the branch pattern: the outer form's first argument must itself be a
		/// DotToken form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBranchHead ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolConstants.DotToken)) != null)
				return MatchBranchRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the inner form's first argument with EvaluateFormA and passes each resulting
		/// frame, along with the remaining arguments, to the continuation. An inner form with no
		/// arguments never matches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBranchRest ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return EvaluateFormA(exp.car,cframe,env,globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,52,new object[] { exp.cdr, env, globals }));
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
