/*
 * Matches and binds parts of s-expressions over lazy solution streams. Each matcher takes an
 * expression and a frame of bindings, and returns either that frame, possibly extended, or
 * KStream.theEmptyStream when the match fails. FormatEventName formats a quoted ProcessGetSource
 * call into a string. It then walks that string's characters through the chain MatchQuotedChars →
 * MatchOpenChar → MatchFunctorCharsSegment → MatchSpace → MatchParamsSegment → MatchLastElement →
 * MatchCloseChar. The segment matchers try every split point. The two profiling wrappers force the
 * steps keyed on IsProfilingSymbol before and after evaluating their body, and store the body's
 * result in ProfilerResultSymbol.
 */
namespace Zenletia.JLCA.AwtEventHandling {
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

    public partial class RuleClosure:ClosureAtom {

		/// <summary>
		/// Succeeds only on a one-element list and binds EventNameSymbol to that element; nil and
		/// longer lists give the empty stream.
		/// </summary>
		public Flowable BindEventName(Compound exp, Environment env, Globals globals) { 
		    Frame result_frame = PairFrame.nil;
		                
		    if (exp != Compound.nil && exp.cdr == Compound.nil) {
		    Flowable val = exp.car;
		    result_frame = result_frame.addBinding(new Binding(AwtSymbols.EventNameSymbol, val));
		            
		            return result_frame;
		    }
		    return KStream.theEmptyStream;
		}

		public Flowable ProcessGetSourceWithProfiling(Environment env, Globals globals) { 
		// forceAllSolutions drives the lazy flatmap chain so the profiling steps run now, before
		// the body; without it they would not run at this point.
		env.lookupVariable(AwtSymbols.IsProfilingSymbol).flatmap(
		        new ifinternalfunction(3694, 3693, this, env, globals)).flatmap(
		        new ifinternalfunction(3696, 3695, this, env, globals)).forceAllSolutions();
		((Sexp) env.defineVariable(AwtSymbols.ProfilerResultSymbol, ProcessGetSource(env, globals))).forceAllSolutions();
		env.lookupVariable(AwtSymbols.IsProfilingSymbol).flatmap(
		        new ifinternalfunction(3704, 3703, this, env, globals)).flatmap(
		        new ifinternalfunction(3706, 3705, this, env, globals)).forceAllSolutions();

		    // Reads the stored value back, so the caller gets the body's result rather than the
		    // profiling steps' output.
		    return env.lookupVariable(AwtSymbols.ProfilerResultSymbol);
		}

