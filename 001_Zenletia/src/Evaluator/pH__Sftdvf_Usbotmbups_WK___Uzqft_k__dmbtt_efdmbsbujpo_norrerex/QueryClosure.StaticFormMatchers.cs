/*
 * Holds several pattern matchers over an s-expression "segment" (a list slice), written in a
 * stream style where success is a stream of binding frames and failure is KStream.theEmptyStream.
 * One chain checks that a segment holds exactly one argument-less form headed by
 * DollarStaticSymbol. Three nearly identical chains (segment, deferred, sequence) scan the segment
 * bound to ModifiersSymbol for an element matching a form. Each chain binds S1 to the elements
 * before the match and S2 to the elements from the match onward. The TestAndBind* entry points run
 * one chain on an empty frame and report TRUE or FALSE; RunAndRebindVariable updates the class and
 * modifier state.
 */
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex
{
	public partial class QueryClosure : ClosureAtom
	{
		/// <summary>
		/// Only a SegmentAtom can match; any other expression gives the empty stream, which callers
		/// read as "no match".
		/// </summary>
		public  Flowable EvaluateSegmentExpression(Sexp exp, Frame cframe, 
		                                           Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
				return EvaluateSingleSegment(((SegmentAtom) exp).segmentValue(), 
				                             cframe, env, globals);
			else return KStream.theEmptyStream;
		} 
		public  Flowable EvaluateSingleSegment(Compound exp, Frame cframe, 
		                                       Environment env, Globals globals)
		{
			// Succeeds only for a one-element list: nil fails and so does any list with a second
			// element, so (x) goes on to test x while (x y) fails at once.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return EvaluateFunctorArguments(exp.car, cframe, env, globals);
			else return KStream.theEmptyStream;
		} 
		public  Flowable EvaluateFunctorArguments(Sexp exp, Frame cframe, 
		                                          Environment env, Globals globals)
		{
			// A non-null result from the functor check is cast to Compound and its cdr is taken as
			// the argument list. The form must therefore be headed by DollarStaticSymbol and, per
			// CompleteFunctorArguments, take no arguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.DollarStaticSymbol)) != 
			    null) return CompleteFunctorArguments(((Compound) exp).cdr, 
			                                          cframe, env, globals);
			else return KStream.theEmptyStream;
		} 
		public  Flowable CompleteFunctorArguments(Compound exp, 
		                                          Frame cframe, Environment env, Globals globals)
		{
			// Success returns the unchanged input frame as a one-solution result; any remaining
			// argument fails the match.
			if (exp == Compound.nil) return cframe;
			else return KStream.theEmptyStream;
		} 
		public  Flowable ReduceToConstant(Sexp arg, Environment env, Globals globals)
		{
			// Symbolic arguments cannot be reduced and throw; every other value, FALSE included,
			// is returned as given.
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			else if (arg == Globals.FALSE)
				return Globals.FALSE;
			else return arg;
		} 
		public  Flowable TestAndBindEnvironment(Environment env, Globals globals)
		{
			// The matcher runs on the head of the ModifiersSymbol stream, starting from an empty
			// PairFrame, so every binding in a result comes from this match.
			Sexp args = env.lookupVariable(SymbolCatalog.ModifiersSymbol).getHead();
			Flowable val_ = null;
			Frame frame = PairFrame.nil;
			if ((val_ = MatchSegmentExpression(args, frame, env, globals)) != KStream.theEmptyStream)
			{
				// Only the first solution frame is taken from the stream; further matches are not
				// evaluated here.
				env = env.adjoin((Frame) val_.getHead());
				return Globals.TRUE;
			}
			else if ((val_ = PassThroughFrame6(args, PairFrame.nil, env, 
			                                   globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) val_.getHead());
				return Globals.FALSE;
			}
			else return Globals.FALSE;
		} 
		public  Flowable PassThroughFrame6(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		} 
		/// <summary>
		/// Entry into the segment matcher: it unwraps the SegmentAtom to its Compound list and
		/// starts the positional scan with the whole list as both cursor and segment start.
		/// </summary>
		public  Flowable MatchSegmentExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
				return MatchSegmentElements(((SegmentAtom) exp).segmentValue(), 
				                            cframe, env, globals);
			else return KStream.theEmptyStream;
		} 
		public  Flowable MatchSegmentElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveSegmentMatches(exp, exp, cframe, env, globals);
		} 
		public  Flowable InterleaveSegmentMatches(Compound exp, Compound iseg, 
		                                          Frame cframe, Environment env, Globals globals)
		{
			// The frame from before S1 is bound is kept so the lazy continuation can restart the
			// scan from the caller's original bindings.
			Frame save_cframe = cframe;
			Flowable val_ = null;
			// elems is a single mutable SegmentAtom from iseg up to the cursor, bound as S1 before
			// the loop. setEnd then moves its end along with exp, so S1 always covers the elements
			// before the one being tested. For (a b c) with a match at b, the first pass tests a
			// with an empty S1; after exp becomes (b c), setEnd makes S1 cover just a.
			SegmentAtom elems = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.S1Symbol, elems));
			for (; exp != Compound.nil; exp = exp.cdr, elems.setEnd(exp))
			{
				// The first position that yields any solution returns at once. Its stream is
				// interleaved with a GenericPromise carrying the current position, the segment
				// start and the saved frame, so later matches come lazily and alternate with the
				// current ones.
				if ((val_ = FlatMapRemainingMatches(exp, cframe, env, globals)) != 
				    KStream.theEmptyStream)
					return val_.interleave(new GenericPromise(this, 49, 
					                                          exp, iseg, save_cframe, env, globals));
			}
			// Once the loop ends exp is nil, and FlatMapRemainingMatches returns the empty stream
			// for nil. A segment with no matching element, or an empty one, therefore gives no
			// solutions.
			return FlatMapRemainingMatches(exp, cframe, env, globals);
		} 
		public  Flowable FlatMapRemainingMatches(Compound exp, Frame cframe, 
		                                         Environment env, Globals globals)
		{
			// Tests only the current element (car). Each resulting frame is then passed through
			// the internal function, which gets the rest of the list (cdr) together with env and
			// globals.
			if (exp != Compound.nil)
			{
				Flowable val_ = MatchFunctorArguments(exp.car, cframe, env, globals);
				return val_.flatmap(new GenericInternalFunction(this, 
				                                                48, exp.cdr, env, globals));
			}
			else return KStream.theEmptyStream;
		} 
		public  Flowable AddSegmentBindingChain(Compound exp, Frame cframe, 
		                                        Environment env, Globals globals)
		{
			// Passes the same list as both cursor and segment start; BindSegmentToFrame ignores
			// iseg.
			return BindSegmentToFrame(exp, exp, cframe, env, globals);
		} 
		public  Flowable BindSegmentToFrame(Compound exp, Compound iseg, 
		                                    Frame cframe, Environment env, Globals globals)
		{
			// S2 is bound to a segment running from exp to the end of the list (nil), so S2 holds
			// every element from exp onward.
			cframe = cframe.addBinding(new Binding(SymbolCatalog.S2Symbol, new SegmentAtom(exp, 
			                                                                               Compound.nil)));
			return cframe;
		} 
		public  Flowable MatchFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Same shape as EvaluateFunctorArguments, but for forms headed by AbstractSymbol. The
			// form's cdr must be empty for CompleteMatchFrame to keep the frame.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.AbstractSymbol)) != 
			    null) return CompleteMatchFrame(((Compound) exp).cdr, cframe, 
			                                    env, globals);
			else return KStream.theEmptyStream;
		} 
		public  Flowable CompleteMatchFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil) return cframe;
			else return KStream.theEmptyStream;
		} 
		public  Flowable TestAndBindDeferred(Environment env, Globals globals)
		{
			// Same control flow as TestAndBindEnvironment, but it runs the deferred chain, which
			// looks for a form headed by JspSymbol.
			Sexp arg = env.lookupVariable(SymbolCatalog.ModifiersSymbol).getHead();
			Flowable val_ = null;
			Frame frame = PairFrame.nil;
			if ((val_ = MatchDeferredSegment(arg, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) val_.getHead());
				return Globals.TRUE;
			}
			else if ((val_ = PassThroughDeferredFrame(arg, PairFrame.nil, env, globals)) != 
			         KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) val_.getHead());
				return Globals.FALSE;
			}
			else return Globals.FALSE;
		} 
		public  Flowable PassThroughDeferredFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		} 
		public  Flowable MatchDeferredSegment(Sexp exp, Frame cframe, 
		                                      Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
				return MatchDeferredElements(((SegmentAtom) exp).segmentValue(), 
				                             cframe, env, globals);
			else return KStream.theEmptyStream;
		} 
		public  Flowable MatchDeferredElements(Compound exp, Frame cframe, 
		                                       Environment env, Globals globals)
		{
			return InterleaveDeferredMatches(exp, exp, cframe, env, globals);
		} 
		/// <summary>
		/// Follows InterleaveSegmentMatches step by step, with the same S1 prefix handling and lazy
		/// interleaving. It differs only in the element matcher (FlatMapDeferredMatches) and the
		/// GenericPromise selector.
		/// </summary>
		public  Flowable InterleaveDeferredMatches(Compound exp, Compound iseg, Frame cframe, 
		                                           Environment env, Globals globals)
		{
			Frame save_cframe = cframe;
			Flowable val_ = null;
			SegmentAtom elems = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.S1Symbol, elems));
			for (; exp != Compound.nil; exp = exp.cdr, elems.setEnd(exp))
			{
				if ((val_ = FlatMapDeferredMatches(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return val_.interleave(new GenericPromise(this, 47, 
					                                          exp, iseg, save_cframe, env, globals));
			}
			return FlatMapDeferredMatches(exp, cframe, env, globals);
		} 
		public  Flowable FlatMapDeferredMatches(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The element must be an argument-less form headed by JspSymbol; the rest of the
				// list goes to the internal function, as in FlatMapRemainingMatches.
				Flowable val_ = MatchDeferredFunctorArguments(exp.car, cframe, env, globals);
				return val_.flatmap(new GenericInternalFunction(this, 46, exp.cdr, 
				                                                env, globals));
			}
			else return KStream.theEmptyStream;
		} 
		public  Flowable AddDeferredBindingChain(Compound exp, 
		                                         Frame cframe, Environment env, Globals globals)
		{
			return BindDeferredSegment(exp, exp, cframe, env, globals);
		} 
		public  Flowable BindDeferredSegment(Compound exp, Compound iseg, 
		                                     Frame cframe, Environment env, Globals globals)
		{
			// Binds S2 to the slice from exp to the end of the list, the same way as
			// BindSegmentToFrame.
			cframe = cframe.addBinding(new Binding(SymbolCatalog.S2Symbol, new SegmentAtom(exp, 
			                                                                               Compound.nil)));
			return cframe;
		} 
		public  Flowable MatchDeferredFunctorArguments(Sexp exp, Frame cframe, 
		                                               Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.JspSymbol)) != 
			    null) return CompleteDeferredFunctorArguments(((Compound) exp).cdr, 
			                                                  cframe, env, globals);
			else return KStream.theEmptyStream;
		} 
		public  Flowable CompleteDeferredFunctorArguments(Compound exp, 
		                                                  Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil) return cframe;
			else return KStream.theEmptyStream;
		} 
		public  Flowable RunAndRebindVariable(Environment env, Globals globals)
		{
			// forceAllSolutions evaluates the whole result stream, so the assignment takes effect
			// before the following steps read or change state.
			env.setVariable(SymbolCatalog.IsJspClassSymbol, Globals.TRUE).forceAllSolutions();
			// Builds a call to SetIsJspOrServletSymbol on the object bound to CurrentClassSymbol.
			// It applies the call to the one-element argument list (TRUE), built by cross with
			// consFunc onto nil, and forces it so the call runs now.
			MUtils.theexecuting(new Compound(SymbolCatalog.SetIsJspOrServletSymbol, Compound.nil), 
			                    env.lookupVariable(SymbolCatalog.CurrentClassSymbol)).apply(Globals.TRUE.cross(Compound.consFunc, 
			                                                                                                    Compound.nil), 
			                                                                                null, globals).forceAllSolutions();
			// Rebinds ModifiersSymbol to the result of the SegmentMinusSymbol function applied to
			// two arguments. The first is the current modifiers. The second is the SegmentSymbol
			// function applied to a one-element list holding the result of calling JspSymbol with
			// no arguments. The nested cross(consFunc, nil) calls each wrap a single value as a
			// list.
			return env.setVariable(SymbolCatalog.ModifiersSymbol, env.lookupVariable(SymbolCatalog.SegmentMinusSymbol).apply(env.lookupVariable(SymbolCatalog.ModifiersSymbol).cross(Compound.consFunc, 
			                                                                                                                                                                        env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.JspSymbol).apply(Compound.nil, 
			                                                                                                                                                                                                                                                                    null, globals).cross(Compound.consFunc, 
			                                                                                                                                                                                                                                                                                         Compound.nil), 
			                                                                                                                                                                                                               null, globals).cross(Compound.consFunc, 
			                                                                                                                                                                                                                                    Compound.nil)), 
			                                                                                                               null, globals));
		} 
		public  Flowable TestAndBindSequence(Environment env, 
		                                     Globals globals)
		{
			// Third copy of the TestAndBind pattern; here each element of the modifiers segment is
			// tested with EvaluateOperands.
			Sexp arg = env.lookupVariable(SymbolCatalog.ModifiersSymbol).getHead();
			Flowable val_ = null;
			Frame frame = PairFrame.nil;
			if ((val_ = MatchSequenceSegment(arg, frame, env, globals)) != 
			    KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) val_.getHead());
				return Globals.TRUE;
			}
			else if ((val_ = PassThroughSequenceFrame(arg, PairFrame.nil, env, 
			                                          globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) val_.getHead());
				return Globals.FALSE;
			}
			else return Globals.FALSE;
		} 
		public  Flowable PassThroughSequenceFrame(Sexp expr, Frame cframe, 
		                                          Environment env, Globals globals)
		{
			return cframe;
		} 
		public  Flowable MatchSequenceSegment(Sexp exp, Frame cframe, 
		                                      Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
				return MatchSequenceElements(((SegmentAtom) exp).segmentValue(), 
				                             cframe, env, globals);
			else return KStream.theEmptyStream;
		} 
		public  Flowable MatchSequenceElements(Compound exp, Frame cframe, 
		                                       Environment env, Globals globals)
		{
			return InterleaveSequenceMatches(exp, exp, cframe, env, globals);
		} 
		/// <summary>
		/// Same positional scan as the other two Interleave methods: S1 grows as a prefix, and the
		/// first position with solutions is interleaved with a promise that resumes the scan from
		/// there.
		/// </summary>
		public  Flowable InterleaveSequenceMatches(Compound exp, Compound iseg, Frame cframe, 
		                                           Environment env, Globals globals)
		{
			Frame save_cframe = cframe;
			Flowable val_ = null;
			SegmentAtom elems = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.S1Symbol, elems));
			for (; exp != Compound.nil; exp = exp.cdr, elems.setEnd(exp))
			{
				if ((val_ = FlatMapSequenceMatches(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return val_.interleave(new GenericPromise(this, 44, 
					                                          exp, iseg, save_cframe, env, globals));
			}
			return FlatMapSequenceMatches(exp, cframe, env, globals);
		} 
		public  Flowable FlatMapSequenceMatches(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// EvaluateOperands is the element test for this chain. Its solutions are
				// flat-mapped with the rest of the list in the same way as in the other two
				// chains.
				Flowable val_ = EvaluateOperands(exp.car, cframe, env, globals);
				return val_.flatmap(new GenericInternalFunction(this, 43, exp.cdr, 
				                                                env, globals));
			}
			else return KStream.theEmptyStream;
		}
	}
}
