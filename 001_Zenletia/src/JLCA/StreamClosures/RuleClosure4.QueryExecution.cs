/*
 * Evaluates forms over streams of binding frames, where each step extends a frame and passes
 * streams of frames onward. A conjunction form is checked against its functor, then
 * InterleaveGoals walks the goal list suffix by suffix, keeping the walked segment bound in the
 * frame. It interleaves the first non-empty answer stream with a deferred promise. Each goal's
 * head is checked, its arguments are bound by name one at a time, and every bound frame goes
 * through a test run in the environment adjoined with that frame. Steps chain through flatmap
 * continuations that capture the rest of the list, the environment and the globals.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.StreamClosures
{
	using System;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.matcher;
	
	
	public partial class RuleClosure4:ClosureAtom
	{
        /// <summary>
        /// Looks up closures in env and applies them to argument lists built by crossing values
        /// with consFunc onto Compound.nil. The lookups need the current environment to hold every
        /// SymbolCatalog symbol used here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Evaluated only for its effect, since the forced stream is discarded. z152827 gets a
            // three-element list: m52800 applied to [m52828(z152801, DotText, z153041), m53084],
            // then z153085, then m52828(z153041, RenamedMethodSuffix). forceAllSolutions makes
            // this run in full before the return value is built.
            env.lookupVariable(Zenletia.JLCA.StreamClosures.SymbolCatalog.z152827).apply(env.lookupVariable(Zenletia.JLCA.StreamClosures.SymbolCatalog.m52800).apply(env.lookupVariable(Zenletia.JLCA.StreamClosures.SymbolCatalog.m52828).apply(env.lookupVariable(Zenletia.JLCA.StreamClosures.SymbolCatalog.z152801).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Sexp) Zenletia.JLCA.StreamClosures.RuntimeConstants.DotText).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.StreamClosures.SymbolCatalog.z153041).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.StreamClosures.SymbolCatalog.m53084).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.StreamClosures.SymbolCatalog.z153085).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.StreamClosures.SymbolCatalog.m52828).apply(env.lookupVariable(Zenletia.JLCA.StreamClosures.SymbolCatalog.z153041).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Sexp) Zenletia.JLCA.StreamClosures.RuntimeConstants.RenamedMethodSuffix).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
            // appendFunc joins the segment-valued lists bound under m52448 and z152449 (see
            // InterleaveGoals and BindSegment) into one list for m53082. m53026 is then applied to
            // [that result, z153043].
            return env.lookupVariable(Zenletia.JLCA.StreamClosures.SymbolCatalog.m53026).apply(env.lookupVariable(Zenletia.JLCA.StreamClosures.SymbolCatalog.m53082).apply(env.lookupVariable(Zenletia.JLCA.StreamClosures.SymbolCatalog.m52448).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(Zenletia.JLCA.StreamClosures.SymbolCatalog.z152449).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.StreamClosures.SymbolCatalog.z153043).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
		
		
		/// <summary>
		/// Entry point for a form whose functor must be m53082, the same symbol ExecuteQuery
		/// applies. Any other form gives the empty stream.
		/// </summary>
		public Flowable EvaluateConjunctionForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
			// The check's result replaces exp and is treated as a Compound, so its cdr is the goal
			// list after the functor. A null result means no match.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.StreamClosures.SymbolCatalog.m53082)) != null)
				return EvaluateConjunction(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }
		
	    /// <summary>
	    /// Starts the walk with the whole list as both the current position and the segment start.
	    /// </summary>
	    public Flowable EvaluateConjunction(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	        return InterleaveGoals(exp, exp, cframe, env, globals);
	    }
		
	    /// <summary>
	    /// Walks exp from its current position toward nil, with iseg marking where the segment
	    /// began. On the first goal sequence that yields answers, it returns those answers
	    /// interleaved with a promise. The promise captures the current position and the caller's
	    /// original frame.
	    /// </summary>
	    public Flowable InterleaveGoals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
			// Kept before cframe is rebound below, so the promise gets the frame without the
			// segment binding added here.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame curFrame = cframe;
			
			// Stays null if the list is already nil, because the loop body never runs.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable answerClause = null;
			
			// A single mutable segment object: the frame binding below refers to this same
			// instance, so later setEnd calls show through that binding. For goals (a b c) it
			// starts spanning from iseg to (a b c).
			SegmentAtom accumulatedSegment = new SegmentAtom(iseg, exp);
			
			// Binds the segment under m52448, which ExecuteQuery's return expression reads through
			// env.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.StreamClosures.SymbolCatalog.m52448, accumulatedSegment));
			
			// The increment advances exp first and then passes the new position to setEnd. After
			// an empty result at (a b c), the segment end becomes (b c).
			for (; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, accumulatedSegment.setEnd(exp))
			{
				// theEmptyStream is compared by reference, so only that exact shared instance
				// counts as no answer. Any other stream, even one that later turns out empty, ends
				// the loop here.
				if ((answerClause = EvaluateGoalSequence(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return answerClause.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, new object[]{exp, iseg, curFrame, env, globals}));
			}
		    // The loop exits only when exp is nil, and EvaluateGoalSequence returns theEmptyStream
		    // for nil. So reaching this line yields the empty stream.
		    return EvaluateGoalSequence(exp, cframe, env, globals);
	    }
		
		
		/// <summary>
		/// Evaluates the first goal against cframe, then flatmaps each resulting frame into a
		/// continuation that captures the remaining goals. A nil list gives the empty stream.
		/// </summary>
		public Flowable EvaluateGoalSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return EvaluateRuleHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
	    }
		
	    /// <summary>
	    /// Starts a segment from exp; the iseg argument passed to BindSegment is the same list.
	    /// </summary>
	    public Flowable EvaluateQueryBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	        return BindSegment(exp, exp, cframe, env, globals);
	    }
		
	    /// <summary>
	    /// Binds under z152449 a segment from exp to nil and returns the extended frame as the
	    /// stream itself. iseg, env and globals are not read.
	    /// </summary>
	    public Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	        // Assigning to cframe only changes the local parameter; the value returned is the
	        // frame that addBinding produced.
	        return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.StreamClosures.SymbolCatalog.z152449, new SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	    }
		
	    /// <summary>
	    /// A goal must pass the functor check against z153069. The cdr of the checked compound
	    /// becomes the argument list, and a failed check gives the empty stream.
	    /// </summary>
	    public Flowable EvaluateRuleHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.StreamClosures.SymbolCatalog.z153069)) != null)
	            return EvaluateArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
	        else
	            return KStream.theEmptyStream;
	    }
		
	    /// <summary>
	    /// Needs at least two elements. For (x y z), x is bound under m53050, y goes through
	    /// BindHead and ValidateMatch, and (z) is captured for the continuation. An empty list, or
	    /// one with only one element, gives the empty stream.
	    /// </summary>
	    public Flowable EvaluateArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
	        {
	            // The element is cast to Flowable, so every argument element must be a Flowable to
	            // be bound.
	            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.StreamClosures.SymbolCatalog.m53050, (Flowable) exp.car));
	            // Moves past the element just bound, so the check below tests for a second
	            // element.
	            exp = exp.cdr;
	        }
	        else
	            return KStream.theEmptyStream;
		    if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
	        {
	            // Binding comes before validation because ValidateMatch needs the frame holding
	            // m53034, which ExecuteRelation then reads.
	            return ValidateMatch(BindHead(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[]{exp.cdr, env, globals}));
	        }
	        else
	            return KStream.theEmptyStream;
	    }
		
	    /// <summary>
	    /// Binds the first element under z153041, which ExecuteSimpleQuery reads, and filters the
	    /// frame through EvaluateMatchResult. Surviving frames go to a continuation that captures
	    /// the rest of the list.
	    /// </summary>
	    public Flowable EvaluateTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
	        {
	            return EvaluateMatchResult(BindCarExpression(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[]{exp.cdr, env, globals}));
	        }
	        else
	            return KStream.theEmptyStream;
	    }
		
	    /// <summary>
	    /// Same shape as EvaluateTail, but it binds under z153049 and filters with
	    /// CheckMatchResult.
	    /// </summary>
	    public Flowable EvaluateFirstGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
	        {
	            return CheckMatchResult(BindExpression(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
	        }
	        else
	            return KStream.theEmptyStream;
	    }
		
	    /// <summary>
	    /// Accepts only lists of exactly two elements, binding the first under z153065 and the
	    /// second under m53066. Any other length gives the empty stream.
	    /// </summary>
	    public Flowable BindPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	        if (exp.Length() == 2)
	        {
	            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.StreamClosures.SymbolCatalog.z153065, (Flowable) exp.car));
	            exp = exp.cdr;
	            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.StreamClosures.SymbolCatalog.m53066, (Flowable) exp.car));
	            exp = exp.cdr;
	            // The frame itself is returned as a one-frame result.
	            return cframe;
	        }
	        else
	            return KStream.theEmptyStream;
	    }
		
	    /// <summary>
	    /// Keeps or drops a frame based on FilterMatches run in env adjoined with that frame. An
	    /// empty test result drops the frame. A single result keeps the frame unless that result is
	    /// Globals.FALSE. A stream of several results is flatmapped through a continuation that
	    /// captures the frame.
	    /// </summary>
	    public Flowable CheckMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	        // Reference check against the shared empty stream; any other value is assumed to be a
	        // Frame for the cast below.
	        if (matchresult == KStream.theEmptyStream)
	            return KStream.theEmptyStream;
	        else
	        {
	            Flowable clause = null;
	            // adjoin puts the candidate frame in scope, so symbols bound by BindExpression can
	            // be looked up during the test.
	            clause = FilterMatches(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
	            // C# binds each else to the nearest open if, despite the indentation. The inner
	            // if/else tests for FALSE, and the final else belongs to the singleton check.
	            if (clause == KStream.theEmptyStream)
	                clause = KStream.theEmptyStream;
	            else if (clause.isSingletonStream())
					if (clause != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
	                clause = matchresult;
	            else
	                clause = KStream.theEmptyStream;
				else
					clause = clause.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{matchresult}));
	            return clause;
	        }
	    }
		
	    /// <summary>
	    /// Applies m53042 to [z153041, MainText], then passes the results through two conditional
	    /// functions in sequence. Each flatmap sees only what the previous stage produced.
	    /// </summary>
	    public Flowable FilterMatches(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	        return env.lookupVariable(Zenletia.JLCA.StreamClosures.SymbolCatalog.m53042).apply(env.lookupVariable(Zenletia.JLCA.StreamClosures.SymbolCatalog.z153041).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Sexp) Zenletia.JLCA.StreamClosures.RuntimeConstants.MainText).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(4198, 4197, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(4200, 4199, this, env, globals));
	    }
		
	    /// <summary>
	    /// Binds a goal element under z153049 and returns the extended frame, which is always
	    /// non-empty, for CheckMatchResult.
	    /// </summary>
	    public Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.StreamClosures.SymbolCatalog.z153049, (Flowable) exp));
	        return cframe;
	    }
		
	    /// <summary>
	    /// Same filtering rule as CheckMatchResult, with ExecuteSimpleQuery as the test. An empty
	    /// result drops the frame, a single non-FALSE result keeps it, and several results are
	    /// flatmapped with the frame captured.
	    /// </summary>
	    public Flowable EvaluateMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	        if (matchresult == KStream.theEmptyStream)
	            return KStream.theEmptyStream;
	        else
	        {
	            Flowable clause = null;
	            // The test sees z153041 because EvaluateTail bound it in this frame through
	            // BindCarExpression.
	            clause = ExecuteSimpleQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
	            // The nested if/else pairs exactly as in CheckMatchResult: the last else belongs
	            // to the isSingletonStream test.
	            if (clause == KStream.theEmptyStream)
	                clause = KStream.theEmptyStream;
	            else if (clause.isSingletonStream())
					if (clause != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
	                clause = matchresult;
	            else
	                clause = KStream.theEmptyStream;
				else
					clause = clause.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{matchresult}));
	            return clause;
	        }
	    }
		
	    /// <summary>
	    /// Applies m53042 to the two-element list [z153041, z153043]. Both symbols must be bound
	    /// somewhere in env or in the adjoined frame.
	    /// </summary>
	    public Flowable ExecuteSimpleQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	        return env.lookupVariable(Zenletia.JLCA.StreamClosures.SymbolCatalog.m53042).apply(env.lookupVariable(Zenletia.JLCA.StreamClosures.SymbolCatalog.z153041).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.StreamClosures.SymbolCatalog.z153043).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
	    }
		
	    /// <summary>
	    /// Binds a goal element under z153041 so ExecuteSimpleQuery can read it.
	    /// </summary>
	    public Flowable BindCarExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.StreamClosures.SymbolCatalog.z153041, (Flowable) exp));
	        return cframe;
	    }
		
	    /// <summary>
	    /// Same filtering rule as the other two, with ExecuteRelation as the test, used right after
	    /// BindHead in EvaluateArguments.
	    /// </summary>
	    public Flowable ValidateMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	        if (matchresult == KStream.theEmptyStream)
	            return KStream.theEmptyStream;
	        else
	        {
	            Flowable clause = null;
	            // The adjoined frame provides m53034, the value BindHead bound.
	            clause = ExecuteRelation(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
	            // The nested if/else pairs the same way as in the other two filters.
	            if (clause == KStream.theEmptyStream)
	                clause = KStream.theEmptyStream;
	            else if (clause.isSingletonStream())
					if (clause != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
	                clause = matchresult;
	            else
	                clause = KStream.theEmptyStream;
				else
					clause = clause.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{matchresult}));
	            return clause;
	        }
	    }
		
	    /// <summary>
	    /// Applies m52534 to [m53034, the result of applying z153035 to an empty argument list].
	    /// The result is then passed through one conditional function.
	    /// </summary>
	    public Flowable ExecuteRelation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	        // z153035 is applied to Compound.nil, i.e. with no arguments, so it is evaluated on
	        // every call and its result goes into the list.
	        return env.lookupVariable(Zenletia.JLCA.StreamClosures.SymbolCatalog.m52534).apply(env.lookupVariable(Zenletia.JLCA.StreamClosures.SymbolCatalog.m53034).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.StreamClosures.SymbolCatalog.z153035).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(4194, 4193, this, env, globals));
	    }
		
	    /// <summary>
	    /// Binds the second argument element under m53034 for ValidateMatch and ExecuteRelation.
	    /// </summary>
	    public Flowable BindHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.StreamClosures.SymbolCatalog.m53034, (Flowable) exp));
	        return cframe;
	    }
    }
	
	
}
