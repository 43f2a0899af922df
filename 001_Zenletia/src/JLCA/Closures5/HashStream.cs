/*
 * Implements four interpreted procedures as one closure object, and the closure id given at
 * construction picks which argument pattern and body apply runs. Two of them accept only a single
 * zero argument and return FALSE. The other two bind their single argument as the handle, write a
 * debug line and test a runtime predicate on it; one of these is wrapped in profiler start and
 * finish calls. Matching follows a stream convention: a Frame of bindings means success,
 * KStream.theEmptyStream means failure, and alternatives are joined with interleave and resumed
 * lazily through numbered labels that call and ifmethod dispatch back into this class.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime;
namespace Zenletia.JLCA.Closures5
{
    /// <summary>
    /// The inherited env is the defining environment; each body runs in env adjoined with the frame
    /// its argument match produced.
    /// </summary>
    public class HashStream : ClosureAtom
    {
    /// <summary>
    /// Branch table for the ifinternalfunction objects created in this class, which report the
    /// label of the branch to evaluate. Each ifinternalfunction receives a pair of labels: one
    /// branch label and its alternative.
    /// </summary>
    public override Flowable ifmethod(int label, Environment env, Globals globals)
    {
        // Stays null for a label not listed below, so the caller receives null.
        Flowable jRefResult = null;
        switch (label)
        {

            // Labels 3000/2999 and 2994/2993 only turn an equality result into the constants FALSE
            // or TRUE.
            case 2999: 
            {
                jRefResult = Globals.TRUE;
                break;
            }

            case 3000: 
            {
                jRefResult = Globals.FALSE;
                break;
            }

            case 2997: 
            {
                jRefResult = Globals.TRUE;
                break;
            }

            // Profiler finish step: sends the finish-block message to the object bound to the
            // profiler symbol and applies the result to an empty argument list.
            case 2998: 
            {
                jRefResult = MUtils.theexecuting(new Compound(SymbolTableAtoms.FinishBlockSymbol, Compound.nil), env.lookupVariable(SymbolTableAtoms.ProfilerSymbol)).apply(Compound.nil, null, globals);
                break;
            }

            case 2995: 
            {
                jRefResult = Globals.FALSE;
                break;
            }

            // Labels 2990 and 2996 read the second profiling flag, so the later branch depends on
            // both flags, as in an "and"; their partners 2989 and 2995 yield FALSE.
            case 2996: 
            {
                jRefResult = env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol);
                break;
            }

            case 2993: 
            {
                jRefResult = Globals.TRUE;
                break;
            }

            case 2994: 
            {
                jRefResult = Globals.FALSE;
                break;
            }

            case 2991: 
            {
                jRefResult = Globals.TRUE;
                break;
            }

            case 2992: 
            {
                // Profiler start step: like the finish step, but passes a one-element argument
                // list holding the label text that ProfileLabel builds from the handle.
                jRefResult = MUtils.theexecuting(new Compound(SymbolTableAtoms.StartBlockSymbol, Compound.nil), env.lookupVariable(SymbolTableAtoms.ProfilerSymbol)).apply(ProfileLabel(env, globals).cross(Compound.consFunc, Compound.nil), null, globals);
                break;
            }

            case 2989: 
            {
                jRefResult = Globals.FALSE;
                break;
            }

            case 2990: 
            {
                jRefResult = env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol);
                break;
            }

        }
         
        // Each case assigns its value and breaks, so at most one branch is evaluated per call.
        return jRefResult ;
    }

    /// <summary>
    /// Succeeds only on a one-element argument list whose element is equalp to ZeroInteger; the
    /// frame returned then has no bindings, so (0) succeeds and (1) or (0 0) fail.
    /// </summary>
    public Flowable MatchZeroArgumentCase3(Compound exp, Environment env, Globals globals)
    {
    	// An empty frame still counts as a match because failure is signalled only by
    	// theEmptyStream.
    	Frame cframe = PairFrame.nil;
      if (!System.Object.ReferenceEquals(exp, Compound.nil) && System.Object.ReferenceEquals(((Compound) (exp.cdr)), Compound.nil) && exp.car.equalp(QueryAtoms.ZeroInteger))
      	return cframe;
      else
        return KStream.theEmptyStream;
      
    }
    public Flowable ZeroArgumentCase3Body(Environment env, Globals globals)
    {
    	return Globals.FALSE;
    }

    /// <summary>
    /// Accepts any one-element argument list and binds that element to the handle symbol; an empty
    /// or longer list fails.
    /// </summary>
    public Flowable MatchHandleCase2(Compound exp, Environment env, Globals globals)
    {
    	Frame cframe = PairFrame.nil;
      if (!System.Object.ReferenceEquals(exp, Compound.nil) && System.Object.ReferenceEquals(((Compound) (exp.cdr)), Compound.nil))
      {
      	cframe = cframe.addBinding(new Binding(SymbolTableAtoms.HandleSymbol, ((Flowable) (exp.car)))); 
      	return cframe;
      }
      else
        return KStream.theEmptyStream;
      
    }
    /// <summary>
    /// Body for closure id 2: writes a debug message built from a message prefix and the handle as
    /// a number, then tests whether the struct-node primitive returns zero for the handle.
    /// </summary>
    public Flowable IsStructCheck(Environment env, Globals globals)
    {
    	// forceAllSolutions makes this debug write run now, before the test, instead of being left
    	// as a lazy stream.
    	env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.StringAppendSymbol).apply(QueryAtoms.IsStructMessage.cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NumberToStringSymbol).apply(env.lookupVariable(SymbolTableAtoms.HandleSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions(); 
    	// The equality result passes through labels 3000/2999 to become FALSE or TRUE, and that
    	// value is itself passed to the debug writer, whose return value is the result.
    	return env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.EqualSymbol).apply(env.lookupVariable(SymbolTableAtoms.IsStructNodeSymbol).apply(env.lookupVariable(SymbolTableAtoms.HandleSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, QueryAtoms.ZeroInteger.cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(3000, 2999, this, env, globals)).cross(Compound.consFunc, Compound.nil), null, globals);
    }

    public Flowable MatchZeroArgumentCase1(Compound exp, Environment env, Globals globals)
    {
    	Frame cframe = PairFrame.nil;
      if (!System.Object.ReferenceEquals(exp, Compound.nil) && System.Object.ReferenceEquals(((Compound) (exp.cdr)), Compound.nil) && exp.car.equalp(QueryAtoms.ZeroInteger))
      	return cframe;
      else
        return KStream.theEmptyStream;
      
    }
    public Flowable ZeroArgumentCase1Body(Environment env, Globals globals)
    {
    	return Globals.FALSE;
    }

    /// <summary>
    /// Same pattern as MatchHandleCase2; only the body that apply pairs with it differs.
    /// </summary>
    public Flowable MatchHandleCase0(Compound exp, Environment env, Globals globals)
    {
    	Frame cframe = PairFrame.nil;
      if (!System.Object.ReferenceEquals(exp, Compound.nil) && System.Object.ReferenceEquals(((Compound) (exp.cdr)), Compound.nil))
      {
      	cframe = cframe.addBinding(new Binding(SymbolTableAtoms.HandleSymbol, ((Flowable) (exp.car)))); 
      	return cframe;
      }
      else
        return KStream.theEmptyStream;
      
    }
    /// <summary>
    /// Body for closure id 0. The order matters: the start block, then the check, then the finish
    /// block. The check's value is saved in a variable so that the finish step cannot replace the
    /// returned result.
    /// </summary>
    public Flowable ProfiledIsInInterface(Environment env, Globals globals)
    {
    	// First flatmap reads the profiling flag and, through labels 2990/2989, the second flag or
    	// FALSE; the second flatmap, through 2992/2991, starts a profiler block or yields TRUE.
    	// Forcing runs the side effects here.
    	env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol).flatmap(new ifinternalfunction(2990, 2989, this, env, globals)).flatmap(new ifinternalfunction(2992, 2991, this, env, globals)).forceAllSolutions(); 
    	((Sexp) env.defineVariable(SymbolTableAtoms.ProfilerResultSymbol, IsInInterfaceCheck(env, globals))).forceAllSolutions(); 
    	// Same two-stage test, ending in the finish-block call through labels 2998/2997.
    	env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol).flatmap(new ifinternalfunction(2996, 2995, this, env, globals)).flatmap(new ifinternalfunction(2998, 2997, this, env, globals)).forceAllSolutions(); 
    	// Reads back the value saved by defineVariable, that is, the check's result and not the
    	// profiler's.
    	return env.lookupVariable(SymbolTableAtoms.ProfilerResultSymbol);
    }
    /// <summary>
    /// Same shape as IsStructCheck but tests the in-interface primitive; labels 2994/2993 give the
    /// boolean that is handed to the debug writer.
    /// </summary>
    public Flowable IsInInterfaceCheck(Environment env, Globals globals)
    {
    	env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.StringAppendSymbol).apply(QueryAtoms.IsInInterfaceMessage.cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NumberToStringSymbol).apply(env.lookupVariable(SymbolTableAtoms.HandleSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions(); 
    	return env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.EqualSymbol).apply(env.lookupVariable(SymbolTableAtoms.IsInInterfaceSymbol).apply(env.lookupVariable(SymbolTableAtoms.HandleSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, QueryAtoms.ZeroInteger.cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(2994, 2993, this, env, globals)).cross(Compound.consFunc, Compound.nil), null, globals);
    }

    /// <summary>
    /// Builds the profiler label: formats a quoted form of the interface-test symbol applied to the
    /// handle, then tries to cut a functor name out of the formatted text.
    /// </summary>
    public Flowable ProfileLabel(Environment env, Globals globals)
    {
    	// Calls the format procedure with nil as first argument, the control string in
    	// QueryAtoms.TildeAString and the quoted form, and keeps only the first solution.
    	Sexp vl = env.lookupVariable(SymbolTableAtoms.FormatSymbol).apply(Compound.nil.cross(Compound.consFunc, QueryAtoms.TildeAString.cross(Compound.consFunc, new QuotedAtom(new Compound(SymbolTableAtoms.IsInInterfaceStSymbol, new Compound(SymbolTableAtoms.HandleSymbol, Compound.nil))).cross(Compound.consFunc, Compound.nil))), null, globals).getHead();
    	Flowable solution = null;
    	Frame frame = PairFrame.nil;
    	// First choice: the text is a quote character followed by a bracketed call; every later
    	// solution of the match is ignored.
    	if (!System.Object.ReferenceEquals(solution = MatchQuotedCall(vl, frame, env, globals), KStream.theEmptyStream))
    	{
    		// Adjoining the match frame makes the functor segment visible as a variable.
    		env = env.adjoin(((Frame) (solution.getHead()))); 
    		// Passes the functor characters as the argument list to the string procedure, so a
    		// text like '(foo bar) would yield the characters f, o, o.
    		return env.lookupVariable(SymbolTableAtoms.StringSymbol).apply(env.lookupVariable(SymbolTableAtoms.FunctorCharsSymbol).cross(Compound.appendFunc, Compound.nil), null, globals);
    	}
    	else if (!System.Object.ReferenceEquals(solution = BindFormattedText(vl, PairFrame.nil, env, globals), KStream.theEmptyStream))
    	{
    		// Fallback: the whole formatted value was bound to X, so the label is the unmodified
    		// text.
    		env = env.adjoin(((Frame) (solution.getHead()))); 
    		return env.lookupVariable(SymbolTableAtoms.XSymbol);
    	}
    	else
    		return Globals.FALSE;
    	
    }
    /// <summary>
    /// Binds X to the expression unconditionally, so this match never fails.
    /// </summary>
    public Flowable BindFormattedText(Sexp expr, Frame cframe, Environment env, Globals globals)
    {
    	cframe = cframe.addBinding(new Binding(SymbolTableAtoms.XSymbol, ((Flowable) (expr)))); 
    	return cframe;
    }

    /// <summary>
    /// Only string atoms can match; their characters are turned into a list before the
    /// character-level match.
    /// </summary>
    public Flowable MatchQuotedCall(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
    	{
    		if (exp is StringAtom)
    			return MatchQuotedCallChars(((StringAtom) exp).toCharList(), cframe, env, globals);
    		else
    			return KStream.theEmptyStream;
    	}
    }

    /// <summary>
    /// Expects the sequence: quote, opening paren or bracket, functor characters, one space,
    /// parameter characters, closing paren or bracket as the very last character.
    /// </summary>
    public Flowable MatchQuotedCallChars(Compound exp, Frame cframe, Environment env, Globals globals)
    {
    	if (!System.Object.ReferenceEquals(exp, Compound.nil) && exp.car.equalp(QueryAtoms.QuoteChar))
    		exp = ((Compound) exp.cdr); 
      else
        return KStream.theEmptyStream; 
    	// For every frame produced by the opening-character match, continuation label 4 goes on to
    	// the functor segment of the remaining characters with that frame.
    	if (!System.Object.ReferenceEquals(exp, Compound.nil))
    		return MatchOpeningChar(((Sexp) (exp.car)), cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[] {((Compound) (exp.cdr)), env, globals})); 
      else
        return KStream.theEmptyStream; 
    }

    /// <summary>
    /// Starts the functor segment empty, with its start and end both at the current character.
    /// </summary>
    public Flowable MatchFunctorSegment(Compound exp, Frame cframe, Environment env, Globals globals)
    {
    	return MatchFunctorSegmentFrom(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Grows the segment one character at a time and stops at the first end that lets a space and
    /// the rest match. Example: on "foo bar)" the space test fails at f, o and o, succeeds at "
    /// bar)" with functor "foo".
    /// </summary>
    public Flowable MatchFunctorSegmentFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
    	Frame cframe_2 = cframe;
    	Flowable solution = null;
    	// The segment is mutable: the binding below holds this object, so setEnd in the loop
    	// changes the bound value until a solution is returned.
    	SegmentAtom at = new SegmentAtom(iseg, exp);
    	// Later solutions must not reuse this extended frame, so cframe_2 keeps the original for
    	// the resumed search.
    	cframe = cframe.addBinding(new Binding(SymbolTableAtoms.FunctorCharsSymbol, ((Flowable) (at)))); 
    	// The comma step advances exp first and then sets the segment end to the new position.
    	for (; !System.Object.ReferenceEquals(exp, Compound.nil); exp = ((Compound) (exp.cdr)), at.setEnd(exp)) {
    		// On success the remaining splits, with a longer functor, are offered lazily through
    		// label 3, which resumes one character further on with the original frame.
    		if (!System.Object.ReferenceEquals(solution = MatchSpaceThenParams(exp, cframe, env, globals), KStream.theEmptyStream))
    			return solution.interleave(new GenericPromise(this, 3, new object[] {exp, iseg, cframe_2, env, globals})); 
    	} 
    	// Reached with exp at nil, where the space test always fails.
    	return MatchSpaceThenParams(exp, cframe, env, globals);
    }

    /// <summary>
    /// Exactly one space is consumed; further spaces become part of the parameter segment.
    /// </summary>
    public Flowable MatchSpaceThenParams(Compound exp, Frame cframe, Environment env, Globals globals)
    {
    	if (!System.Object.ReferenceEquals(exp, Compound.nil) && exp.car.equalp(QueryAtoms.SpaceChar))
    		exp = ((Compound) exp.cdr); 
      else
        return KStream.theEmptyStream; 
    	return MatchParamsSegmentFrom(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Same growing-segment search as the functor, but the segment ends where exactly one character
    /// remains and it is a closing character.
    /// </summary>
    public Flowable MatchParamsSegmentFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
    	Frame cframe_2 = cframe;
    	Flowable solution = null;
    	SegmentAtom at = new SegmentAtom(iseg, exp);
    	// The parameter characters may be empty, as in "'(foo )".
    	cframe = cframe.addBinding(new Binding(SymbolTableAtoms.FunctionParamsCharsSymbol, ((Flowable) (at)))); 
    	for (; !System.Object.ReferenceEquals(exp, Compound.nil); exp = ((Compound) exp.cdr), at.setEnd(exp)) {
    		if (!System.Object.ReferenceEquals(solution = MatchLastChar(exp, cframe, env, globals), KStream.theEmptyStream))
    			return solution.interleave(new GenericPromise(this, 2, new object[] {exp, iseg, cframe_2, env, globals})); 
    	} 
    	// With exp at nil MatchLastChar fails, so the resumed search through label 2 ends here.
    	return MatchLastChar(exp, cframe, env, globals);
    }

    /// <summary>
    /// Succeeds only when exactly one character remains.
    /// </summary>
    public Flowable MatchLastChar(Compound exp, Frame cframe, Environment env, Globals globals)
    {
    	if (!System.Object.ReferenceEquals(exp, Compound.nil) && System.Object.ReferenceEquals(((Compound) (exp.cdr)), Compound.nil))
    		return MatchClosingChar(((Sexp) (exp.car)), cframe, env, globals); 
      else
        return KStream.theEmptyStream; 
    }

    /// <summary>
    /// Tries a closing paren first, then a closing bracket on demand through label 1; the closing
    /// character is not tied to the opening one.
    /// </summary>
    public Flowable MatchClosingChar(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
    	Frame cframe_3 = cframe;
    	Flowable solution = null;
    	solution = MatchCloseParen(exp, cframe, env, globals);
    	return solution.interleave(new GenericPromise(this, 1, new object[] {exp, cframe_3, env, globals}));
    }

    public Flowable MatchCloseBracket(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
    	if (!exp.equalp(QueryAtoms.CloseBracketChar))
    		return KStream.theEmptyStream; 
      else
        return cframe; 
    }

    public Flowable MatchCloseParen(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
    	if (!exp.equalp(QueryAtoms.CloseParenChar))
    		return KStream.theEmptyStream; 
      else
        return cframe; 
    }

    /// <summary>
    /// Tries an opening paren first, then an opening bracket through label 0, so either bracket
    /// form can start the call.
    /// </summary>
    public Flowable MatchOpeningChar(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
    	Frame cframe_3 = cframe;
    	Flowable solution = null;
    	solution = MatchOpenParen(exp, cframe, env, globals);
    	return solution.interleave(new GenericPromise(this, 0, new object[] {exp, cframe_3, env, globals}));
    }

    public Flowable MatchOpenBracket(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
    	if (!exp.equalp(QueryAtoms.OpenBracketChar))
    		return KStream.theEmptyStream; 
      else
        return cframe; 
    }

    public Flowable MatchOpenParen(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
    	if (!exp.equalp(QueryAtoms.OpenParenChar))
    		return KStream.theEmptyStream; 
      else
        return cframe; 
    }
    /// <summary>
    /// Continuation dispatcher for the GenericPromise and GenericInternalFunction objects created
    /// here. The state array holds the captured arguments in creation order, and arg is the value
    /// passed in by the stream.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg)
    {
        Flowable jRefResult = null;
        switch (label)
        {

            // Labels 0 and 1 supply the bracket alternative for the opening and closing character.
            case 0: 
            {
                jRefResult = MatchOpenBracket((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
                break;
            }

            case 1: 
            {
                jRefResult = MatchCloseBracket((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
                break;
            }

            // Labels 2 and 3 resume a segment search at the character after the saved position,
            // keeping the segment start and the frame from before the binding.
            case 2: 
            {
                jRefResult = MatchParamsSegmentFrom((Compound) ((Compound) ((Compound) state[0]).cdr), (Compound) ((Compound) state[1]), (Frame) state[2], (Environment) state[3], (Globals) state[4]);
                break;
            }

            case 3: 
            {
                jRefResult = MatchFunctorSegmentFrom((Compound) ((Compound) ((Compound) state[0]).cdr), (Compound) ((Compound) state[1]), (Frame) state[2], (Environment) state[3], (Globals) state[4]);
                break;
            }

            // Label 4 takes the frame produced by the opening-character match from arg and starts
            // the functor segment search on the saved remaining characters.
            case 4: 
            {
                jRefResult = MatchFunctorSegment((Compound) ((Compound) state[0]), (Frame) arg, (Environment) state[1], (Globals) state[2]);
                break;
            }

        }
         
        return jRefResult ;
    }
    	/// <summary>
    	/// Selects the procedure body in apply; only the values 0 to 3 have a case.
    	/// </summary>
    	private int closureid = 0;
    	public HashStream(int cid, Environment env, Globals globals) : base(env)
      {
      closureid = cid;
      }
      /// <summary>
      /// Matches args against the pattern for closureid and runs the body in the extended
      /// environment. exp is consulted only when the match fails.
      /// </summary>
      public override Flowable apply(Compound args, Flowable exp, Globals globals) 
      {
      	Flowable result = null;
      	
      	Flowable solution = null;
      	// For an unmatched id, solution stays null, which is not theEmptyStream, so the failure
      	// handling is skipped and null is returned.
      	switch(closureid)
      	{
			    case 3:
      		{
      				if (!System.Object.ReferenceEquals(solution = MatchZeroArgumentCase3(args, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
      					result = ZeroArgumentCase3Body(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (solution.getHead()))), globals); 
      				break;
      		}
			    case 2:
      		{
      				if (!System.Object.ReferenceEquals(solution = MatchHandleCase2(args, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
      					result = IsStructCheck(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (solution.getHead()))), globals); 
      				break;
      		}
			    case 1:
      		{
      				if (!System.Object.ReferenceEquals(solution = MatchZeroArgumentCase1(args, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
      					result = ZeroArgumentCase1Body(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (solution.getHead()))), globals); 
      				break;
      		}
			    case 0:
      		{
      				if (!System.Object.ReferenceEquals(solution = MatchHandleCase0(args, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
      					result = ProfiledIsInInterface(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (solution.getHead()))), globals); 
      				break;
      		}
			}
      	// On a failed match: the call-operator symbol produces an empty stream, any other symbol
      	// is returned unchanged, and anything else, including null, raises UnknownErrorException.
      	if (System.Object.ReferenceEquals(solution, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
      		if (System.Object.ReferenceEquals(exp, SymbolTableAtoms.CallXOperatorSymbol))
      			result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
      		else
      			if (exp is SymbolAtom)
      				result = exp; 
            else
              throw new UnknownErrorException(exp==null?"Out of the language":exp.ToString());
      	// A successful match returns the body's value even when that value is itself the empty
      	// stream.
      	return result;
      }
    }

}
