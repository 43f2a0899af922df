/*
 * Rule bodies for a pattern-matching evaluator run in this partial class. Each public rule reads
 * variables from an Environment and matches the head of one of them against a few shapes. For the
 * first shape that yields a frame, the rule adjoins that frame to the environment and returns a
 * result stream. Matching works on segment atoms: a SegmentAtom's list is scanned position by
 * position, with Step1 bound to the part before the current position, and each list element is
 * checked by WfeHelper against StaticSymbol. Frames serve as single-solution streams and
 * KStream.theEmptyStream signals no match, so matchers chain with flatmap and are tested by
 * reference.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__gjfme_efdmbsbujpot_norrerex
{
	using SymbolRegistry = Zenletia.Evaluator.FieldDeclarations.SymbolRegistry;
	using System;
	
	public partial class AmbClosureAtom:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Defines ResFieldSymbol, then TypeHandleSymbol, runs the IsServletSymbol chain for its
		/// effects, and returns the InheritsSymbol call. ResFieldSymbol gets the
		/// PercentFieldsDeclSymbol function applied to one argument list. That list is the
		/// ShadowsPredicateSymbol value mapped through a continuation, then the ArrowSymbol
		/// function applied to (the ArraySymbol function applied to (BasicType Dimensions)), then
		/// the elements of the ArrowSymbol function applied to (Decls BasicType). TypeHandleSymbol
		/// gets the GetHandleSymbol form, resolved against BasicType by MUtils.theexecuting,
		/// applied to no arguments. Each definition is drained with forceAllSolutions, so it is
		/// done here and in this order.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunAppendQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolRegistry.ResFieldSymbol, env.lookupVariable(SymbolRegistry.PercentFieldsDeclSymbol).apply(env.lookupVariable(SymbolRegistry.ShadowsPredicateSymbol).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.ifinternalfunction(796, 795, this, env, globals)).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(SymbolRegistry.ArrowSymbol).apply(env.lookupVariable(SymbolRegistry.ArraySymbol).apply(env.lookupVariable(SymbolRegistry.BasicTypeSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolRegistry.DimensionsSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolRegistry.ArrowSymbol).apply(env.lookupVariable(SymbolRegistry.DeclsSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolRegistry.BasicTypeSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolRegistry.TypeHandleSymbol, Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolRegistry.GetHandleSymbol, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolRegistry.BasicTypeSymbol)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals))).forceAllSolutions();
			// The IsServletSymbol value passes through two continuations in sequence and is forced
			// after both definitions above; its result is dropped, so only the effects of those
			// continuations matter.
			env.lookupVariable(SymbolRegistry.IsServletSymbol).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.ifinternalfunction(804, 803, this, env, globals)).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.ifinternalfunction(806, 805, this, env, globals)).forceAllSolutions();
			// The handle form is rebuilt and applied again here rather than read back from
			// TypeHandleSymbol, and the InheritsSymbol function receives the two-item list (handle
			// DllCallbackHandle). The stream is returned unforced, so the last continuation runs
			// only as the caller consumes solutions.
			return env.lookupVariable(SymbolRegistry.InheritsSymbol).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolRegistry.GetHandleSymbol, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolRegistry.BasicTypeSymbol)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolRegistry.DllCallbackHandleSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.ifinternalfunction(808, 807, this, env, globals));
		}
		
		/// <summary>
		/// Answers TRUE when the head of the ModifiersSymbol value is a SegmentAtom with a split
		/// that the first segment matcher accepts, and FALSE in every other case.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteSegmentRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the first element of the ModifiersSymbol stream is matched; any further
			// solutions are ignored.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp args = env.lookupVariable(SymbolRegistry.ModifiersSymbol).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The cast to object makes this a reference comparison with the shared empty stream,
			// which is how every matcher in this class reports failure.
			if ((System.Object) (tmp = this.MatchSegmentExpression(args, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Only the first solution frame is taken from the match.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmp.getHead());
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			// MatchExpressionFrame returns the frame it is given, so this branch does no matching
			// of its own; whether it is taken or not, the method answers FALSE.
			if ((System.Object) (tmp = this.MatchExpressionFrame(args, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmp.getHead());
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// Accepts any expression: the passed frame, here the empty PairFrame, comes back as a
		/// one-solution stream with no new bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpressionFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Anything that is not a SegmentAtom fails at once with the empty stream; a SegmentAtom is
		/// unwrapped to its list and scanned from its first cell.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			//
			//     Evaluate the segment structure.
			//
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
				return this.MatchCompoundSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
			else
				//
				//        The first argument is NOT a segment structure.
				//
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Starts the scan with the segment start and the current position both at the list head,
		/// so the first Step1 segment is empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompoundSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.MatchSegmentItems(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tries each split point of the list in turn. For the list (a b c), Step1 first covers
		/// nothing and (a b c) is tried; on failure setEnd moves the end, so Step1 covers (a) and
		/// (b c) is tried, then (a b) with (c), then (a b c) with nil. The first split that yields
		/// any solution stops the loop.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame old_cframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
			// The same SegmentAtom object stays bound in cframe while setEnd mutates it, so the
			// Step1 binding follows the current split without rebuilding the frame.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom newSegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// old_cframe keeps the frame from before Step1 was added. When a split succeeds, its
			// solutions are interleaved with a deferred GenericPromise that receives the current
			// position, the segment start and old_cframe.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Step1Symbol, newSegment));
			// exp advances before setEnd is called, so the segment end always equals the position
			// about to be tried.
			for (; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; newSegment.setEnd(exp = exp.cdr))
				if ((System.Object) (tmp = this.MatchCompoundList(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					return tmp.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 64, new Object[]{exp, iseg, old_cframe, env, globals}));
			// After the loop exp is nil, and MatchCompoundList fails on nil, so this line yields
			// the empty stream when no split matched.
			return this.MatchCompoundList(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches the element at exp with MatchFunctorArguments and hands each resulting frame,
		/// together with the remaining list, to a continuation. An empty list fails, so at least
		/// one element must remain at the current position.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompoundList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return this.MatchFunctorArguments(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 63, new Object[]{exp.cdr, env, globals}));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Delegates to BindSegmentList with the same list as both the current position and the
		/// start.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindSegmentList(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The Step2 segment starts at exp and ends at nil, so it spans every remaining element
		/// whatever iseg is. The extended frame is returned as a single solution.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Step2Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// An element passes when WfeHelper.wfeFunctorCheckExpression returns non-null for it and
		/// StaticSymbol. The returned expression, not the original, is cast to Compound and its cdr
		/// inspected further.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A null result means the check rejected the element, giving the empty stream.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.StaticSymbol)) != null)
				return this.MatchEndOfList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Succeeds only on an empty argument list: a checked form with nothing after its functor
		/// passes cframe through unchanged as one solution, while any trailing argument fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndOfList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same dispatch shape as ExecuteSegmentRule, using the second matcher chain. A segment
		/// match gives TRUE, the next branch yields the InsideStaticScopeSymbol value, and FALSE is
		/// left for when neither branch yields a frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSecondaryRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// As in ExecuteSegmentRule, only the first element of the ModifiersSymbol value is
			// matched.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp args = env.lookupVariable(SymbolRegistry.ModifiersSymbol).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((System.Object) (tmp = this.MatchSegmentHead(args, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmp.getHead());
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			// MatchHeadFrame returns the empty PairFrame it is given, so the adjoined frame adds
			// no bindings before InsideStaticScopeSymbol is read.
			if ((System.Object) (tmp = this.MatchHeadFrame(args, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmp.getHead());
				return env.lookupVariable(SymbolRegistry.InsideStaticScopeSymbol);
			}
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Same test as MatchSegmentExpression, but a SegmentAtom is scanned by the
		/// MatchSegmentAll2 chain, whose element check ends in MatchNilTerminator.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			//
			//     Evaluate the segment structure.
			//
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
				return this.MatchSegmentTail2(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
			else
				//
				//        The first argument is NOT a segment structure.
				//
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTail2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.MatchSegmentAll2(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Split scan like MatchSegmentItems, with the same mutated Step1 segment and deferred
		/// promise built on old_cframe; only the element matcher and the GenericPromise index
		/// differ.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAll2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame old_cframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom newSegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Step1Symbol, newSegment));
			for (; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; newSegment.setEnd(exp = exp.cdr))
				if ((System.Object) (tmp = this.MatchListItems(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					return tmp.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 62, new Object[]{exp, iseg, old_cframe, env, globals}));
			return this.MatchListItems(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Mirrors MatchCompoundList but checks each element with MatchFunctorHead3 and passes a
		/// different continuation index.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return this.MatchFunctorHead3(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 61, new Object[]{exp.cdr, env, globals}));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same binding as MatchSegmentList: Step2 spans from exp to the end of the list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindListSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindListFrame(exp, exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindListFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Step2Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Same check as MatchFunctorArguments, requiring the accepted form to carry nothing after
		/// its functor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorHead3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.StaticSymbol)) != null)
				return this.MatchNilTerminator(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same rule as MatchEndOfList: nil passes the frame through, and anything else fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNilTerminator(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Tries five matchers on the head of the NewModifiersSymbol value in a fixed order. The
		/// first that yields a frame decides the result: EvaluateQuery2, the InsideInterfaceSymbol
		/// chain, EvalQuery, ApplyInitialRules or nil. BindSingleValue returns a frame for any
		/// Flowable expression, so it catches whatever the earlier four reject, and reordering the
		/// tests changes which rule wins.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveQueryGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp args = env.lookupVariable(SymbolRegistry.NewModifiersSymbol).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((System.Object) (tmp = this.FlatmapSolutions(args, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// EvaluateQuery2 receives an environment extended with the first solution's
				// bindings.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmp.getHead());
				return this.EvaluateQuery2(env, globals);
			}
			if ((System.Object) (tmp = this.EvaluateSegmentAtom(args, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmp.getHead());
				// The InsideInterfaceSymbol value is mapped through a continuation built with the
				// extended environment and returned without forcing.
				return env.lookupVariable(SymbolRegistry.InsideInterfaceSymbol).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.ifinternalfunction(770, 769, this, env, globals));
			}
			if ((System.Object) (tmp = this.ExpandSegmentTerm(args, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmp.getHead());
				return this.EvalQuery(env, globals);
			}
			// The extended environment is built inline and handed straight to ApplyInitialRules.
			if ((System.Object) (tmp = this.ExpectNoMatch(args, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return this.ApplyInitialRules(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmp.getHead()), globals);
			// Reached only after the four earlier matchers each returned the empty stream.
			if ((System.Object) (tmp = this.BindSingleValue(args, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmp.getHead());
				// This branch answers with the empty list nil rather than FALSE.
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// Binds ElseSymbol to the whole expression and returns the extended frame as one solution.
		/// The cast to Flowable throws InvalidCastException when expr is not a Flowable.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ElseSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) expr));
			return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyInitialRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Runs the InsideFunctionSymbol value through three continuations in order and forces
			// the result, so their effects are complete before ResolveTailRules reads
			// NewFieldDeclsSymbol; the solutions themselves are discarded.
			env.lookupVariable(SymbolRegistry.InsideFunctionSymbol).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.ifinternalfunction(784, 783, this, env, globals)).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.ifinternalfunction(786, 785, this, env, globals)).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.ifinternalfunction(788, 787, this, env, globals)).forceAllSolutions();
			return this.ResolveTailRules(env, globals);
		}
		
		/// <summary>
		/// Two-way dispatch on the head of the NewFieldDeclsSymbol value. An EvaluateSegment match
		/// leads to the InsideInterfaceSymbol chain and a BindElseExpression match to the
		/// ElseSymbol value; FALSE is returned when neither yields a frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveTailRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp args = env.lookupVariable(SymbolRegistry.NewFieldDeclsSymbol).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((System.Object) (tmp = this.EvaluateSegment(args, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmp.getHead());
				// Returned lazily: both continuations run only as the caller pulls solutions, each
				// built with the environment extended by the segment match.
				return env.lookupVariable(SymbolRegistry.InsideInterfaceSymbol).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.ifinternalfunction(792, 791, this, env, globals)).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.ifinternalfunction(794, 793, this, env, globals));
			}
			if ((System.Object) (tmp = this.BindElseExpression(args, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmp.getHead());
				// ElseSymbol is read from the environment just extended with the
				// BindElseExpression frame.
				return env.lookupVariable(SymbolRegistry.ElseSymbol);
			}
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
	}
}
