/*
 * Builds a StructureMarker expression from the values bound to Name, TypeName, Modifiers and Body,
 * after rewriting the fields and the body found in Body. One class serves as two closures, chosen
 * by closureid: 0 takes the whole expression and 1 handles a single field, which MapSegment
 * applies to each element of Fields. Each Match method returns a Frame of bindings on success or
 * KStream.theEmptyStream on failure. Callers adjoin that frame to the environment before reading
 * the bound names. ifmethod supplies the branch results of the conditional that BuildNewBody
 * chains onto a SeqMarker body.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using System;


namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex
{

	/// <summary>
	/// ClosureAtom keeps the constructor's env, which apply reads as env. A field closure made in
	/// ProcessFields therefore captures an environment where Fields is already bound.
	/// </summary>
	public class StartClosure : ClosureAtom
	{
		/// <summary>
		/// Branch results for the conditional in BuildNewBody; a label not listed returns null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable result = null; switch (label)
			{
				case 671:
					// Empty Segment, so nothing follows Rest in the rebuilt sequence.
					result = env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, null, globals);
					break;
				case 672:
					// One-element Segment holding a MethodMarker node with five parts: the
					// RenameIfNeeded result for (Name TypeName Name 0), empty ArgsMarker
					// arguments, a SeqMarker whose elements are those of Inits spliced in by
					// appendFunc, StaticModifier and Method under Arrow, and an
					// EmbeddedCommentsTag wrapping an empty Segment.
					result = env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.MethodMarker).apply(env.lookupVariable(SymbolCatalog.RenameIfNeeded).apply(env.lookupVariable(SymbolCatalog.Name).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.TypeName).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Name).cross(Compound.consFunc, ((Sexp)InteropConstants.ZeroAtom).cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.ArgsMarker).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.SeqMarker).apply(env.lookupVariable(SymbolCatalog.Inits).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Arrow).apply(env.lookupVariable(SymbolCatalog.StaticModifier).apply(Compound.nil, null, globals).cross(Compound.consFunc, ((Sexp)SymbolCatalog.Method).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.EmbeddedCommentsTag).apply(env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
					break;
				// 669 and 670 give the boolean constants that the first flatmap in BuildNewBody
				// maps to.
				case 669:
					result = Globals.TRUE;
					break;
				case 670:
					result = Globals.FALSE;
					break;
			}
			return result;
		}

		/// <summary>
		/// Accepts exactly one argument and binds nothing: a one-element list gives the empty
		/// frame, while nil or two elements give the empty stream.
		/// </summary>
		public Flowable MatchStartArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && ((Compound)exp).cdr == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}

		public Flowable RunStart(Environment env, Globals globals)
		{
			// Forced first, so every field closure has run before BuildNewBody is evaluated; the
			// value itself is discarded.
			ProcessFields(env, globals).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.NewBody, BuildNewBody(env, globals))).forceAllSolutions();
			// NewBody is looked up here, so it must be defined in the statement above.
			// StructureMarker gets the SegmentFlatten of Arrow over (Modifiers Interface).
			// appendFunc then adds a two-element tail: the RenameIfNeeded result for (Name
			// TypeName Name 0) and NewBody.
			return env.lookupVariable(SymbolCatalog.StructureMarker).apply(env.lookupVariable(SymbolCatalog.SegmentFlatten).apply(env.lookupVariable(SymbolCatalog.Arrow).apply(env.lookupVariable(SymbolCatalog.Modifiers).cross(Compound.consFunc, ((Sexp)SymbolCatalog.Interface).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.RenameIfNeeded).apply(env.lookupVariable(SymbolCatalog.Name).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.TypeName).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Name).cross(Compound.consFunc, ((Sexp)InteropConstants.ZeroAtom).cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.NewBody).cross(Compound.consFunc, Compound.nil))), null, globals);
		}

		public Flowable BuildNewBody(Environment env, Globals globals)
		{
			// Only the head, the first solution of Arrow applied to Body, is matched.
			Sexp h = env.lookupVariable(SymbolCatalog.Arrow).apply(env.lookupVariable(SymbolCatalog.Body).cross(Compound.consFunc, Compound.nil), null, globals).getHead();
			Flowable result = null;
			// Patterns are tried in order, and the first one that yields a frame decides the
			// result.
			if ((result = MatchSequence(h, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(result.getHead() as Frame);
				// Rest's elements are followed by whatever the two flatmaps yield. IsEmptySegment
				// on Inits is routed through labels 670/669 and then 672/671 of ifmethod. The
				// sequence therefore ends with either the static method of case 672 or the empty
				// Segment of case 671.
				return env.lookupVariable(SymbolCatalog.SeqMarker).apply(env.lookupVariable(SymbolCatalog.Rest).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.IsEmptySegment).apply(env.lookupVariable(SymbolCatalog.Inits).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(670, 669, this, env, globals)).flatmap(new ifinternalfunction(672, 671, this, env, globals)).cross(Compound.appendFunc, Compound.nil)), null, globals);
			}
			else if ((result = MatchAnyBody(h, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(result.getHead() as Frame);
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}

		/// <summary>
		/// Catch-all: succeeds with the frame it is given and binds nothing, so a Body head that is
		/// not a SeqMarker expression yields Compound.nil.
		/// </summary>
		public Flowable MatchAnyBody(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable MatchSequence(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null result counts as a match, and its cdr is taken as the argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SeqMarker)) != null)
				return MatchSequenceArgs(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchSequenceArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRest(exp, exp, cframe, env, globals);
		}

		public Flowable BindRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The whole argument list becomes the single segment Rest, so a SeqMarker with any
			// number of arguments matches.
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable ProcessFields(Environment env, Globals globals)
		{
			// The head of Body must be a BlockMarker expression for fields to be processed.
			Sexp h = env.lookupVariable(SymbolCatalog.Body).getHead();
			Flowable result = null;
			if ((result = MatchBlock(h, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(result.getHead() as Frame);
				// Creates a field closure (closureid 1) over the env that now binds Fields.
				// MapSegment applies it to each element of Fields.
				return env.lookupVariable(SymbolCatalog.MapSegment).apply(((Sexp)new StartClosure(1, env, globals)).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Fields).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else if ((result = MatchAnyBlock(h, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(result.getHead() as Frame);
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}

		/// <summary>
		/// Catch-all: a Body head that is not a BlockMarker expression yields Compound.nil and no
		/// field is visited.
		/// </summary>
		public Flowable MatchAnyBlock(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// Exactly one argument, bound to Field; anything else yields the empty stream, so apply
		/// falls through to its mismatch handling.
		/// </summary>
		public Flowable MatchFieldArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && ((Compound)exp).cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Field, ((Compound)exp).car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable RunField(Environment env, Globals globals)
		{
			return ProcessField(env, globals);
		}

		public Flowable ProcessField(Environment env, Globals globals)
		{
			Sexp h = env.lookupVariable(SymbolCatalog.Field).getHead();
			Flowable result = null;
			if ((result = MatchFieldsDecl(h, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(result.getHead() as Frame);
				// MUtils.theexecuting builds a call from SetFieldDecls and the Field value. That
				// call is applied to the elements GetInits returns for TheFields, spliced in by
				// appendFunc.
				return MUtils.theexecuting(new Compound(SymbolCatalog.SetFieldDecls, Compound.nil), env.lookupVariable(SymbolCatalog.Field)).apply(env.lookupVariable(SymbolCatalog.GetInits).apply(env.lookupVariable(SymbolCatalog.TheFields).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.appendFunc, Compound.nil), null, globals);
			}
			else if ((result = MatchAnyField(h, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(result.getHead() as Frame);
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}

		/// <summary>
		/// Catch-all: a field that is not a FieldsDecl expression is left alone and yields
		/// Compound.nil.
		/// </summary>
		public Flowable MatchAnyField(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable MatchFieldsDecl(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.FieldsDecl)) != null)
				return MatchFieldsDeclArgs(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Needs at least two arguments. For (m t a b), Mods is m, TypeKeyword is t and TheFields
		/// is the segment (a b); (m) alone gives the empty stream.
		/// </summary>
		public Flowable MatchFieldsDeclArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Mods, ((Compound)exp).car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeKeyword, ((Compound)exp).car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindTheFields(exp, exp, cframe, env, globals);
		}

		public Flowable BindTheFields(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds every argument left after the first two, possibly none, as one segment.
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.TheFields, new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable MatchBlock(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.BlockMarker)) != null)
				return MatchBlockArgs(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchBlockArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindFields(exp, exp, cframe, env, globals);
		}

		public Flowable BindFields(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// All BlockMarker arguments become the segment Fields that ProcessFields maps over.
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.Fields, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Selects the closure that apply runs: 0 for the entry point, 1 for a single field.
		/// </summary>
		private int closureid = 0;

		public StartClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null; Flowable oargs = null;
			switch (closureid)
			{
				case 1:
					oargs = MatchFieldArgs(args, env, globals);
					if (oargs != KStream.theEmptyStream)
						result = RunField(env.adjoin(oargs.getHead() as Frame), globals);
					break;
				case 0:
					oargs = MatchStartArgs(args, env, globals);
					if (oargs != KStream.theEmptyStream)
						result = RunStart(env.adjoin(oargs.getHead() as Frame), globals);
					break;
			}
			// On an argument mismatch, exp decides the result. CallXOperator yields the empty
			// stream, and any other symbol is returned unchanged. Anything else raises
			// UnknownErrorException with exp's text, or with a fixed message when exp is null.
			if (oargs == KStream.theEmptyStream)
				if (exp == SymbolCatalog.CallXOperator)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new UnknownErrorException(exp?.ToString() ?? "Out of the language");
			return result;
		}
	}

}