		/// <summary>
		/// Defines ResultDefaultSymbol as Dot applied to the list (Arrow applied to (EventName),
		/// GetSourceMethod); each cross with consFunc wraps a value as a one-element list. It then
		/// branches on NullPredicate applied to AwtVarEventName.
		/// </summary>
		public Flowable ProcessGetSource(Environment env, Globals globals) { 
		((Sexp) env.defineVariable(AwtSymbols.ResultDefaultSymbol, env.lookupVariable(AwtSymbols.DotSymbol)
		                .apply(env.lookupVariable(AwtSymbols.ArrowSymbol)
		                        .apply(env.lookupVariable(AwtSymbols.EventNameSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
		                                                                                                                             ((Sexp) EventNameTable.GetSourceMethod).cross(Compound.consFunc,
		                                                                                                                                                           Compound.nil)), null, globals)))
		        .forceAllSolutions();
		
		// The definition above is forced first, so both ifinternalfunction branches can look up
		// ResultDefaultSymbol.
		return env.lookupVariable(AwtSymbols.NullPredicateSymbol).apply(env.lookupVariable(AwtSymbols.AwtVarEventNameSymbol).cross(Compound.consFunc, Compound.nil), null, globals)
		        .flatmap(new ifinternalfunction(3700, 3699, this, env, globals)).flatmap(
		                new ifinternalfunction(3702, 3701, this, env, globals));
		    }

		public Flowable FormatEventName(Environment env, Globals globals) {
		    // Calls Format with nil, FormatArgumentMarker and the quoted form (ProcessGetSource
		    // EventName), and keeps only the first solution.
		    Sexp formatted = env.lookupVariable(AwtSymbols.FormatSymbol).apply(((Sexp) Compound.nil).cross(Compound.consFunc,
		                                                                                           ((Sexp) EventNameTable.FormatArgumentMarker).cross(Compound.consFunc,
		                                                                                               ((Sexp) new QuotedAtom(new Compound(AwtSymbols.ProcessGetSourceSymbol,
		                                                                                                   new Compound(AwtSymbols.EventNameSymbol, (Compound) Compound.nil)))).cross(Compound.consFunc, Compound.nil))), null, 
		        globals).getHead();
		    Flowable result = null;
		    
		    // The match starts from an empty frame, so only bindings made by the matchers reach
		    // env.
		    Frame cframe = PairFrame.nil;
		    
		    if ((result = MatchString(formatted, cframe, env, globals)) != KStream.theEmptyStream) {
		        // Only the first matching frame is used. cross with appendFunc splices the
		        // FunctorChars characters in as separate arguments to String, rather than passing
		        // them as one list.
		        env = env.adjoin((Frame) result.getHead());
		        return env.lookupVariable(AwtSymbols.StringSymbol)
		        .apply(env.lookupVariable(AwtSymbols.FunctorCharsSymbol).cross(Compound.appendFunc, Compound.nil), null, globals);
		    }
		    else if ((result = BindExpression(formatted, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
		        // Fallback when the string match fails or the formatted value is not a StringAtom:
		        // if BindExpression matches, XSymbol is read from its first frame.
		        env = env.adjoin((Frame) result.getHead());
		        return env.lookupVariable(AwtSymbols.XSymbol);
		    }
		    else
		        return Globals.FALSE;
		}

		/// <summary>
		/// Non-string values fail, which sends FormatEventName to its BindExpression fallback.
		/// </summary>
		public Flowable MatchString(Sexp exp, Frame cframe, Environment env, Globals globals) {
		    if (exp is StringAtom)
		        return MatchQuotedChars(((StringAtom) exp).toCharList(), cframe, env, globals);
		    return KStream.theEmptyStream;
		}

		public Flowable MatchQuotedChars(Compound exp, Frame cframe, Environment env, Globals globals) {
		// The first character must equal QuoteChar and the next must pass MatchOpenChar. An empty
		// list or a list holding only the quote fails.
		if (exp != Compound.nil && exp.car.equalp(EventNameTable.QuoteChar))
		                exp = exp.cdr;
		            else
		                return KStream.theEmptyStream;
		
		if (exp != Compound.nil) {
		            // The rest of the characters is handed on through GenericInternalFunction id
		            // 19 for each frame MatchOpenChar yields.
		            return MatchOpenChar(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 19, new object[] { exp.cdr, env, globals }));
		        }
		        else
		            return KStream.theEmptyStream;
		    }
		
		public Flowable MatchFunctorChars(Compound exp, Frame cframe, Environment env, Globals globals) {
		    return MatchFunctorCharsSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Searches for where the functor segment ends. result is a mutable SegmentAtom already
		/// bound in cframe, so setEnd changes what that binding covers.
		/// </summary>
		public Flowable MatchFunctorCharsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		    Frame cframe_ = cframe;
		    Flowable solution = null;
		    SegmentAtom result = new SegmentAtom(iseg, exp);
		    cframe = cframe.addBinding(new Binding(AwtSymbols.FunctorCharsSymbol, result));
		
		    // The comma step moves exp first and then calls setEnd. For (a b c), the first try is
		    // an empty segment with MatchSpace on (a b c); the next is segment (a) with MatchSpace
		    // on (b c).
		    for (; exp != Compound.nil; exp = exp.cdr, result.setEnd(exp))
		        if ((solution = MatchSpace(exp, cframe, env, globals)) != KStream.theEmptyStream)
		            return solution.interleave(new GenericPromise(this, 18, new object[] { exp, iseg, cframe_, env, globals }));

		    // Here exp is nil, so MatchSpace fails; when no split matches, the result is the empty
		    // stream.
		    return MatchSpace(exp, cframe, env, globals);
		}

		/// <summary>
		/// Exactly one SpaceChar separates the functor from the parameter characters.
		/// </summary>
		public Flowable MatchSpace(Compound exp, Frame cframe, Environment env, Globals globals) {
		    if (exp != Compound.nil && exp.car.equalp(EventNameTable.SpaceChar))
		                exp = exp.cdr;
		            else
		                return KStream.theEmptyStream;

		    return MatchParamsSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Works like MatchFunctorCharsSegment, but binds FunctionParamsCharsSymbol and requires
		/// what follows the segment to be a single closing character.
		/// </summary>
		public Flowable MatchParamsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) { 
		    Frame cframe_ = cframe;
		    Flowable solution = null;
		    SegmentAtom result = new SegmentAtom(iseg, exp);
		    cframe = cframe.addBinding(new Binding(AwtSymbols.FunctionParamsCharsSymbol, result));

		    for (; exp != Compound.nil; exp = exp.cdr, result.setEnd(exp))
		        if ((solution = MatchLastElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
		            return solution.interleave(new GenericPromise(this, 17, new object[] { exp, iseg, cframe_, env, globals }));

		    // exp is nil here, so this always gives the empty stream.
		    return MatchLastElement(exp, cframe, env, globals);
		    }

		public Flowable MatchLastElement(Compound exp, Frame cframe, Environment env, Globals globals) {
		    if (exp != Compound.nil && exp.cdr == Compound.nil)
		        return MatchCloseChar(exp.car, cframe, env, globals);
		    return KStream.theEmptyStream;
		    }

		/// <summary>
		/// The MatchCloseParen result comes first, interleaved with a deferred alternative built
		/// from the same expression and the original frame.
		/// </summary>
		public Flowable MatchCloseChar(Sexp exp, Frame cframe, Environment env, Globals globals) { 
		    Frame cframe_ = cframe;
		    Flowable solution = null;
		    
		    solution = MatchCloseParen(exp, cframe, env, globals);
		    
		    return solution.interleave(new GenericPromise(this, 16, new object[] { exp, cframe_, env, globals }));
		}

		public Flowable MatchCloseBracket(Sexp exp, Frame cframe, Environment env, Globals globals) {
		    if (!(exp.equalp(EventNameTable.CloseBracketChar)))
		                return KStream.theEmptyStream;
		            else
		                return cframe;
		    }

		public Flowable MatchCloseParen(Sexp exp, Frame cframe, Environment env, Globals globals) {
		    if (!(exp.equalp(EventNameTable.CloseParenChar)))
		                return KStream.theEmptyStream;
		            else
		                return cframe;
		    }

		/// <summary>
		/// Mirrors MatchCloseChar: the MatchOpenParen result is interleaved with a deferred
		/// alternative on the same expression and frame.
		/// </summary>
		public Flowable MatchOpenChar(Sexp exp, Frame cframe, Environment env, Globals globals) {  
		Frame cframe_ = cframe;
		    Flowable solution = null;
		    
		    solution = MatchOpenParen(exp, cframe, env, globals);
		    
		    return solution.interleave(new GenericPromise(this, 15, new object[] { exp, cframe_, env, globals }));
		}

		public Flowable MatchOpenParen(Sexp exp, Frame cframe, Environment env, Globals globals) {
		    if (!(exp.equalp(EventNameTable.OpenParenChar)))
		                return KStream.theEmptyStream;
		            else
		                return cframe;
		    }

		public Flowable MatchOpenBracket(Sexp exp, Frame cframe, Environment env, Globals globals) {
		    if (!(exp.equalp(EventNameTable.OpenBracketChar)))
		                return KStream.theEmptyStream;
		            else
		                return cframe;
		    }

		/// <summary>
		/// Needs a list of exactly three elements and binds them in order to Component,
		/// ListenerFunc and ClassRef; any other length gives the empty stream.
		/// </summary>
		public Flowable BindComponentListener(Compound exp, Environment env, Globals globals) {
		    Frame result = PairFrame.nil;
		    
		    if (exp.Length() == 3) {
		                result = result.addBinding(new Binding(AwtSymbols.ComponentSymbol, exp.car));
		                exp = exp.cdr;
		                result = result.addBinding(new Binding(AwtSymbols.ListenerFuncSymbol, exp.car));
		                exp = exp.cdr;
		                result = result.addBinding(new Binding(AwtSymbols.ClassRefSymbol, exp.car));
		                exp = exp.cdr;
		                return result;
		            }
		    return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same profiling pattern as ProcessGetSourceWithProfiling, with Execute as the body and
		/// different ifinternalfunction ids.
		/// </summary>
		public Flowable ExecuteWithProfiling(Environment env, Globals globals) {
		    env.lookupVariable(AwtSymbols.IsProfilingSymbol).flatmap(
		        new ifinternalfunction(3680, 3679, this, env, globals)).flatmap(
		        new ifinternalfunction(3682, 3681, this, env, globals)).forceAllSolutions();
		((Sexp) env.defineVariable(AwtSymbols.ProfilerResultSymbol, Execute(env, globals))).forceAllSolutions();
		env.lookupVariable(AwtSymbols.IsProfilingSymbol).flatmap(
		        new ifinternalfunction(3690, 3689, this, env, globals)).flatmap(
		        new ifinternalfunction(3692, 3691, this, env, globals)).forceAllSolutions();
		
		    return env.lookupVariable(AwtSymbols.ProfilerResultSymbol);
		}
    }
}
