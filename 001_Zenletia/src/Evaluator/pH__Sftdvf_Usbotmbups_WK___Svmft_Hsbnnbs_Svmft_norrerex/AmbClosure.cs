/*
 * Implements four list-rewriting rules as one closure. The id given to the constructor picks which
 * pattern apply matches against its argument list, and a match is turned into a rebuilt list
 * passed to the value bound to a fixed symbol in the environment. Matching produces lazy streams
 * of frames. Each matcher step returns a frame, the empty stream, or a stream extended by flatmap
 * or interleave with a GenericInternalFunction or GenericPromise carrying a label and a state
 * array. Those continuations return through call, so each label and the layout of its state array
 * must stay paired with the matching case there. Segment variables are matched by trying split
 * points in order, with later split points deferred behind a promise.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Hsbnnbs_Svmft_norrerex
{
	/// <summary>
	/// Closure whose base env is where matches are adjoined into environments;
	/// ExpandAlternativesFrom also reads that inherited env field directly.
	/// </summary>
	public class AmbClosure : ClosureAtom
	{
		/// <summary>
		/// Entry for rule 3: starts from an empty frame and lets RunSequenceFrom choose where the
		/// leading Slot0 segment ends, starting with an empty segment.
		/// </summary>
		public Flowable RunSequence(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return RunSequenceFrom(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tries each split of the list: Slot0 is bound to the elements from iseg up to exp, and
		/// ExpandClauses must match at exp. At the first split with results, they are interleaved
		/// with a label 13 promise that resumes from exp.cdr. Example: for (a b S c) with S the
		/// only SeqKeyword form, Slot0 is tried as () and then (a), both failing, and then (a b),
		/// where the match succeeds.
		/// </summary>
		public Flowable RunSequenceFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Frame saved before Slot0 is added; the resumed search rebinds Slot0 to a fresh
			// segment from this frame.
			Frame env2 = cframe;
			Flowable either = null;
			SegmentAtom oneSeg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot0, oneSeg));
			// The segment object is already in the frame, so moving its end with setEnd widens the
			// Slot0 binding without rebuilding the frame.
			for (; exp != Compound.nil; exp = exp.cdr, oneSeg.setEnd(exp))
				if ((either = ExpandClauses(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// Later split points stay behind the promise and are computed only when the
					// interleaved stream needs them.
					Flowable llttemp_39 = either;
					AmbClosure llinstance_39 = this;
					int llclosureid_39 = 13;
					// State order {exp, iseg, env2, env, globals} is the order case 13 in call
					// reads back.
					object[] lllocalState_39 = new object[]{exp, iseg, env2, env, globals};
					return llttemp_39.interleave(new GenericPromise(llinstance_39, llclosureid_39, lllocalState_39));
				}
			// Here exp is nil, so ExpandClauses gives the empty stream, meaning no split point
			// matched.
			return ExpandClauses(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches the element at exp against a SeqKeyword form; each resulting frame goes through
		/// label 12, which binds EmComments to the elements after it. An empty list yields the
		/// empty stream.
		/// </summary>
		public Flowable ExpandClauses(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable llttemp_40 = ExpandFirstOperand(exp.car, cframe, env, globals);
				AmbClosure llinstance_40 = this;
				int llclosureid_40 = 12;
				object[] lllocalState_40 = new object[]{exp.cdr, env, globals};
				return llttemp_40.flatmap(new GenericInternalFunction(llinstance_40, llclosureid_40, lllocalState_40));
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable ProcessRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds EmComments to the whole remaining list from exp to nil; this step cannot fail and
		/// returns the extended frame as the result.
		/// </summary>
		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.EmComments, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Succeeds only when exp is a form headed by SeqKeyword; its arguments are then searched
		/// for a NullStatement form with no arguments.
		/// </summary>
		public Flowable ExpandFirstOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SeqKeyword)) != null)
				return ExpandOperands(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable ExpandOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ExpandOperandsFrom(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same split search as RunSequenceFrom, over the SeqKeyword form's arguments: Slot1 takes
		/// the prefix, ExpandClauseList must match at exp, and a label 11 promise resumes at the
		/// next position from the frame saved before Slot1.
		/// </summary>
		public Flowable ExpandOperandsFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame env2 = cframe;
			Flowable either = null;
			SegmentAtom oneSeg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot1, oneSeg));
			for (; exp != Compound.nil; exp = exp.cdr, oneSeg.setEnd(exp))
				if ((either = ExpandClauseList(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable llttemp_42 = either;
					AmbClosure llinstance_42 = this;
					int llclosureid_42 = 11;
					object[] lllocalState_42 = new object[]{exp, iseg, env2, env, globals};
					return llttemp_42.interleave(new GenericPromise(llinstance_42, llclosureid_42, lllocalState_42));
				}
			return ExpandClauseList(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Requires the element at exp to be a NullStatement form; label 10 then binds Slot2 to
		/// whatever follows it.
		/// </summary>
		public Flowable ExpandClauseList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable llttemp_43 = CheckCarFunctor(exp.car, cframe, env, globals);
				AmbClosure llinstance_43 = this;
				int llclosureid_43 = 10;
				object[] lllocalState_43 = new object[]{exp.cdr, env, globals};
				return llttemp_43.flatmap(new GenericInternalFunction(llinstance_43, llclosureid_43, lllocalState_43));
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable ProcessTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindTailSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot2, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable CheckCarFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.NullStatement)) != null)
				return RequireNil(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires an empty argument list, so (NullStatement) matches but (NullStatement x) does
		/// not.
		/// </summary>
		public Flowable RequireNil(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Rebuilds the rule 3 list as Slot0 ++ [SeqKeyword applied to Slot1 ++ Slot2] ++
		/// EmComments and passes it to InterfaceKeyword's value; the matched NullStatement form is
		/// left out. Example: Slot0 (a), Slot1 (b), Slot2 (c), EmComments (d) give (a s d), where s
		/// is the SeqKeyword result for (b c). Every variable is looked up in env, which must
		/// already contain the matched frame.
		/// </summary>
		public Flowable CombineResults(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.InterfaceKeyword).apply(env.lookupVariable(SymbolCatalog.Slot0).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.SeqKeyword).apply(env.lookupVariable(SymbolCatalog.Slot1).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.Slot2).cross(Compound.appendFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.EmComments).cross(Compound.appendFunc, Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Entry for rule 2: KeepFrame takes the first element unconditionally. Label 8 then
		/// continues with the rest while the segment start iseg stays at the whole list, so Slot1
		/// always includes that first element. A list whose only TransientKeyword form is at its
		/// head therefore does not match.
		/// </summary>
		public Flowable ExpandAlternatives(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				Flowable llttemp_44 = KeepFrame(exp.car, cframe, env, globals);
				AmbClosure llinstance_44 = this;
				int llclosureid_44 = 8;
				object[] lllocalState_44 = new object[]{exp.cdr, exp, globals};
				return llttemp_44.flatmap(new GenericInternalFunction(llinstance_44, llclosureid_44, lllocalState_44));
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Searches for a TransientKeyword form after the Slot1 prefix. At each position it first
		/// tries a match at exp and, on success, interleaves the results with a label 6 promise
		/// that resumes one element later from the frame without Slot1. Otherwise it consumes
		/// exp.car and widens Slot1 with setEnd. There is no environment parameter, so the
		/// inherited env field is used.
		/// </summary>
		public Flowable ExpandAlternativesFrom(Compound exp, Compound iseg, Frame cframe, Globals globals)
		{
			Flowable either = null;
			Frame env2 = cframe;
			Flowable either2 = cframe;
			SegmentAtom oneSeg = new SegmentAtom(iseg, exp);
			env2 = env2.addBinding(new Binding(SymbolCatalog.Slot1, oneSeg));
			while (exp != Compound.nil)
			{
				if ((either = ExpandNextAlternative(exp, env2, env, globals)) != KStream.theEmptyStream)
				{
					Flowable llttemp_46 = either;
					AmbClosure llinstance_46 = this;
					int llclosureid_46 = 6;
					object[] lllocalState_46 = new object[]{exp, iseg, cframe, env, globals};
					return llttemp_46.interleave(new GenericPromise(llinstance_46, llclosureid_46, lllocalState_46));
				}
				// KeepFrameFor returns env2 as is; a single frame lets the loop continue in place,
				// while any other stream is continued frame by frame through label 7 from the next
				// element.
				if ((either2 = KeepFrameFor(exp.car, env2, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (either2.isSingletonStream())
						env2 = ((Frame)either2.getHead());
					else
					{
						Flowable llttemp_45 = either2;
						AmbClosure llinstance_45 = this;
						int llclosureid_45 = 7;
						object[] lllocalState_45 = new object[]{exp, iseg, globals};
						return llttemp_45.flatmap(new GenericInternalFunction(llinstance_45, llclosureid_45, lllocalState_45));
					}
				}
				else
					return KStream.theEmptyStream;
				oneSeg.setEnd(exp);
			}
			// Reached with exp nil, where ExpandNextAlternative gives the empty stream.
			return ExpandNextAlternative(exp, env2, env, globals);
		}
		
		/// <summary>
		/// Accepts any element and binds nothing; it is the step that takes one element into the
		/// Slot1 segment.
		/// </summary>
		public Flowable KeepFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable KeepFrameFor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Matches a TransientKeyword form at exp; label 4 then binds Slot2 to the elements after
		/// it.
		/// </summary>
		public Flowable ExpandNextAlternative(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable llttemp_48 = CheckAlternativeFunctor(exp.car, cframe, env, globals);
				AmbClosure llinstance_48 = this;
				int llclosureid_48 = 4;
				object[] lllocalState_48 = new object[]{exp.cdr, env, globals};
				return llttemp_48.flatmap(new GenericInternalFunction(llinstance_48, llclosureid_48, lllocalState_48));
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable ProcessAlternativeTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindAlternativeSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindAlternativeSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot2, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable CheckAlternativeFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.TransientKeyword)) != null)
				return RequireEndOfAlternative(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Rejects TransientKeyword forms that have arguments.
		/// </summary>
		public Flowable RequireEndOfAlternative(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Rule 2 result: TransientKeyword's value is applied to an empty list, and that result is
		/// consed before Slot1 ++ Slot2 and given to FieldsDecl's value. Example: args (a b (T) c)
		/// give Slot1 (a b) and Slot2 (c), so FieldsDecl receives (t a b c), with t the
		/// TransientKeyword result for ().
		/// </summary>
		public Flowable CombineAlternatives(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.FieldsDecl).apply(env.lookupVariable(SymbolCatalog.TransientKeyword).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Slot1).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.Slot2).cross(Compound.appendFunc, Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Entry for rule 1: only the first element is examined; it must be a CastExpr form, and
		/// label 2 binds Arr to all elements after it.
		/// </summary>
		public Flowable ExpandConjunctions(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				Flowable llttemp_49 = CheckConjunctionFunctor(exp.car, cframe, env, globals);
				AmbClosure llinstance_49 = this;
				int llclosureid_49 = 2;
				object[] lllocalState_49 = new object[]{exp.cdr, env, globals};
				return llttemp_49.flatmap(new GenericInternalFunction(llinstance_49, llclosureid_49, lllocalState_49));
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable ProcessConjunctionTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindConjunctionSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindConjunctionSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.Arr, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable CheckConjunctionFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CastExpr)) != null)
				return MatchTwoArguments(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly two arguments. The first is bound to TypeKeyword, and the second must
		/// be the last and pass CheckSingleArgFunctor. Empty, one-argument and three-or-more forms
		/// fail.
		/// </summary>
		public Flowable MatchTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeKeyword, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return CheckSingleArgFunctor(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable CheckSingleArgFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdKeyword)) != null)
				return MatchFixedSymbol(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Succeeds only for exactly one argument that is equalp to ReservedAtoms.ThisAtom.
		/// </summary>
		public Flowable MatchFixedSymbol(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(ReservedAtoms.ThisAtom))
				return cframe;
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Rule 1 result: IdKeyword's value is applied to (ThisAtom), consed before Arr, and passed
		/// to ValInArray's value. TypeKeyword is not read, so the CastExpr wrapper is dropped.
		/// Example: ((CastExpr T (IdKeyword ThisAtom)) x y) becomes ValInArray over (i x y), with i
		/// the IdKeyword result.
		/// </summary>
		public Flowable CombineFixedSymbol(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.ValInArray).apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply(ReservedAtoms.ThisAtom.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Arr).cross(Compound.appendFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Entry for rule 0: as in rule 1, the first element must be a CastExpr form, but any two
		/// arguments are accepted and bound to TypeKeyword and Exp.
		/// </summary>
		public Flowable ExpandSequenceOperands(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				Flowable llttemp_50 = CheckPairFunctor(exp.car, cframe, env, globals);
				AmbClosure llinstance_50 = this;
				int llclosureid_50 = 0;
				object[] lllocalState_50 = new object[]{exp.cdr, env, globals};
				return llttemp_50.flatmap(new GenericInternalFunction(llinstance_50, llclosureid_50, lllocalState_50));
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable DispatchPairs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindPairSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindPairSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.Arr, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable CheckPairFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CastExpr)) != null)
				return ParsePairArguments(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable ParsePairArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requiring Length() of exactly 2 guarantees both car reads below land on existing
			// cells.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeKeyword, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Exp, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Rule 0 result: Exp consed before Arr and passed to ValInArray's value; TypeKeyword is
		/// not read. Example: ((CastExpr T e) x) becomes ValInArray over (e x).
		/// </summary>
		public Flowable CombinePair(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.ValInArray).apply(env.lookupVariable(SymbolCatalog.Exp).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Arr).cross(Compound.appendFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Selects which rule apply runs (3, 2, 1 or 0); this is separate from the continuation
		/// labels handled by call.
		/// </summary>
		private int closureid = 0;
		
		public AmbClosure(int cid, Environment env, Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			this.closureid = cid;
		}
		
		/// <summary>
		/// Continuation dispatcher: continuations built in this class call back with their label,
		/// the state array captured when they were created and, for flatmap steps, the current
		/// frame as arg. Each case casts state entries by position, so a case and the array built
		/// for its label must agree in order and type. An unknown label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				
				case 0:  result = DispatchPairs((Compound) state[0],(Frame)(object) arg,(Environment) state[1],(Globals) state[2]); break;

				// Labels 1, 3, 9 and 14 finish a match: the frame's head is adjoined to env,
				// stored in the shared static InternalFunction.addjoinresult, and the matching
				// Combine method builds the result from it.
				case 1:  InternalFunction.addjoinresult = env.adjoin((Frame)(object) arg.getHead()); result = CombinePair(InternalFunction.addjoinresult,(Globals) state[0]); break;

				case 2:  result = ProcessConjunctionTail((Compound) state[0],(Frame)(object) arg,(Environment) state[1],(Globals) state[2]); break;

				case 3:  InternalFunction.addjoinresult = env.adjoin((Frame)(object) arg.getHead()); result = CombineFixedSymbol(InternalFunction.addjoinresult,(Globals) state[0]); break;

				case 4:  result = ProcessAlternativeTail((Compound) state[0],(Frame)(object) arg,(Environment) state[1],(Globals) state[2]); break;

				case 5:  result = ExpandAlternativesFrom((Compound) state[0],(Compound) state[1],(Frame)(object) arg,(Globals) state[2]); break;

				// Label 6 is the ExpandAlternativesFrom promise: it consumes the element at
				// state[0] from the frame saved without Slot1. Label 5 then restarts the search
				// one element later with the same segment start.
				case 6:  Flowable either = KeepFrameFor(((Compound) state[0]).car,(Frame) state[2],(Environment) state[3],(Globals) state[4]);
				AmbClosure llinstance_6 = this;
				int llclosureid_6 = 5;
				object[] lllocalState_6 = new object[]{((Compound) state[0]).cdr,(Compound) state[1],(Globals) state[4]};
				result = either.flatmap(new GenericInternalFunction(llinstance_6, llclosureid_6, lllocalState_6)); break;

				case 7:  result = ExpandAlternativesFrom((Compound) state[0],(Compound) state[1],(Frame)(object) arg,(Globals) state[2]); break;

				case 8:  result = ExpandAlternativesFrom((Compound) state[0],(Compound) state[1],(Frame)(object) arg,(Globals) state[2]); break;

				case 9:  InternalFunction.addjoinresult = env.adjoin((Frame)(object) arg.getHead()); result = CombineAlternatives(InternalFunction.addjoinresult,(Globals) state[0]); break;

				case 10:  result = ProcessTail((Compound) state[0],(Frame)(object) arg,(Environment) state[1],(Globals) state[2]); break;

				// Labels 11 and 13 resume a split search at the next position, reusing the segment
				// start and the frame saved before that slot was bound.
				case 11:  result = ExpandOperandsFrom(((Compound) state[0]).cdr,(Compound) state[1],(Frame)(object) state[2],(Environment) state[3],(Globals) state[4]); break;

				case 12:  result = ProcessRest((Compound) state[0],(Frame)(object) arg,(Environment) state[1],(Globals) state[2]); break;

				case 13:  result = RunSequenceFrom(((Compound) state[0]).cdr,(Compound) state[1],(Frame)(object) state[2],(Environment) state[3],(Globals) state[4]); break;

				case 14:  InternalFunction.addjoinresult = env.adjoin((Frame)(object) arg.getHead()); result = CombineResults(InternalFunction.addjoinresult,(Globals) state[0]); break;

			}
			return result;
		}
		
		/// <summary>
		/// Matches args with the rule chosen by closureid. When exp is SymbolCatalog.CallXOperator,
		/// each matching frame becomes a result through flatmap; otherwise only the first frame's
		/// head is used. With no match, CallXOperator gives the empty stream and a SymbolAtom exp
		/// is returned unchanged. Any other exp raises UnknownErrorException with exp's text, or a
		/// fixed message when exp is null.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable value = null;
			switch (closureid)
			{
				
				case 3: 
					value = RunSequence(args, env, globals); 
					// Compared by reference with the shared empty-stream instance, the same test
					// the matcher methods use to report failure.
					if (!(ReferenceEquals(value, KStream.theEmptyStream)))
						if (!(ReferenceEquals(exp, SymbolCatalog.CallXOperator))) result = CombineResults(env.adjoin((Frame)(object) value.getHead()), globals);
						else 
						{
							Flowable llttemp_51 = value;
							AmbClosure llinstance_51 = this;
							int llclosureid_51 = 14;
							object[] lllocalState_51 = new object[]{globals};
							result = llttemp_51.flatmap(new GenericInternalFunction(llinstance_51, llclosureid_51, lllocalState_51));
						}
					break;
					
				case 2: 
					value = ExpandAlternatives(args, env, globals); 
					if (!(ReferenceEquals(value, KStream.theEmptyStream)))
						if (!(ReferenceEquals(exp, SymbolCatalog.CallXOperator))) result = CombineAlternatives(env.adjoin((Frame)(object) value.getHead()), globals);
						else 
						{
							Flowable llttemp_52 = value;
							AmbClosure llinstance_52 = this;
							int llclosureid_52 = 9;
							object[] lllocalState_52 = new object[]{globals};
							result = llttemp_52.flatmap(new GenericInternalFunction(llinstance_52, llclosureid_52, lllocalState_52));
						}
					break;
					
				case 1: 
					value = ExpandConjunctions(args, env, globals); 
					if (!(ReferenceEquals(value, KStream.theEmptyStream)))
						if (!(ReferenceEquals(exp, SymbolCatalog.CallXOperator))) result = CombineFixedSymbol(env.adjoin((Frame)(object) value.getHead()), globals);
						else 
						{
							Flowable llttemp_53 = value;
							AmbClosure llinstance_53 = this;
							int llclosureid_53 = 3;
							object[] lllocalState_53 = new object[]{globals};
							result = llttemp_53.flatmap(new GenericInternalFunction(llinstance_53, llclosureid_53, lllocalState_53));
						}
					break;
					
				case 0: 
					value = ExpandSequenceOperands(args, env, globals); 
					if (!(ReferenceEquals(value, KStream.theEmptyStream)))
						if (!(ReferenceEquals(exp, SymbolCatalog.CallXOperator))) result = CombinePair(env.adjoin((Frame)(object) value.getHead()), globals);
						else 
						{
							Flowable llttemp_54 = value;
							AmbClosure llinstance_54 = this;
							int llclosureid_54 = 1;
							object[] lllocalState_54 = new object[]{globals};
							result = llttemp_54.flatmap(new GenericInternalFunction(llinstance_54, llclosureid_54, lllocalState_54));
						}
					break;
					
			}
			if (ReferenceEquals(value, KStream.theEmptyStream))
				if (ReferenceEquals(exp, SymbolCatalog.CallXOperator))
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else 
					throw new UnknownErrorException((exp == null?"Out of the language":exp.ToString()));
			return result;
		}
	}
}
