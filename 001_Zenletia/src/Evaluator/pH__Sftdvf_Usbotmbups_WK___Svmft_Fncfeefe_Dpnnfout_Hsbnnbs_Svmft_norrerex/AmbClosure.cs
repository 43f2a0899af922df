/*
 * Matches a list of expressions against fixed nested shapes and produces streams of binding
 * frames, then rebuilds an expression from the first match. Evaluate takes the head of the
 * Fexpressions variable and, if it is a SegmentAtom whose contents end in a Functor form, binds
 * LeadingExpressions and FunctorArguments and assembles a ResultBuilder call; otherwise it builds
 * a second form from the frame PassThroughFrame2 returns. Every Interleave method follows one
 * scheme: it binds a SegmentAtom prefix once, widens it in place as the loop advances, and
 * interleaves the first non-empty result with a promise. The chain from StartSequenceMatch nests
 * SequenceFunctor, TailFunctor, TailCheckFunctor and Functor forms, and splits each argument list
 * the same way.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Fncfeefe_Dpnnfout_Hsbnnbs_Svmft_norrerex
{
	public partial class AmbClosure : ClosureAtom
	{
		/// <summary>
		/// Returns the built expression, or Globals.FALSE when both branches give the empty stream;
		/// only the first frame of a successful stream is adjoined, and later frames are not read
		/// here.
		/// </summary>
		public Flowable Evaluate(Environment env, Globals globals)
		{
			Sexp fexpressions2 = env.lookupVariable(Symbols.Fexpressions).getHead(); // fexpressions2
			Flowable value2 = null; // result
			Frame env_bindings = PairFrame.nil;
			// The test compares by reference against the shared KStream.theEmptyStream instance,
			// so a matcher signals failure only by returning that exact object.
			if ((value2 = this.EvaluateSegmentAtom(fexpressions2, env_bindings, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoining the first match frame makes its bindings, such as LeadingExpressions
				// and FunctorArguments, visible to the lookups below.
				env = env.adjoin((Frame)value2.getHead());
				// Builds ResultBuilder applied to LeadingExpressions followed by two items:
				// ConstantWrapper applied to the one-element list of ConstantOperand, and Functor
				// applied to FunctorArguments appended with Accumulator.
				return env.lookupVariable(Symbols.ResultBuilder).apply(env.lookupVariable(Symbols.LeadingExpressions).cross((InternalFunction)Compound.appendFunc, env.lookupVariable(Symbols.ConstantWrapper).apply(((Sexp)TranslationConstants.ConstantOperand).cross((InternalFunction)Compound.consFunc, Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(Symbols.Functor).apply(env.lookupVariable(Symbols.FunctorArguments).cross((InternalFunction)Compound.appendFunc, env.lookupVariable(Symbols.Accumulator).cross((InternalFunction)Compound.appendFunc, Compound.nil)), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil))), (Flowable)null, globals);
			}
			else if((value2 = this.PassThroughFrame2(fexpressions2, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// Runs only after the segment match fails; PassThroughFrame2 returns the frame it
				// is given, and its head is adjoined as in the first branch.
				env = env.adjoin((Frame)value2.getHead());
				// Builds ResultBuilder applied to the whole Fexpressions value followed by one
				// item, Functor applied to Accumulator, so only values from env feed this form.
				return env.lookupVariable(Symbols.ResultBuilder).apply(env.lookupVariable(Symbols.Fexpressions).cross((InternalFunction)Compound.appendFunc, env.lookupVariable(Symbols.Functor).apply(env.lookupVariable(Symbols.Accumulator).cross((InternalFunction)Compound.appendFunc, Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil)), (Flowable)null, globals);
			}
			else
				return Globals.FALSE;
		}
		/// <summary>
		/// Does no matching and ignores the expression; it returns the frame it receives.
		/// </summary>
		public Flowable PassThroughFrame2(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Gives the empty stream for anything but a SegmentAtom; otherwise it matches the
		/// segment's contents as a list.
		/// </summary>
		public Flowable EvaluateSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
				return this.EvaluateCompoundSegment(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable EvaluateCompoundSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The segment start is the list itself, so the first prefix tried is empty.
			return this.InterleaveSegmentMatches(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Splits the list into a prefix bound to LeadingExpressions and a remainder that must be a
		/// single Functor form. For (a b F) the remainders tried are (a b F), (b F) and (F); only
		/// (F) is a singleton, so LeadingExpressions ends as (a b).
		/// </summary>
		public Flowable InterleaveSegmentMatches(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The promise captures this frame, from before the prefix binding, and not the
			// extended cframe.
			Frame initialFrame2 = cframe; // initialFrame
			Flowable result2 = null; // result
			// The binding holds this one SegmentAtom object and setEnd widens it on each step, so
			// the prefix covers iseg up to the current exp without being rebound.
			SegmentAtom j1__seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.LeadingExpressions, j1__seg));
			// The increment moves exp first and then sets the segment end, so the prefix ends
			// exactly where the next remainder starts.
			for (; exp != Compound.nil; exp = ((Compound)exp.cdr), j1__seg.setEnd(exp))
				if ((result2 = this.EvaluateSingletonList(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return result2.interleave(new GenericPromise(this, 50, new object[]{exp, iseg, initialFrame2, env, globals}));
			// exp is nil here, so this call returns the empty stream, and reaching this line means
			// no split matched.
			return this.EvaluateSingletonList(exp, cframe, env, globals);
		}
		public Flowable EvaluateSingletonList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only on a list of exactly one element; nil and longer lists give the empty
			// stream.
			if (exp != Compound.nil && (Compound)exp.cdr == Compound.nil)
				return this.EvaluateFunctorBody(((Compound)exp).car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable EvaluateFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The value the check returns replaces exp, and the cdr of that value, the arguments
			// after the functor, is what gets bound.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.Functor)) != null)
				return this.EvaluateFunctorArguments3(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable EvaluateFunctorArguments3(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindMatchedSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindMatchedSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds FunctorArguments to a segment that spans the whole argument list up to nil and
			// returns the extended frame as the match result; iseg is not read.
			return cframe = cframe.addBinding(new Binding(Symbols.FunctorArguments, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable StartSequenceMatch(Compound exp, Environment env, Globals globals)
		{
			// The sequence chain starts from an empty frame.
			Frame cframe = PairFrame.nil; // cframe
			return this.EvaluateSequenceMatches(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Uses the same split loop as InterleaveSegmentMatches but binds SequencePrefix, and hands
		/// each remainder to FlatMapSequenceRest, which needs the remainder's first element to be a
		/// SequenceFunctor form.
		/// </summary>
		public Flowable EvaluateSequenceMatches(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame initialFrame2 = cframe; // initialFrame
			Flowable result2 = null; // result
			SegmentAtom j1__seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.SequencePrefix, j1__seg));
			for (; exp != Compound.nil; exp = ((Compound)exp.cdr), j1__seg.setEnd(exp))
				if ((result2 = this.FlatMapSequenceRest(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return result2.interleave(new GenericPromise(this, 48, new object[]{exp, iseg, initialFrame2, env, globals}));
			return this.FlatMapSequenceRest(exp, cframe, env, globals);
		}
		public Flowable FlatMapSequenceRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The frames matched for the first element are flat-mapped with a function that
			// captures the rest of the list, env and globals; an empty remainder fails.
			if (exp != Compound.nil)
				return this.EvaluateSequenceFunctor(((Compound)exp).car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 47, new object[]{((Compound)exp).cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		public Flowable EvaluateSequenceHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindSequenceSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindSequenceSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds SequenceArguments to the full list as one segment; iseg is not read.
			return cframe = cframe.addBinding(new Binding(Symbols.SequenceArguments, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable EvaluateSequenceFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.SequenceFunctor)) != null)
				return this.EvaluateSequenceFunctorArguments(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable EvaluateSequenceFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.InterleaveSequenceAlternatives(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Splits the SequenceFunctor arguments into a SequenceArgumentPrefix and a remainder that
		/// EvaluatePairPattern must accept.
		/// </summary>
		public Flowable InterleaveSequenceAlternatives(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame initialFrame2 = cframe; // initialFrame
			Flowable result2 = null; // result
			SegmentAtom j1__seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.SequenceArgumentPrefix, j1__seg));
			for (; exp != Compound.nil; exp = ((Compound)exp.cdr), j1__seg.setEnd(exp))
				if ((result2 = this.EvaluatePairPattern(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return result2.interleave(new GenericPromise(this, 46, new object[]{exp, iseg, initialFrame2, env, globals}));
			return this.EvaluatePairPattern(exp, cframe, env, globals);
		}
		/// <summary>
		/// Requires exactly two elements: the first is bound to PairHead and the second must be a
		/// TailFunctor form. Over (p r (TailFunctor t)) the split that succeeds has prefix (p) and
		/// PairHead r.
		/// </summary>
		public Flowable EvaluatePairPattern(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// PairHead is added before the length check, but when the check fails the extended
				// frame is dropped along with the empty stream.
				cframe = cframe.addBinding(new Binding(Symbols.PairHead, (Flowable)((Compound)exp).car));
				exp = (Compound)exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil && (Compound)exp.cdr == Compound.nil)
				return this.EvaluateTailFunctor(((Compound)exp).car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable EvaluateTailFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.TailFunctor)) != null)
				return this.FlatMapTailMatches(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable FlatMapTailMatches(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The first TailFunctor argument must be a TailCheckFunctor form, and its frames are
			// flat-mapped with the remaining arguments.
			if (exp != Compound.nil)
				return this.EvaluateTailFunctorCheck(((Compound)exp).car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 45, new object[]{((Compound)exp).cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		public Flowable EvaluateTailHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindTailSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.TailArguments, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable EvaluateTailFunctorCheck(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.TailCheckFunctor)) != null)
				return this.EvaluateTailFunctorArguments(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable EvaluateTailFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.InterleaveTailAlternatives(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds TailPrefix and tries each remainder with FlatMapAlternativeMatches, which needs
		/// the remainder's first element to be a Functor form.
		/// </summary>
		public Flowable InterleaveTailAlternatives(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame initialFrame2 = cframe; // initialFrame
			Flowable result2 = null; // result
			SegmentAtom j1__seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.TailPrefix, j1__seg));
			for (; exp != Compound.nil; exp = ((Compound)exp.cdr), j1__seg.setEnd(exp))
				if ((result2 = this.FlatMapAlternativeMatches(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return result2.interleave(new GenericPromise(this, 44, new object[]{exp, iseg, initialFrame2, env, globals}));
			return this.FlatMapAlternativeMatches(exp, cframe, env, globals);
		}
		public Flowable FlatMapAlternativeMatches(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return this.EvaluateAlternativeFunctor(((Compound)exp).car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 43, new object[]{((Compound)exp).cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		public Flowable EvaluateAlternativeHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindAlternativeSegment2(exp, exp, cframe, env, globals);
		}
		public Flowable BindAlternativeSegment2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds AlternativeArguments to the whole list as one segment; iseg is not read.
			return cframe = cframe.addBinding(new Binding(Symbols.AlternativeArguments, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable EvaluateAlternativeFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.Functor)) != null)
				return this.EvaluateAlternativeFunctorArguments(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable EvaluateAlternativeFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The argument list is passed as both the list and the segment start, so
			// BindClauseTwoTail can begin with an empty prefix.
			return this.BindClauseTwoTail(exp, exp, cframe, env, globals);
		}
	}
}
