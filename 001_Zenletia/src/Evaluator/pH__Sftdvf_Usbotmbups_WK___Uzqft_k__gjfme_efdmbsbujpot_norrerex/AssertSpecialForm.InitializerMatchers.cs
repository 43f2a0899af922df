/*
 * Tests the current evaluation environment against fixed shapes. The head of the
 * InitializerOptSymbol variable is tested against DollarBraceSymbol, NewArraySymbol and CallSymbol
 * patterns, and the head of CurrentClassSymbol against a ClassDeclSymbol pattern. Each public
 * Match entry point runs a descending chain: segment check, single-element check, functor check,
 * then argument binding. A failing step returns KStream.theEmptyStream, and a successful step
 * hands a frame back up. On success the entry point adjoins that frame to env and returns
 * Globals.TRUE, otherwise Globals.FALSE. Separate reducers throw on symbolic conditions, and some
 * continue into a further environment lookup when the condition is Globals.FALSE.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__gjfme_efdmbsbujpot_norrerex
{
	using SymbolRegistry = Zenletia.Evaluator.FieldDeclarations.SymbolRegistry;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	using System;
	
	public partial class AssertSpecialForm : ClosureAtom
	{
		
		/// <summary>
		/// Wraps the whole argument list in a SegmentAtom with a nil tail and binds it to
		/// RestSymbol in a frame built on cframe; only exp and cframe are read. The frame itself is
		/// returned as the Flowable, which is the shape the Match entry points expect when they
		/// call getHead() and cast the result to Frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The result of addBinding is reassigned to cframe, so the value returned below is the
			// extended frame.
			cframe = cframe.addBinding(new Binding(SymbolRegistry.RestSymbol, (Flowable) (new SegmentAtom(exp, Compound.nil))));
			return cframe;
		}
		
		/// <summary>
		/// Example: the variable's head is a SegmentAtom holding a one-element list, and that
		/// element is a compound headed by DollarBraceSymbol with arguments x and y. The chain then
		/// binds Step1Symbol to a segment of (x y) and this returns TRUE. A segment of two
		/// elements, or any non-segment value, gives FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInitializerDollarBrace(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of the stream bound to InitializerOptSymbol is examined; later
			// elements of that stream play no part in the match.
			Sexp exp = env.lookupVariable(SymbolRegistry.InitializerOptSymbol).getHead();
			Flowable match = null;
			Frame cframe = PairFrame.nil;
			// Matching starts from the empty PairFrame.nil, so the frame that comes back holds
			// just the bindings this chain adds. Failure is detected by reference comparison with
			// KStream.theEmptyStream, so a step must return that exact object to signal no match.
			if ((match = MatchInitializerDollarBraceSegment(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// The matched frame sits at the head of the returned Flowable; it is cast to Frame
				// and adjoined to env before success is reported.
				env = env.adjoin((Frame) (match.getHead()));
				return Globals.TRUE;
			}
			else if ((match = InitializerDollarBraceFallback(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// The fallback receives a fresh PairFrame.nil rather than cframe. Whatever it
				// returns, this path ends in FALSE, the same as the final return, so TRUE comes
				// only from the segment chain.
				env = env.adjoin((Frame) (match.getHead()));
				return Globals.FALSE;
			}
			return Globals.FALSE;
		}
		
		/// <summary>
		/// Returns the frame it was given unchanged; expr, env and globals are not read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InitializerDollarBraceFallback(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// First link of the chain: only a SegmentAtom passes, and its segmentValue() list is
		/// handed on; any other expression fails with the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInitializerDollarBraceSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchDollarBraceSingle(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDollarBraceSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Accepts a list of exactly one element. Nil fails the first test, and a list with a
			// non-nil cdr (two or more elements) fails the second. For a one-element list, that
			// element (car) goes on to the functor check.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchDollarBraceFunctor(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDollarBraceFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The result of wfeFunctorCheckExpression with DollarBraceSymbol replaces exp; null
			// means no match. A non-null result is cast to Compound, and its cdr, the elements
			// after the head, becomes the argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DollarBraceSymbol)) != null)
			{
				return MatchDollarBraceArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Passes the argument list as both exp and iseg; the binder reads only exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDollarBraceArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindDollarBraceStep(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Step1Symbol, not RestSymbol, to the whole argument list wrapped as a nil-tailed
		/// SegmentAtom. For arguments (x y) the frame gains Step1Symbol bound to a segment of (x
		/// y). An empty argument list is not rejected and binds an empty segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDollarBraceStep(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolRegistry.Step1Symbol, (Flowable) (new SegmentAtom(exp, Compound.nil))));
			return cframe;
		}
		
		/// <summary>
		/// Same control flow as the DollarBrace entry point, but the functor must be NewArraySymbol
		/// and the arguments are bound under RestSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInitializerNewArray(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Sexp exp = env.lookupVariable(SymbolRegistry.InitializerOptSymbol).getHead();
			Flowable match = null;
			Frame cframe = PairFrame.nil;
			if ((match = MatchInitializerNewArraySegment(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (match.getHead()));
				return Globals.TRUE;
			}
			else if ((match = InitializerNewArrayFallback(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (match.getHead()));
				return Globals.FALSE;
			}
			return Globals.FALSE;
		}
		
		/// <summary>
		/// Returns cframe untouched, contributing no bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InitializerNewArrayFallback(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInitializerNewArraySegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchNewArraySingle(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same one-element rule as MatchDollarBraceSingle: empty and multi-element lists fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNewArraySingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchNewArrayFunctor(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// NewArraySymbol is also the functor required by MatchNewArrayExpressionFunctor, so both
		/// NewArray entry points accept the same shape and differ only in how the arguments are
		/// bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNewArrayFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.NewArraySymbol)) != null)
			{
				return MatchNewArrayArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNewArrayArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindNewArrayRest(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds RestSymbol to the argument list as a nil-tailed SegmentAtom; only exp and cframe
		/// are read. For arguments (n) the frame gains RestSymbol bound to a segment of (n).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNewArrayRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolRegistry.RestSymbol, (Flowable) (new SegmentAtom(exp, Compound.nil))));
			return cframe;
		}
		
		/// <summary>
		/// Reads CurrentClassSymbol and, unlike the initializer entry points, has no SegmentAtom or
		/// one-element step: the head value goes directly to the ClassDeclSymbol check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCurrentClassDecl(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Sexp exp = env.lookupVariable(SymbolRegistry.CurrentClassSymbol).getHead();
			Flowable match = null;
			Frame cframe = PairFrame.nil;
			// Success adjoins a frame binding Step1Symbol to the declaration's arguments and
			// returns TRUE; every other outcome returns FALSE.
			if ((match = MatchClassDeclFunctor(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (match.getHead()));
				return Globals.TRUE;
			}
			else if ((match = CurrentClassDeclFallback(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (match.getHead()));
				return Globals.FALSE;
			}
			return Globals.FALSE;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CurrentClassDeclFallback(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// A non-null check result is treated as a Compound whose cdr holds the declaration's
		/// arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClassDeclFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ClassDeclSymbol)) != null)
			{
				return MatchClassDeclArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClassDeclArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindClassDeclStep(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Step1Symbol to the declaration's argument list as a nil-tailed SegmentAtom, the
		/// same binding shape BindDollarBraceStep produces.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClassDeclStep(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolRegistry.Step1Symbol, (Flowable) (new SegmentAtom(exp, Compound.nil))));
			return cframe;
		}
		
		/// <summary>
		/// Reduces one condition and moves on to the next only when it is Globals.FALSE. In that
		/// case the stream from looking up HasStaticFinalModifierSymbol is flat-mapped through an
		/// ifinternalfunction and then through a GenericInternalFunction built with 2, with env and
		/// globals captured. Any other non-symbolic value is returned as is, so a non-FALSE
		/// condition stops the chain here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckStaticFinalCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Checked before the FALSE comparison, so a value that cannot be reduced to a constant
			// throws without any lookup taking place.
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			else if (arg == Globals.FALSE)
				return env.lookupVariable(SymbolRegistry.HasStaticFinalModifierSymbol).flatmap(new ifinternalfunction(860, 859, this, env, globals)).flatmap(new GenericInternalFunction(this, 2, new object[]{env, globals}));
			else
				return arg;
		}
		
		/// <summary>
		/// Same chain structure as the DollarBrace entry point, with CallSymbol as the functor and
		/// the arguments bound under RestSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInitializerCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Sexp exp = env.lookupVariable(SymbolRegistry.InitializerOptSymbol).getHead();
			Flowable match = null;
			Frame cframe = PairFrame.nil;
			if ((match = MatchInitializerCallSegment(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (match.getHead()));
				return Globals.TRUE;
			}
			else if ((match = InitializerCallFallback(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (match.getHead()));
				return Globals.FALSE;
			}
			return Globals.FALSE;
		}
		
		/// <summary>
		/// Returns cframe unchanged; expr, env and globals are not read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InitializerCallFallback(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInitializerCallSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchCallSingle(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Only a single-element segment list reaches the CallSymbol check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchCallFunctor(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// CallSymbol is the only functor accepted here; the elements after the head are passed on
		/// as the argument list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.CallSymbol)) != null)
			{
				return MatchCallArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindCallRest(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The argument list is bound whole rather than split. For a call compound whose elements
		/// after the head are (f a b), RestSymbol is bound to a segment of (f a b).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCallRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolRegistry.RestSymbol, (Flowable) (new SegmentAtom(exp, Compound.nil))));
			return cframe;
		}
		
		/// <summary>
		/// Acts as the identity on non-symbolic values, because the FALSE branch returns the same
		/// object the final branch would. Its only effect is the exception for symbolic input.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			else if (arg == Globals.FALSE)
				return Globals.FALSE;
			else
				return arg;
		}
		
		/// <summary>
		/// Same scheme as CheckStaticFinalCondition, but FALSE leads to a lookup of
		/// IsServletSymbol. That stream is flat-mapped through a GenericInternalFunction built with
		/// 0, with no ifinternalfunction step before it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckServletCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			else if (arg == Globals.FALSE)
				return env.lookupVariable(SymbolRegistry.IsServletSymbol).flatmap(new GenericInternalFunction(this, 0, new object[]{env, globals}));
			else
				return arg;
		}
		
		/// <summary>
		/// Behaves exactly like ReduceCondition: throws for symbolic input and otherwise returns
		/// arg.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceOtherCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			else if (arg == Globals.FALSE)
				return Globals.FALSE;
			else
				return arg;
		}
		
		/// <summary>
		/// Second NewArraySymbol entry point: it matches the same one-element segment shape as
		/// MatchInitializerNewArray but ends in BindExpressionSegment instead of BindNewArrayRest,
		/// so the frame it adjoins can differ.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInitializerNewArrayExpression(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Sexp exp = env.lookupVariable(SymbolRegistry.InitializerOptSymbol).getHead();
			Flowable match = null;
			Frame cframe = PairFrame.nil;
			if ((match = MatchInitializerNewArrayExpressionSegment(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (match.getHead()));
				return Globals.TRUE;
			}
			else if ((match = InitializerNewArrayExpressionFallback(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (match.getHead()));
				return Globals.FALSE;
			}
			return Globals.FALSE;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InitializerNewArrayExpressionFallback(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// A head that is not a SegmentAtom fails here with the empty stream, which makes the entry
		/// point return FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInitializerNewArrayExpressionSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchNewArrayExpressionSingle(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Rejects nil and lists of two or more elements; only the single element reaches the
		/// functor check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNewArrayExpressionSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchNewArrayExpressionFunctor(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNewArrayExpressionFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.NewArraySymbol)) != null)
			{
				return MatchNewArrayExpressionArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNewArrayExpressionArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Hands the NewArray arguments to BindExpressionSegment, with the list as both exp and
			// iseg. The result is what the entry point reads with getHead() and adjoins on
			// success.
			return BindExpressionSegment(exp, exp, cframe, env, globals);
		}
	}
}
