/*
 * Rewrites expressions through four closures chosen by closureid. Each closure matches its
 * argument list against a fixed pattern, collecting variable bindings in frames, then builds a
 * replacement expression from those bindings. Matching passes control through continuations: the
 * Check, Match and Bind methods return either the empty stream or a stream of frames, and flatmap
 * and interleave callbacks come back into this object through call() with an integer label and a
 * saved state array. Interleave methods match variable-length pieces by trying every split point.
 * apply adjoins the frame it finds onto the closure environment so that the Build methods can read
 * the bindings back by variable lookup.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;


namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex {
	/// <summary>
	/// Holds all four closures in one class: the apply switch, the call switch for continuations
	/// and the ifmethod switch for conditional branches must stay in step with the integer labels
	/// that the matcher and builder methods pass out.
	/// </summary>
	public class RuleClosure3 : ClosureAtom {


		/// <summary>
		/// Selects which pattern and builder apply() runs: 0, 1, 2 or 3. Any other value falls
		/// through to the no-match handling.
		/// </summary>
		private int closureid = 0;
		/// <summary>
		/// Only the id is kept. env is stored by the base constructor and is later read by call()
		/// when it adjoins frames. The globals argument is not stored.
		/// </summary>
		public RuleClosure3(int cid, Environment env, Globals globals) : base(env){
			closureid = cid;
		}

		/// <summary>
		/// Returns the branch values for the ifinternalfunction pairs created in
		/// DefineRuleVariables, keyed by label. An unlisted label yields null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals) {
			Flowable result = null;
			switch(label) {
				case 3553:
					result = Globals.TRUE;
					break;
				case 3554:
					// Calls FinishBlock with no arguments on the object bound to Profiler. This
					// closes the block opened by label 3550.
					result = 
MUtils.theexecuting
(new Compound(SymbolCatalog.FinishBlock, Compound.nil), 
env.lookupVariable(SymbolCatalog.Profiler)).apply
(Compound.nil
, null, globals);
					break;
				case 3551:
					result = Globals.FALSE;
					break;
				case 3552:
					result = 
env.lookupVariable(SymbolCatalog.IsProfilingEnvironments);
					break;
				case 3549:
					result = Globals.TRUE;
					break;
				case 3550:
					// Calls StartBlock on the Profiler object with a one-element argument list
					// holding EnvironmentFlagText.
					result = 
MUtils.theexecuting
(new Compound(SymbolCatalog.StartBlock, Compound.nil), 
env.lookupVariable(SymbolCatalog.Profiler)).apply
(((Sexp)VisualBasicAtoms.EnvironmentFlagText).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals);
					break;
				case 3547:
					result = Globals.FALSE;
					break;
				case 3548:
					result = 
env.lookupVariable(SymbolCatalog.IsProfilingEnvironments);
					break;
			} return result;
		}

		/// <summary>
		/// Matches the argument list for closure 3. The first argument must be a SeqOperator form.
		/// Label 11 continues with the remaining arguments, which must be exactly one segment atom.
		/// </summary>
		public Flowable EvaluateSequence(
Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil) {
				return CheckFunctorExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 11, new object[]{exp.cdr, env, globals}));
			} else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts only a one-element list. An empty list or a list of two or more elements gives
		/// the empty stream.
		/// </summary>
		public Flowable EvaluateSingleExpression(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil){
				return EvaluateSegmentValue(exp.car, cframe, env, globals);
			} else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Any argument that is not a SegmentAtom fails to match, even when it is a list with the
		/// same shape.
		/// </summary>
		public Flowable EvaluateSegmentValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (exp is SegmentAtom){
				return EvaluateSegment(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			} else return KStream.theEmptyStream;
		}
		public Flowable EvaluateSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
			return InterleaveSegmentBody(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Tries every split of the segment. The prefix before the candidate element goes into
		/// Slot3, and the remainder is tested from the candidate onward. Example: for (a b c) where
		/// only b is an Epair form, the try at a fails and the end moves to (b c), so Slot3 holds
		/// (a). The try at b succeeds, and its result is interleaved with a promise that resumes at
		/// (c).
		/// </summary>
		public Flowable InterleaveSegmentBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame saveframe = cframe;
			Flowable r0 = null;
			// The SegmentAtom runs from iseg up to exp. setEnd below mutates it in place, so the
			// binding added to cframe always shows the current split point.
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot3, seg));
			while (exp != Compound.nil){
				if ((r0 = EvaluateElementsFlat(exp, cframe, env, globals)) != KStream.theEmptyStream){
					// Returning here defers later splits to label 10. That label rebuilds from
					// saveframe with a fresh SegmentAtom, so frames already yielded keep their own
					// segment end.
					return r0.interleave(new GenericPromise(this, 10, new object[]{exp, iseg, saveframe, env, globals}));
				} seg.setEnd(exp = exp.cdr);
			} return EvaluateElementsFlat(exp, cframe, env, globals);
		}
		/// <summary>
		/// Once the loop reaches nil, the final call here gives the empty stream. A split with
		/// nothing after the prefix never matches.
		/// </summary>
		public Flowable EvaluateElementsFlat(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil){
				return CheckFunctorForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, new object[]{exp.cdr, env, globals}));
			} else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the whole remaining list, after the Epair element, to Slot4 as one segment.
		/// </summary>
		public Flowable BindSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindWholeSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindWholeSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot4, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// A non-null return from wfeFunctorCheckExpression is treated as a compound whose cdr
		/// holds the form's arguments.
		/// </summary>
		public Flowable CheckFunctorForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair)) != null){
				return MatchPairForm(((Compound)exp).cdr, cframe, env, globals);
			} else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly two arguments. The first must be equal (equalp) to the method name
		/// already bound in this frame, so the SeqOperator argument must have been matched first.
		/// </summary>
		public Flowable MatchPairForm(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length() == 2){
				if (!cframe.getBinding(SymbolCatalog.MethodName).firstValue().equalp(exp.car))
 {
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				// The second argument of the matching Epair form becomes EventKeyword, which
				// DefineRuleVariables later reads.
				cframe = cframe.addBinding(new Binding(SymbolCatalog.EventKeyword, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The first closure-3 argument: a SeqOperator form whose body is scanned for a
		/// MethodOperator element.
		/// </summary>
		public Flowable CheckFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SeqOperator)) != null){
				return EvaluateFunctorBody(((Compound)exp).cdr, cframe, env, globals);
			} else return KStream.theEmptyStream;
		}
		public Flowable EvaluateFunctorBody(Compound exp, Frame cframe, Environment env, Globals globals) {
			return InterleaveFunctorBody(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same split search as InterleaveSegmentBody. The prefix goes into Slot1, later splits
		/// resume through label 8, and the remainder after the method form is bound to Slot2
		/// through label 7.
		/// </summary>
		public Flowable InterleaveFunctorBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame saveframe = cframe;
			Flowable r0 = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot1, seg));
			while (exp != Compound.nil){
				if ((r0 = EvaluateFunctorRest(exp, cframe, env, globals)) != KStream.theEmptyStream){
					return r0.interleave(new GenericPromise(this, 8, new object[]{exp, iseg, saveframe, env, globals}));
				} seg.setEnd(exp = exp.cdr);
			} return EvaluateFunctorRest(exp, cframe, env, globals);
		}
		public Flowable EvaluateFunctorRest(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil){
				return CheckBindingFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, new object[]{exp.cdr, env, globals}));
			} else return KStream.theEmptyStream;
		}
		public Flowable EvaluateBindingForm(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindFunctorSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Slot2 receives every element after the matched method form. This may be an empty
		/// segment.
		/// </summary>
		public Flowable BindFunctorSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot2, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// The method element must be a MethodOperator form with at least one argument.
		/// </summary>
		public Flowable CheckBindingFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.MethodOperator)) != null){
				return BindFirstElement(((Compound)exp).cdr, cframe, env, globals);
			} else return KStream.theEmptyStream;
		}
		/// <summary>
		/// The first argument of the method form becomes MethodName. An empty argument list fails
		/// here before any segment search.
		/// </summary>
		public Flowable BindFirstElement(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil){
				cframe = cframe.addBinding(new Binding(SymbolCatalog.MethodName, exp.car));
				exp = exp.cdr;
			} else return KStream.theEmptyStream;
			return InterleaveBindingRest(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Searches the method's remaining arguments for a SeqOperator form. Meth1 holds the
		/// arguments before it, and later candidates resume through label 6.
		/// </summary>
		public Flowable InterleaveBindingRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame saveframe = cframe;
			Flowable r0 = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Meth1, seg));
			while (exp != Compound.nil){
				if ((r0 = EvaluateBindingRest(exp, cframe, env, globals)) != KStream.theEmptyStream){
					return r0.interleave(new GenericPromise(this, 6, new object[]{exp, iseg, saveframe, env, globals}));
				} seg.setEnd(exp = exp.cdr);
			} return EvaluateBindingRest(exp, cframe, env, globals);
		}
		/// <summary>
		/// If the candidate is a SeqOperator form, label 5 binds every following argument to Meth2.
		/// </summary>
		public Flowable EvaluateBindingRest(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil){
				return CheckTailFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[]{exp.cdr, env, globals}));
			} else return KStream.theEmptyStream;
		}
		public Flowable EvaluateBindingTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindTailSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.Meth2, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// The inner SeqOperator form inside the method's arguments. Its whole body is captured as
		/// Code, with no further structure checked.
		/// </summary>
		public Flowable CheckTailFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SeqOperator)) != null){
				return EvaluateTailBody(((Compound)exp).cdr, cframe, env, globals);
			} else return KStream.theEmptyStream;
		}
		public Flowable EvaluateTailBody(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindTailMarker(exp, exp, cframe, env, globals);
		}
		public Flowable BindTailMarker(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.Code, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Rebuilds the matched input under ApplyAddHandlersInfo with two arguments. The first is
		/// the SeqOperator body Slot1, the method form and then Slot2. The method form keeps
		/// MethodName and Meth1, then the inner SeqOperator(Code), then the value of
		/// DefineRuleVariables, then Meth2. The second is a Segment made of Slot3 followed by
		/// Slot4, which drops the Epair element matched between them.
		/// </summary>
		public Flowable BuildCombinedQuery(
Environment env, Globals globals) {
			return env.lookupVariable(SymbolCatalog.ApplyAddHandlersInfo).apply(env.lookupVariable(SymbolCatalog.SeqOperator).apply(env.lookupVariable(SymbolCatalog.Slot1).cross((InternalFunction) Compound.appendFunc, env.lookupVariable(SymbolCatalog.MethodOperator).apply(env.lookupVariable(SymbolCatalog.MethodName).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolCatalog.Meth1).cross((InternalFunction) Compound.appendFunc, env.lookupVariable(SymbolCatalog.SeqOperator).apply(env.lookupVariable(SymbolCatalog.Code).cross((InternalFunction) Compound.appendFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, DefineRuleVariables(env, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolCatalog.Meth2).cross((InternalFunction) Compound.appendFunc, Compound.nil))))), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolCatalog.Slot2).cross((InternalFunction) Compound.appendFunc, Compound.nil))), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.Slot3).cross((InternalFunction) Compound.appendFunc, env.lookupVariable(SymbolCatalog.Slot4).cross((InternalFunction) Compound.appendFunc, Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Runs three steps on env in a fixed order: start profiling, define Result, finish
		/// profiling. Each step is forced with forceAllSolutions so that its side effects happen
		/// before the next one.
		/// </summary>
		public Flowable DefineRuleVariables(
Environment env, Globals globals) {
			// The first pair yields IsProfilingEnvironments for a true IsProfiling and FALSE
			// otherwise. The second pair then runs the StartBlock call for a true value or yields
			// TRUE.
			env.lookupVariable(SymbolCatalog.IsProfiling).flatmap(new ifinternalfunction(3548, 3547, this, env, globals)).flatmap(new ifinternalfunction(3550, 3549, this, env, globals)).forceAllSolutions();
			// Result is defined as HandlesOperator applied to a single element. That element is
			// Eval of (Eval of (EventKeyword, ApplyAddHandlersVb7Env1), ApplyAddHandlersVb7Env2).
			env.defineVariable(SymbolCatalog.Result, env.lookupVariable(SymbolCatalog.HandlesOperator).apply(env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.EventKeyword).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolCatalog.ApplyAddHandlersVb7Env1).cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolCatalog.ApplyAddHandlersVb7Env2).cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
			// Repeats the profiling test, this time ending with FinishBlock, so the call to the
			// Profiler object brackets the definition of Result.
			env.lookupVariable(SymbolCatalog.IsProfiling).flatmap(new ifinternalfunction(3552, 3551, this, env, globals)).flatmap(new ifinternalfunction(3554, 3553, this, env, globals)).forceAllSolutions();
			// Reads Result back from env rather than keeping the stream from defineVariable.
			return env.lookupVariable(SymbolCatalog.Result);
		}

		/// <summary>
		/// Closure 2 accepts exactly two arguments and binds them to Code and HandlersInfo. Any
		/// other length yields the empty stream.
		/// </summary>
		public Flowable MakeBindingFrame(
Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2){
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Code, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.HandlersInfo, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Closure 2's result is simply its first argument. HandlersInfo is bound but not read
		/// here.
		/// </summary>
		public Flowable LookupFirstBinding(
Environment env, Globals globals) {
			return env.lookupVariable(SymbolCatalog.Code);
		}
		/// <summary>
		/// Closure 1 pattern: an IdOperator form holding only MeKeyword, followed by exactly one
		/// more argument, which label 3 binds to X.
		/// </summary>
		public Flowable EvaluateBindingPair(
Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil){
				return CheckSingleFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
			} else return KStream.theEmptyStream;
		}
		public Flowable BindSingleElement(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil){
				cframe = cframe.addBinding(new Binding(SymbolCatalog.X, exp.car));
				return cframe;
			} else return KStream.theEmptyStream;
		}
		public Flowable CheckSingleFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdOperator)) != null){
				return MatchKeywordOnly(((Compound)exp).cdr, cframe, env, globals);
			} else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches only a one-argument form whose argument is equal (equalp) to MeKeyword. It adds
		/// no binding.
		/// </summary>
		public Flowable MatchKeywordOnly(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(VisualBasicAtoms.MeKeyword)){
				return cframe;
			} else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Builds DotOperator applied to (IdOperator(MyBaseKeyword), X). For example, the arguments
		/// Id(Me) and v become a dot form over Id(MyBase) and v.
		/// </summary>
		public Flowable BuildSequenceQuery(
Environment env, Globals globals) {
			return env.lookupVariable(SymbolCatalog.DotOperator).apply(env.lookupVariable(SymbolCatalog.IdOperator).apply(((Sexp)VisualBasicAtoms.MyBaseKeyword).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolCatalog.X).cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Closure 0 pattern: a DotOperator form followed by exactly one more argument, which label
		/// 1 binds to Y.
		/// </summary>
		public Flowable EvaluateFirstElement(
Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil){
				return CheckFirstFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
			} else return KStream.theEmptyStream;
		}
		public Flowable BindPairSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil){
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Y, exp.car));
				return cframe;
			} else return KStream.theEmptyStream;
		}
		public Flowable CheckFirstFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotOperator)) != null){
				return EvaluateListBody(((Compound)exp).cdr, cframe, env, globals);
			} else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Inside the DotOperator form, the first element must be Id(Me). Label 0 then requires
		/// exactly one further element and binds it to X.
		/// </summary>
		public Flowable EvaluateListBody(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil){
				Flowable r0 = CheckKeywordFunctor(exp.car, cframe, env, globals);
				return r0.flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
			} else return KStream.theEmptyStream;
		}
		public Flowable MatchSingleKeyword(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil){
				cframe = cframe.addBinding(new Binding(SymbolCatalog.X, exp.car));
				return cframe;
			} else return KStream.theEmptyStream;
		}
		public Flowable CheckKeywordFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdOperator)) != null){
				return MatchKeywordTail(((Compound)exp).cdr, cframe, env, globals);
			} else return KStream.theEmptyStream;
		}
		public Flowable MatchKeywordTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(VisualBasicAtoms.MeKeyword)){
				return cframe;
			} else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Builds DotOperator applied to (IdOperator(X), Y). For example, the arguments Dot(Id(Me),
		/// a) and b give a dot form over Id(a) and b.
		/// </summary>
		public Flowable BuildListQuery(
Environment env, Globals globals) {
			return env.lookupVariable(SymbolCatalog.DotOperator).apply(env.lookupVariable(SymbolCatalog.IdOperator).apply(env.lookupVariable(SymbolCatalog.X).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolCatalog.Y).cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Continuation dispatcher for flatmap and interleave callbacks. arg is the frame produced
		/// by the previous step, and state holds the arguments captured when the callback was
		/// created. The labels are 0 through 12.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable result = null;
			switch(label) {
				case 0:
					result = MatchSingleKeyword((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 1:
					result = BindPairSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 2:
					// Labels 2, 4 and 12 adjoin each solution frame onto this closure's
					// environment. The result is stored in the static addjoinresult before the
					// builder reads it.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = BuildListQuery(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 3:
					result = BindSingleElement((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 4:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = BuildSequenceQuery(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 5:
					result = EvaluateBindingTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 6:
					// Labels 6, 8 and 10 resume a split search one element past the last tried
					// candidate. They start from the frame saved before the segment binding.
					result = InterleaveBindingRest(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 7:
					result = EvaluateBindingForm((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 8:
					result = InterleaveFunctorBody(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 9:
					result = BindSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 10:
					result = InterleaveSegmentBody(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 11:
					result = EvaluateSingleExpression((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 12:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = BuildCombinedQuery(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
			}
			return result;
		}

		/// <summary>
		/// Runs the selected closure. With exp equal to CallXOperator, every matching frame is
		/// mapped through the builder lazily. With any other exp, only the head frame is used and
		/// the result is built at once.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable result = null;
			Flowable frames = null;
			// The closure-2 case has no CallXOperator branch, so it uses the head frame whatever
			// exp is.
			switch(closureid) {
				case 3:
					frames = EvaluateSequence(args, env, globals);
					if (frames != KStream.theEmptyStream){
						if (exp != SymbolCatalog.CallXOperator){
							result = BuildCombinedQuery(env.adjoin((Frame)frames.getHead()), globals);
						} else result = frames.flatmap(new GenericInternalFunction(this, 12, new object[]{globals}));
					}
					break;
				case 2:
					frames = MakeBindingFrame(args, env, globals);
					if (frames != KStream.theEmptyStream){
						result = LookupFirstBinding(env.adjoin((Frame)frames.getHead()), globals);
					}
					break;
				case 1:
					frames = EvaluateBindingPair(args, env, globals);
					if (frames != KStream.theEmptyStream){
						if (exp != SymbolCatalog.CallXOperator){
							result = BuildSequenceQuery(env.adjoin((Frame)frames.getHead()), globals);
						} else result = frames.flatmap(new GenericInternalFunction(this, 4, new object[]{globals}));
					}
					break;
				case 0:
					frames = EvaluateFirstElement(args, env, globals);
					if (frames != KStream.theEmptyStream){
						if (exp != SymbolCatalog.CallXOperator){
							result = BuildListQuery(env.adjoin((Frame)frames.getHead()), globals);
						} else result = frames.flatmap(new GenericInternalFunction(this, 2, new object[]{globals}));
					}
					break;
			}
			// With no match, CallXOperator yields the empty stream and a symbol exp is returned
			// unchanged. Any other exp throws, and a null exp is reported as out of the language.
			if (frames == KStream.theEmptyStream){
				if (exp == SymbolCatalog.CallXOperator){
					result = KStream.theEmptyStream;
				} else if (exp is SymbolAtom){
					result = exp;
				} else throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
			}
			return result;
		}
	}
}
