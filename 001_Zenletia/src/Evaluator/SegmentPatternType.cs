/*
 * Builds a statement pattern type that is bound into an environment and that splits a matched list
 * into its first element and the rest. Install declares the VjStatement type, creates the
 * instance, whose constructor also binds VjStatement, and binds it under the given functor. When
 * execbody runs, BuildAppendPattern turns the result of DispatchPatterns into EmbeddedComments and
 * binds IndexedStream objects with indices 0, 1 and 2. DispatchPatterns checks one fixed head
 * value against fourteen statement markers in order, and match with AddSegmentBinding builds the
 * frame for a matched compound.
 */
using System;
namespace Zenletia.Evaluator
{
	using Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__gmpx_dpouspm_tubufnfout_norrerex;
	using StatementSymbols = Zenletia.Evaluator.FlowControlStatements.StatementSymbols;
	
	/// <summary>
	/// The same instance is reachable under two names once installed: the functor passed to Install
	/// and VjStatement. Setup goes through execbody and the DispatchPatterns chain; matching goes
	/// through match and AddSegmentBinding.
	/// </summary>
	public class SegmentPatternType:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		/// <summary>
		/// The order matters. The type is declared before the constructor runs, and the constructor
		/// then binds VjStatement to the new instance. Only after that is the functor bound. The
		/// caller gets back the Flowable that defineVariable returns for the functor binding, not
		/// the instance itself.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Install(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowing;
			env.declareType(StatementSymbols.VjStatement);
			// This one line makes two definitions in env: VjStatement, through the constructor,
			// and functor, through defineVariable here.
			flowing = env.defineVariable(functor, new SegmentPatternType(env, globals));
			return flowing;
		}
		
		/// <summary>
		/// BuildAppendPattern must finish before TransAtom is bound. EmbeddedComments,
		/// SetEmbeddedComments and GetEmbeddedComments, with indices 0 and 1, are defined first,
		/// and forceAllSolutions is called on the GetEmbeddedComments result that
		/// BuildAppendPattern hands back unforced.
		/// </summary>
		public override void  execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			BuildAppendPattern(env, globals).forceAllSolutions();
			// Index 2 continues the sequence 0 and 1 given out in BuildAppendPattern. The
			// TransAtom binding is neither returned nor forced here.
			env.defineVariable(StatementSymbols.TransAtom, new IndexedStream(2, env, globals));
		}
		
		/// <summary>
		/// Makes three definitions in a fixed order. First, the list from DispatchPatterns is
		/// crossed with appendFunc against Compound.nil and passed to the function bound to
		/// DollarEmbeddedComments, and the result is stored as EmbeddedComments. Next comes
		/// SetEmbeddedComments with IndexedStream 0, then GetEmbeddedComments with IndexedStream 1.
		/// The first two definitions are cast to Sexp and forced here. If DispatchPatterns falls
		/// through to Globals.FALSE, that value is what reaches the cross with appendFunc.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildAppendPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(StatementSymbols.EmbeddedComments, env.lookupVariable(StatementSymbols.DollarEmbeddedComments).apply(DispatchPatterns(env, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(StatementSymbols.SetEmbeddedComments, new IndexedStream(0, env, globals))).forceAllSolutions();
			// This result is returned rather than forced, so execbody can call forceAllSolutions
			// on it. A caller that skips that call gets an unforced definition.
			return env.defineVariable(StatementSymbols.GetEmbeddedComments, new IndexedStream(1, env, globals));
		}
		
		/// <summary>
		/// Picks exactly one branch by first success. The matchers are tried from MatchForm14 down
		/// to MatchForm1, then KeepFrame. Every matcher gets the same expr and PairFrame.nil, and
		/// none adds bindings of its own. The winning branch adjoins the head of the matcher's
		/// result to env and returns Segment applied either to nil or to a list of Segment(nil)
		/// results. The list has one to three elements depending on the marker. Globals.FALSE is
		/// returned only when KeepFrame also yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchPatterns(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// This head is computed once and never changes between tests, so which branch wins
			// depends on SwitchMarker's head alone. Because the arguments do not enter the choice,
			// reordering the tests below changes which marker wins if several would match.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = StatementSymbols.SwitchMarker.getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowing = null;
			if ((flowing = MatchForm14(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The frame is adjoined before any lookup, so Segment is resolved in the extended
				// environment. Every branch below follows the same pattern.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) flowing.getHead());
				// While, via MatchForm14, tried first. Two Segment(nil) results are consed onto
				// nil with two nested cross calls, so Segment receives a two-element list.
				return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			else if ((flowing = MatchForm13(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) flowing.getHead());
				// Try, via MatchForm13. A single cross with consFunc gives a one-element list of
				// Segment(nil).
				return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			}
			else if ((flowing = MatchForm12(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) flowing.getHead());
				// Catch, via MatchForm12. Three nested cross calls give a three-element list, the
				// longest shape in this chain, shared only with If and Do.
				return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			}
			else if ((flowing = MatchForm11(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) flowing.getHead());
				// Finally, via MatchForm11. Two nested cross calls give a two-element list, the
				// same shape as While.
				return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			else if ((flowing = MatchForm10(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) flowing.getHead());
				// Synchronized block, via MatchForm10. Two elements.
				return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			else if ((flowing = MatchForm9(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) flowing.getHead());
				// If, via MatchForm9. Three elements, the same nesting as Catch and Do.
				return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			}
			else if ((flowing = MatchForm8(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) flowing.getHead());
				// Do, via MatchForm8. Three elements.
				return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			}
			else if ((flowing = MatchForm7(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) flowing.getHead());
				// For, via MatchForm7. Two elements.
				return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			else if ((flowing = MatchForm6(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) flowing.getHead());
				// Switch, via MatchForm6. Two elements.
				return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			else if ((flowing = MatchForm5(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) flowing.getHead());
				// Case, via MatchForm5. Segment is applied directly to Compound.nil with no
				// surrounding list, unlike the other marker branches. It shares this shape only
				// with the KeepFrame fallback.
				return env.lookupVariable(StatementSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			}
			else if ((flowing = MatchForm4(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) flowing.getHead());
				// Class declaration, via MatchForm4. One element.
				return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			}
			else if ((flowing = MatchForm3(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) flowing.getHead());
				// Interface declaration, via MatchForm3. One element.
				return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			}
			else if ((flowing = MatchForm2(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) flowing.getHead());
				// Method declaration, via MatchForm2. One element.
				return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			}
			else if ((flowing = MatchForm1(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) flowing.getHead());
				// Label, via MatchForm1, the last marker tested. One element.
				return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			}
			else if ((flowing = KeepFrame(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// KeepFrame never looks at expr and returns the frame it is given. This branch
				// therefore succeeds whenever PairFrame.nil differs from theEmptyStream, and then
				// every head not matched above ends here.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) flowing.getHead());
				// Same shape as the Case branch: Segment applied straight to Compound.nil.
				return env.lookupVariable(StatementSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// Returns cframe unchanged whatever expr holds. That makes it the catch-all after every
		/// marker test in DispatchPatterns.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable KeepFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Succeeds if expr equals LabelStatementMarker under equalp, or if expr is a typed
		/// expression whose inner expression equals that marker. Any other value gives
		/// theEmptyStream. On success cframe comes back with nothing added. MatchForm2 through
		/// MatchForm14 use the same two-step test with a different marker each.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForm1(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The typed-expression check runs only when the direct comparison fails. A bare marker
			// and a typed wrapper around that marker both match, and for any other value
			// getExpression is only called once typedExpressionp has confirmed it.
			if (!expr.equalp(StatementSymbols.LabelStatementMarker))
				if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.LabelStatementMarker))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Same test as MatchForm1, against MethodDeclMarker. It is the thirteenth test in
		/// DispatchPatterns.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForm2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!expr.equalp(StatementSymbols.MethodDeclMarker))
				if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.MethodDeclMarker))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Same test, against InterfaceDeclMarker. Twelfth in the dispatch order.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForm3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!expr.equalp(StatementSymbols.InterfaceDeclMarker))
				if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.InterfaceDeclMarker))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Same test, against ClassDeclMarker. Eleventh in the dispatch order.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForm4(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!expr.equalp(StatementSymbols.ClassDeclMarker))
				if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.ClassDeclMarker))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Same test, against CaseMarker. Tenth in the dispatch order, and its branch applies
		/// Segment to nil without a list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForm5(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!expr.equalp(StatementSymbols.CaseMarker))
				if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.CaseMarker))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Same test, against SwitchMarker itself. DispatchPatterns passes in SwitchMarker's head,
		/// not SwitchMarker, so this test succeeds only if that head is equalp to SwitchMarker or
		/// wraps it as a typed expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForm6(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!expr.equalp(StatementSymbols.SwitchMarker))
				if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.SwitchMarker))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Same test, against ForMarker. Eighth in the dispatch order.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForm7(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!expr.equalp(StatementSymbols.ForMarker))
				if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.ForMarker))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Same test, against DoMarker. Seventh in the dispatch order.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForm8(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!expr.equalp(StatementSymbols.DoMarker))
				if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.DoMarker))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Same test, against IfMarker. Sixth in the dispatch order.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForm9(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!expr.equalp(StatementSymbols.IfMarker))
				if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.IfMarker))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Same test, against SynchronizedBlockMarker. Fifth in the dispatch order.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForm10(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!expr.equalp(StatementSymbols.SynchronizedBlockMarker))
				if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.SynchronizedBlockMarker))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Same test, against FinallyMarker. Fourth in the dispatch order.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForm11(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!expr.equalp(StatementSymbols.FinallyMarker))
				if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.FinallyMarker))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Same test, against CatchMarker. Third in the dispatch order.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForm12(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!expr.equalp(StatementSymbols.CatchMarker))
				if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.CatchMarker))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Same test, against TryMarker. Second in the dispatch order.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForm13(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!expr.equalp(StatementSymbols.TryMarker))
				if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.TryMarker))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Same test, against WhileMarker. It is tried first, so While wins if several markers
		/// would accept the same head.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForm14(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!expr.equalp(StatementSymbols.WhileMarker))
				if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.WhileMarker))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Needs a non-empty compound: Compound.nil gives theEmptyStream and no frame. Otherwise it
		/// binds Expression to the first element and passes the remaining list on as the segment.
		/// For example, matching (a b c) binds Expression to a and SwitchStatements to a
		/// SegmentAtom over (b c). Matching (a) gives a SegmentAtom over Compound.nil.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// exp.car is cast to Flowable for the binding. Moving exp to its cdr only after
				// the binding is what makes the remainder, not the whole list, become the segment.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// The remainder is passed twice, as exp and as iseg. The returned frame holds
			// Expression first, then SwitchStatements.
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Extends cframe with one SwitchStatements binding whose value is a SegmentAtom over exp,
		/// with Compound.nil as its second argument, and returns the extended frame. When exp is
		/// Compound.nil, the binding still exists but holds an empty segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.SwitchStatements, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Passes SwitchMarker to the TypeConstructor base, then sets the inherited env, globals
		/// and type fields. The last step binds VjStatement to this instance in e, so building an
		/// instance changes e even when Install is not used.
		/// </summary>
		public SegmentPatternType(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(StatementSymbols.SwitchMarker)
		{
			env = e;
			globals = g;
			type = StatementSymbols.VjStatement;
			e.defineVariable(StatementSymbols.VjStatement, this);
		}
	}
}
