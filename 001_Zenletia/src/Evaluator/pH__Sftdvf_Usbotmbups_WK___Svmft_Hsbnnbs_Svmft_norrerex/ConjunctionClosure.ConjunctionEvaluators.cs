/*
 * Matches list-shaped s-expressions against patterns and rebuilds a matched form into a new one
 * from environment variables. The segment walkers (EvaluateConjunctionFrom,
 * EvaluateAssertionSegments) step through each suffix of a list and bind the part before it as a
 * SegmentAtom under Components. At each position they try one element against a head matcher, and
 * the first non-empty result stream is interleaved with a deferred promise that resumes the walk.
 * RunQuery2 drives the rewrite: it defines TempLabelWithEwi and runs a pre-step. It then lets
 * ProcessRules pick the first of the do, while or for matches and build its replacement, and
 * finally assembles the TempBlock result.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Hsbnnbs_Svmft_norrerex
{
	public partial class ConjunctionClosure:ClosureAtom
	{
        /// <summary>
        /// Starts the segment walk with the whole list serving as both the segment start and the
        /// current position.
        /// </summary>
        public Flowable EvaluateConjunction(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateConjunctionFrom(exp, exp, cframe, env, globals);
        }


        public Flowable EvaluateConjunctionFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// aframe keeps the frame from before this call's Components binding, and that frame is
			// what promise 24 receives for resuming the walk.
			Frame aframe=cframe;
			Flowable result=null;
			SegmentAtom segmentation=new SegmentAtom(iseg, exp);
			cframe=cframe.addBinding(new Binding(SymbolCatalog.Components, segmentation));
			// The step advances exp first and then moves the segment's end. For (a b c), the first
			// try has both bounds at (a b c), the second has its end at (b c), and so on. Once exp
			// reaches nil the loop exits, and the trailing call returns the empty stream.
			for(; exp != Compound.nil; exp=exp.cdr, segmentation.setEnd(exp))
				if((result=EvaluateConjunctionTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return result.interleave(new GenericPromise(this, 24, new object[]{exp, iseg, aframe, env, globals}));
			return EvaluateConjunctionTail(exp, cframe, env, globals);
		}


		/// <summary>
		/// Matches the current element with EvaluateHead and hands each resulting frame to internal
		/// function 23 together with the rest of the list. A nil list yields the empty stream,
		/// which is what lets the walk keep going or stop.
		/// </summary>
		public Flowable EvaluateConjunctionTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
				return EvaluateHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 23, new object[]{exp.cdr, env, globals}));
			else return KStream.theEmptyStream;
		}


        /// <summary>
        /// Delegates with exp as both the segment start and the current position.
        /// </summary>
        public Flowable EvaluateQuotedConjunction(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindQuotedSegment(exp, exp, cframe, env, globals);
        }


		public Flowable BindQuotedSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds EmbComments to a segment from exp to nil, covering the whole remaining list,
			// and returns the extended frame as the only solution. The assignment changes only the
			// local parameter.
			return cframe=cframe.addBinding(new Binding(SymbolCatalog.EmbComments, new SegmentAtom(exp, Compound.nil)));
		}


        public Flowable EvaluateHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a compound that passes the SeqKeyword functor check is accepted, and its cdr
			// holds the arguments that get bound. Anything else yields the empty stream, so the
			// caller moves on to the next position.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SeqKeyword)) != null)
				return EvaluateBody(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
        }


		public Flowable EvaluateBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindBodySegment(exp, exp, cframe, env, globals);
        }


		public Flowable BindBodySegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Same shape as BindQuotedSegment, but the whole remaining list is bound under Slot3.
			return cframe=cframe.addBinding(new Binding(SymbolCatalog.Slot3, new SegmentAtom(exp, Compound.nil)));
		}


        /// <summary>
        /// Order matters here. TempLabelWithEwi is defined first because every branch of
        /// ProcessRules reads it, and ResultTemp must exist before the final list looks it up.
        /// forceAllSolutions realises each stream so that these definitions are in place before the
        /// later lookups.
        /// </summary>
        public Flowable RunQuery2(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolCatalog.TempLabelWithEwi, (Flowable)env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.PrintWarning).apply(env.lookupVariable(SymbolCatalog.LogLabelMoved).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Label).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.LabelKeyword).apply(env.lookupVariable(SymbolCatalog.Label).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.EmbeddedComments).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals))).forceAllSolutions();
			// Runs the AddPreStats step through StatementsControl. Its argument list holds the
			// same LogLabelMoved warning built for TempLabelWithEwi.
			MUtils.theexecuting(new Compound(SymbolCatalog.AddPreStats, Compound.nil), env.lookupVariable(SymbolCatalog.StatementsControl)).apply(env.lookupVariable(SymbolCatalog.PrintWarning).apply(env.lookupVariable(SymbolCatalog.LogLabelMoved).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Label).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.ResultTemp, ProcessRules(env, globals))).forceAllSolutions();
			// Builds TempBlock over five items. The first is a LabelStatement of L1, L2 and Slot0
			// spliced together, followed by ResultTemp and EmbeddedComments. Then come a
			// LogNewCodeGenerated warning and a new label, both using Label joined with
			// BreakVarAtom by StringAppend. A NullStatement and a BlankLine of OneAtom close the
			// list.
			return env.lookupVariable(SymbolCatalog.TempBlock).apply(env.lookupVariable(SymbolCatalog.LabelStatement).apply(env.lookupVariable(SymbolCatalog.L1).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.L2).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.Slot0).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.ResultTemp).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.EmbeddedComments).cross(Compound.consFunc, Compound.nil))))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PrintWarning).apply(env.lookupVariable(SymbolCatalog.LogNewCodeGenerated).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.IdsLabelToken).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.Label).cross(Compound.consFunc, ((Sexp)ReservedAtoms.BreakVarAtom).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.LabelKeyword).apply(env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.Label).cross(Compound.consFunc, ((Sexp)ReservedAtoms.BreakVarAtom).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.EmbeddedComments).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.NullStatement).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.BlankLine).apply(((Sexp)ReservedAtoms.OneAtom).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
		}


		public Flowable ProcessRules(Environment env, Globals globals)
		{
			// Only the first element of Result's value is examined.
			Sexp exp=(Sexp)env.lookupVariable(SymbolCatalog.Result).getHead();
			Flowable result=null;
			// Each matcher starts from the empty frame, so bindings from a failed attempt cannot
			// reach the next one.
			Frame cframe=PairFrame.nil;
			// Tried in order do, then while, then for, so an expression matching more than one
			// takes the first branch.
			if((result=MatchDo(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Only the first solution frame is adjoined to the environment, and any further
				// matches are ignored.
				env=env.adjoin((Frame)result.getHead());
				// The rebuilt do form has a seq of Rest, TempLabelWithEwi and a null statement,
				// followed by Expression and then EmbComments spliced in.
				return env.lookupVariable(SymbolCatalog.DoKeyword).apply(env.lookupVariable(SymbolCatalog.SeqKeyword).apply(env.lookupVariable(SymbolCatalog.Rest).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.TempLabelWithEwi).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.NullStatement).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Expression).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.EmbComments).cross(Compound.appendFunc, Compound.nil))), null, globals);
			}
			else if((result=MatchWhile(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)result.getHead());
				// The rebuilt while form has Expression first, then the same seq of Rest,
				// TempLabelWithEwi and a null statement, then EmbComments.
				return env.lookupVariable(SymbolCatalog.WhileKeyword).apply(env.lookupVariable(SymbolCatalog.Expression).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.SeqKeyword).apply(env.lookupVariable(SymbolCatalog.Rest).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.TempLabelWithEwi).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.NullStatement).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.EmbComments).cross(Compound.appendFunc, Compound.nil))), null, globals);
			}
			else if((result=EvaluateAssertion(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)result.getHead());
				// Components here comes from the match, holding the elements that
				// EvaluateAssertionSegments collected before the matched seq element. It is
				// spliced ahead of the rebuilt seq.
				return env.lookupVariable(SymbolCatalog.ForKeyword).apply(env.lookupVariable(SymbolCatalog.Components).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.SeqKeyword).apply(env.lookupVariable(SymbolCatalog.Rest).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.TempLabelWithEwi).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.NullStatement).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.EmbComments).cross(Compound.appendFunc, Compound.nil))), null, globals);
			}
			else return Globals.FALSE;
		}


        public Flowable EvaluateAssertion(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires the ForKeyword functor, and its arguments are then walked segment by
			// segment.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ForKeyword)) != null)
				return EvaluateAssertionBody(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
        }


		public Flowable EvaluateAssertionBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateAssertionSegments(exp, exp, cframe, env, globals);
        }


		/// <summary>
		/// Mirrors EvaluateConjunctionFrom but uses promise 22 to resume and EvaluateAssertionStep
		/// for each position.
		/// </summary>
		public Flowable EvaluateAssertionSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame aframe=cframe;
			Flowable result=null;
			SegmentAtom segmentation=new SegmentAtom(iseg, exp);
			cframe=cframe.addBinding(new Binding(SymbolCatalog.Components, segmentation));
			for(; exp != Compound.nil; exp=exp.cdr, segmentation.setEnd(exp))
				if((result=EvaluateAssertionStep(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return result.interleave(new GenericPromise(this, 22, new object[]{exp, iseg, aframe, env, globals}));
			return EvaluateAssertionStep(exp, cframe, env, globals);
		}


		/// <summary>
		/// Tries the element with MatchSeq and passes each resulting frame, along with the rest of
		/// the list, to internal function 21.
		/// </summary>
		public Flowable EvaluateAssertionStep(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
				return MatchSeq(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 21, new object[]{exp.cdr, env, globals}));
			else return KStream.theEmptyStream;
        }


        /// <summary>
        /// Delegates to BindComments with exp as both arguments, following the pattern of the other
        /// Bind helpers.
        /// </summary>
        public Flowable EvaluateSequence2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindComments(exp, exp, cframe, env, globals);
        }
	}
}
