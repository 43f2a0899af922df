/*
 * Rewrites a list argument by finding an element that WfeHelper.wfeFunctorCheckExpression accepts
 * as a TempBlock form, then rebuilding the list around that element through a keyword function
 * looked up in the environment. The closureid given to the constructor picks one of four patterns
 * in apply. Pattern 3 is a whole-list search rebuilt with ClassKeyword, 2 is a whole-list search
 * rebuilt with ForKeyword, 1 matches only the first element and rebuilds with DoKeyword, and 0
 * searches after a leading Exp element and rebuilds with IfKeyword. Matching yields a lazy stream
 * of Frames: split points are tried in order, and once one matches, the later ones are deferred
 * through a GenericPromise that is interleaved with the current results. The numeric labels given
 * to GenericPromise and GenericInternalFunction come back through call, which routes each one to
 * the method that continues its pattern.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Hsbnnbs_Svmft_norrerex
{
	public class StreamClosure : ClosureAtom
	{
		
		/// <summary>
		/// Starts the ClassKeyword pattern with an empty frame and with the segment start equal to
		/// the whole list, so the first split point tried leaves Slot1 empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentsFromStart(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return EvaluateSegmentSequence(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tries each element from exp onward as the TempBlock form, with Slot1 bound to the
		/// segment from iseg up to the current candidate. Example: for (a b (TempBlock x) c), a and
		/// b fail, setEnd moves the end twice, and the third element matches with Slot1 covering a
		/// b.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// iframe keeps the frame without this Slot1 binding, so the deferred retry adds a
			// fresh segment instead of binding Slot1 a second time.
			Frame iframe = cframe;
			Flowable w = null;
			SegmentAtom segpair = new SegmentAtom(iseg, exp);
			// The same segpair stays bound while the loop advances; setEnd widens it in place, and
			// that happens only before any frame built from it has been returned.
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot1, segpair));
			while (exp != Compound.nil)
			{
				// A non-empty result ends the loop; label 9 in call resumes the search one element
				// further on only when the interleaved stream is asked for more.
				if ((w = EvaluateExpressionList(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					return w.interleave(new GenericPromise(this, 9, new Object[]{exp, iseg, iframe, env, globals}));
				exp = (Compound) exp.cdr;
				segpair.setEnd(exp);
			}
			// exp is nil here, so EvaluateExpressionList returns the empty stream; this is the
			// no-match result.
			return EvaluateExpressionList(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tests one candidate: its car must be a TempBlock form whose arguments go into Slot2,
		/// then flatmap passes each resulting frame to label 8, which binds the elements after the
		/// candidate to Slot3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateExpressionList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable hv = EvaluateFunctorArgs((Sexp) exp.car, cframe, env, globals);
				GenericInternalFunction fff = new GenericInternalFunction(this, 8, new Object[]{exp.cdr, env, globals});
				return hv.flatmap(fff);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Continuation for label 8; exp is the tail after the matched element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateInFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Slot3 to the segment from exp to the end of the list and returns the extended
		/// Frame as the result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot3, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArgList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddArgListBinding(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Slot2 to the whole argument list of the matched TempBlock form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddArgListBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot2, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression gives null when exp is not a TempBlock form; otherwise the cdr
		/// of the returned form, its arguments, is used. A non-matching element gives the empty
		/// stream, which makes the caller move on to the next element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.TempBlock)) != null)
				return EvaluateArgList(((Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Splices prefix, block arguments and suffix with appendFunc, ending in nil, and passes
		/// the list to ClassKeyword; env must already hold Slot1, Slot2 and Slot3 from a match
		/// frame. Example: Slot1 (a b), Slot2 (x), Slot3 (c) gives (a b x c).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CrossOuterProduct(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.ClassKeyword).apply
					(
						env.lookupVariable(SymbolCatalog.Slot1).cross(Compound.appendFunc,
							env.lookupVariable(SymbolCatalog.Slot2).cross(Compound.appendFunc,
								env.lookupVariable(SymbolCatalog.Slot3).cross(
									Compound.appendFunc, (Flowable) Compound.nil)))
								, null, globals
					);
		}
		
		/// <summary>
		/// Starts the ForKeyword pattern; it runs the same search as EvaluateSegmentsFromStart, but
		/// the suffix is bound to EmbComments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBranchSegments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return EvaluateBranchSequence(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same split-point search as EvaluateSegmentSequence, with label 6 as the deferred retry
		/// and EvaluateBranchList testing each candidate.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBranchSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame iframe = cframe;
			Flowable w = null;
			SegmentAtom segpair = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot1, segpair));
			while (exp != Compound.nil)
			{
				if ((w = EvaluateBranchList(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					return w.interleave(new GenericPromise(this, 6, new Object[]{exp, iseg, iframe, env, globals}));
				exp = (Compound) exp.cdr;
				segpair.setEnd(exp);
			}
			return EvaluateBranchList(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tests one candidate; label 5 then binds the elements after it to EmbComments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBranchList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable hv = EvaluateBranchFunctor((Sexp) exp.car, cframe, env, globals);
				GenericInternalFunction fff = new GenericInternalFunction(this, 5, new Object[]{exp.cdr, env, globals});
				return hv.flatmap(fff);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBranchInFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			return AddBranchBinding(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds EmbComments rather than Slot3, because CrossBranchProduct reads the suffix under
		/// that name.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddBranchBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.EmbComments, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBranchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.TempBlock)) != null)
				return EvaluateBranchArgs(((Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBranchArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			return AddBranchArgsBinding(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The arguments of the matched form go to Slot2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddBranchArgsBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot2, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Builds prefix, then one element made by applying SeqKeyword to the block arguments, then
		/// the suffix, and passes that list to ForKeyword, so the block is wrapped rather than
		/// spliced. Example: Slot1 (a), Slot2 (x y), EmbComments (c) gives a, the SeqKeyword value
		/// for (x y), then c.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CrossBranchProduct(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.ForKeyword).apply
					(
						env.lookupVariable(SymbolCatalog.Slot1).cross(Compound.appendFunc,
							env.lookupVariable(SymbolCatalog.SeqKeyword).apply(
								env.lookupVariable(SymbolCatalog.Slot2).cross(
									Compound.appendFunc, (Flowable) Compound.nil)
								, null, globals
							).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.EmbComments).cross(
								Compound.appendFunc,
								(Flowable) Compound.nil))), (Flowable) null, globals);
		}
		
		/// <summary>
		/// Starts the DoKeyword pattern, which tests only the first element: there is no
		/// split-point loop, so a list whose first element is not a TempBlock form gives the empty
		/// stream. Label 3 binds the remaining elements.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCombinationStart(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				Flowable hv = EvaluateCombinationFunctor((Sexp) exp.car, cframe, env, globals);
				GenericInternalFunction fff = new GenericInternalFunction(this, 3, new Object[]{exp.cdr, env, globals});
				return hv.flatmap(fff);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCombinationInFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			return AddCombinationBinding(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Slot2 to the elements after the first.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddCombinationBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot2, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCombinationFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.TempBlock)) != null)
				return EvaluateCombinationArgs(((Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCombinationArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			return AddCombinationArgsBinding(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// In this pattern the block arguments go to Slot1, not Slot2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddCombinationArgsBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot1, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Conses the SeqKeyword value of Slot1 onto Slot2 and passes the result to DoKeyword.
		/// Example: for ((TempBlock x) c d) this gives the SeqKeyword value for (x), followed by c
		/// d.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CrossCombinationProduct(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.DoKeyword).apply
					(
						env.lookupVariable(SymbolCatalog.SeqKeyword).apply
						(
							env.lookupVariable(SymbolCatalog.Slot1).cross
							(
								Compound.appendFunc,
								(Flowable) Compound.nil
							),
							null,
							globals
						).cross
						(
							Compound.consFunc,
							env.lookupVariable(SymbolCatalog.Slot2).cross
							(
								Compound.appendFunc,
								(Flowable) Compound.nil
							)
						), (Flowable) null, globals);
		}
		
		/// <summary>
		/// Starts the IfKeyword pattern: the first element is bound to Exp and the search runs over
		/// the rest only, so Slot1 never includes the first element. An empty list gives the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTailStart(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Exp, (Sexp) exp.car));
				exp = (Compound) exp.cdr;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
			return EvaluateTailSequence(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same split-point search, with label 1 as the deferred retry; the prefix starts at the
		/// element after Exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTailSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame iframe = cframe;
			Flowable w = null;
			SegmentAtom segpair = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot1, segpair));
			while (exp != Compound.nil)
			{
				if ((w = EvaluateTailList(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					return w.interleave(new GenericPromise(this, 1, new Object[]{exp, iseg, iframe, env, globals}));
				exp = (Compound) exp.cdr;
				segpair.setEnd(exp);
			}
			return EvaluateTailList(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tests one candidate; label 0 then binds the elements after it to Slot3 through
		/// EvaluateHeadSegments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTailList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable hv = EvaluateTailFunctor((Sexp) exp.car, cframe, env, globals);
				GenericInternalFunction fff = new GenericInternalFunction(this, 0, new Object[]{exp.cdr, env, globals});
				return hv.flatmap(fff);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadSegments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			return AddHeadBinding(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Slot3 to the elements remaining after the matched form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddHeadBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot3, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTailFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.TempBlock)) != null)
				return EvaluateTailArgs(((Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTailArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			return AddTailArgsBinding(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The arguments of the matched form go to Slot2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddTailArgsBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot2, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Builds Exp consed onto the prefix, followed by the SeqKeyword value of Slot2 consed onto
		/// Slot3, and passes it to IfKeyword. Example: for (p a (TempBlock x) c) this gives p a,
		/// the SeqKeyword value for (x), then c.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CrossTailProduct(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.IfKeyword).apply(env.lookupVariable(SymbolCatalog.Exp).cross(Compound.consFunc,
				env.lookupVariable(SymbolCatalog.Slot1).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.SeqKeyword).apply
					(
						env.lookupVariable(SymbolCatalog.Slot2).cross(
							Compound.appendFunc,
							(Flowable) Compound.nil
						),
						null,
						globals
					).cross(
						Compound.consFunc,
						env.lookupVariable(SymbolCatalog.Slot3).cross(
							Compound.appendFunc, (Flowable) Compound.nil)
					)
				)), null, globals);
		}
		
		/// <summary>
		/// Receives callbacks by label; state is the object array given when the callback was made,
		/// and arg is the element being mapped. Labels 0, 3, 5 and 8 bind the suffix, labels 1, 6
		/// and 9 resume a search, and labels 2, 4, 7 and 10 rewrite one match. Any other label
		/// returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			switch (label)
			{
				case 0:
					return EvaluateHeadSegments((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				
				case 1:
					// Resumes at the element after the one that matched, using the saved iframe,
					// so Slot1 is bound afresh to the longer prefix.
					return EvaluateTailSequence(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3],
					              (Globals) state[4]);
				
				case 2:
					// Extends the closure's own env, not one taken from state, with the frame at
					// arg's head; the result is stored in the static
					// InternalFunction.addjoinresult and then handed to the rebuild.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					return CrossTailProduct(InternalFunction.addjoinresult, (Globals) state[0]);
				
				case 3:
					return EvaluateCombinationInFrame((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				
				case 4:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					return CrossCombinationProduct(InternalFunction.addjoinresult, (Globals) state[0]);
				
				case 5:
					return EvaluateBranchInFrame((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				
				case 6:
					return EvaluateBranchSequence(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3],
					               (Globals) state[4]);
				
				case 7:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					return CrossBranchProduct(InternalFunction.addjoinresult, (Globals) state[0]);
				
				case 8:
					return EvaluateInFrame((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				
				case 9:
					return EvaluateSegmentSequence(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3],
					              (Globals) state[4]);
				
				case 10:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					return CrossOuterProduct(InternalFunction.addjoinresult, (Globals) state[0]);
			}
			return null;
		}
		
		/// <summary>
		/// Selects the pattern in apply: 3 for ClassKeyword, 2 for ForKeyword, 1 for DoKeyword, 0
		/// for IfKeyword.
		/// </summary>
		private int closureid = 0;
		
		/// <summary>
		/// env goes to ClosureAtom; it is the environment that match frames are adjoined to before
		/// a rebuild.
		/// </summary>
		public StreamClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Matches args with the selected pattern, and exp acts as a mode flag. With CallXOperator
		/// every match is rewritten lazily through flatmap; otherwise only the first frame is
		/// adjoined to env and rewritten at once.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable r2 = null;
			
			switch (closureid)
			{
				
				case 3:
					// Rewriting is attempted only when at least one split point matched.
					r2 = EvaluateSegmentsFromStart(args, env, globals);
					if (r2 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						if (exp != SymbolCatalog.CallXOperator)
							result = CrossOuterProduct(env.adjoin((Frame) r2.getHead()), globals);
						else
							result = r2.flatmap(new GenericInternalFunction(this, 10, new Object[]{globals}));
					break;
				
				
				case 2:
					r2 = EvaluateBranchSegments(args, env, globals);
					if (r2 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						if (exp != SymbolCatalog.CallXOperator)
							result = CrossBranchProduct(env.adjoin((Frame) r2.getHead()), globals);
						else
							result = r2.flatmap(new GenericInternalFunction(this, 7, new Object[]{globals}));
					break;
				
				case 1:
					r2 = EvaluateCombinationStart(args, env, globals);
					if (r2 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						if (exp != SymbolCatalog.CallXOperator)
							result = CrossCombinationProduct(env.adjoin((Frame) r2.getHead()), globals);
						else
							result = r2.flatmap(new GenericInternalFunction(this, 4, new Object[]{globals}));
					break;
				
				case 0:
					r2 = EvaluateTailStart(args, env, globals);
					if (r2 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						if (exp != SymbolCatalog.CallXOperator)
							result = CrossTailProduct(env.adjoin((Frame) r2.getHead()), globals);
						else
							result = r2.flatmap(new GenericInternalFunction(this, 2, new Object[]{globals}));
					break;
			}
			// When nothing matched, CallXOperator gives the empty stream, a symbol is returned
			// unchanged, and anything else raises UnknownErrorException, with a fixed message when
			// exp is null. For a closureid outside 0 to 3 no case runs, so r2 and result both stay
			// null.
			if (r2 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				if (exp == SymbolCatalog.CallXOperator)
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(
						(exp == null) ? "Out of the language" : exp.ToString());
			return result;
		}
	}
}
