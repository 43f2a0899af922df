/*
 * Searches an argument list for a split into a prefix, one operator expression headed by
 * LogicalOrSymbol (bare or as a typed expression), and a suffix, then rebuilds the list with that
 * operator applied and passes it to one of four outer functions. Four parallel method families
 * (All, SequenceLeft, Chain, Combined) run the same search and differ only in the outer symbol
 * their Compose method looks up and in the call labels they use; apply picks a family by
 * closureid. The search binds Slot1 to the prefix, FunctionTwo and Slot3 to the operator and its
 * operands, and Slot2 to the suffix, yielding a lazy stream of frames. Continuations are
 * GenericInternalFunction and GenericPromise objects that call back into call with a label and a
 * state array, so each creation site's label and state layout must agree with call's switch.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_qsfdfefodf_svmft_norrerex
{
	using OperatorSymbols = Zenletia.Evaluator.OperatorRules.OperatorSymbols;
	/// <summary>
	/// The environment given to base is the one apply and call later adjoin with match frames
	/// before composing.
	/// </summary>
	public class QueryClosure4:ClosureAtom
	{
		
		/// <summary>
		/// Entry for closureid 3: starts with an empty frame, with the segment start and the
		/// current position both at the head of exp, so Slot1 begins empty.
		/// </summary>
		public Flowable EvaluateAll(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return EvaluateAllFrom(exp,exp,cframe,env,globals);
		}
		public Flowable EvaluateAllFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// aframe keeps the frame from before Slot1 is bound, so the deferred continuation for
			// later split points starts from it and binds its own Slot1 instead of stacking on
			// this one.
			Frame aframe = cframe;
			Flowable result = null;
			// The segment runs from iseg to the current position; the Slot1 binding below holds
			// this same object, which the loop keeps moving.
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, seg));
			// exp advances first, then setEnd moves the shared segment's end to the new position,
			// so Slot1 grows one element per step without re-binding. For (a b (OR x y) c) the
			// segment covers nothing, then a, then a b when exp reaches ((OR x y) c).
			for( ; exp != Compound.nil; exp = exp.cdr, seg.setEnd( exp) ) {
				// The first split point whose stream is not empty ends the eager loop; the
				// positions after it are left to the promise.
				if( ( result = EvaluateHeadAndRest( exp, cframe, env, globals)) != KStream.theEmptyStream) {
					// Label 10 defers the remaining split points, and interleave merges them with
					// this result so the caller sees every split lazily. The state order exp,
					// iseg, aframe, env, globals is the order case 10 reads.
					return result.interleave(new GenericPromise(this,10,new object[] { exp,iseg,aframe,env,globals }));
				}
			}
			// Reached only with exp at nil, where EvaluateHeadAndRest gives the empty stream; an
			// empty argument list therefore matches nothing.
			return EvaluateHeadAndRest(exp,cframe,env,globals);
		}
		/// <summary>
		/// Tries the element at the current split point as the operator expression; each frame it
		/// yields goes through label 9, which binds what follows it.
		/// </summary>
		public Flowable EvaluateHeadAndRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil) {
				return EvaluateSexp(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,9,new object[] { exp.cdr,env,globals }));
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Target of label 9: the frame from the head match arrives as cframe, and the whole
		/// remaining list becomes the suffix.
		/// </summary>
		public Flowable EvaluateWithBindings(Compound exp, Frame cframe, Environment env, Globals globals) => BindSegment(exp, exp, cframe, env, globals);

		/// <summary>
		/// Binds Slot2 to the segment from exp to nil; the extended frame is itself returned as the
		/// Flowable, one result per head frame for flatmap.
		/// </summary>
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			=> cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp,  Compound.nil)));
		/// <summary>
		/// The accepted expression is cast to Compound, so anything WfeHelper.wfeCheckExpression
		/// returns that is not a Compound raises InvalidCastException here; null means no match.
		/// </summary>
		public Flowable EvaluateSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
				return EvaluateTagged((Compound) exp, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvaluateTagged(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil) {
				// Accepted heads are LogicalOrSymbol itself, or a typed expression whose inner
				// expression is LogicalOrSymbol; any other head, and an empty compound, give the
				// empty stream.
				if( !exp.car.equalp(OperatorSymbols.LogicalOrSymbol)) {
					if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.LogicalOrSymbol)) {
						return KStream.theEmptyStream;
					}
				}
				// FunctionTwo holds exp.car as written, so a typed head keeps its type wrapper;
				// the Compose methods apply this value to the operands.
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				exp = exp.cdr;
			}
			else return KStream.theEmptyStream;
			// Everything after the head is the operand list: for (OR x y), Slot3 becomes the
			// segment x y.
			return BindTailSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			=> cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp,  Compound.nil)));

		/// <summary>
		/// Reads the four slots from env, which has been adjoined with a match frame, applies
		/// FunctionTwo to the Slot3 operands, passes the one-element list of that result to the
		/// ParenSymbol value, conses it onto Slot2, appends that after Slot1, and applies the
		/// NotSymbol value to the whole. With prefix a b, operator OR, operands x y and suffix c,
		/// the list is a b, the Paren result of OR over x y, then c.
		/// </summary>
		public Flowable ComposeAppendResult(Environment env, Globals globals)
			=> env.lookupVariable(OperatorSymbols.NotSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc,  Compound.nil),  null, globals).cross(Compound.consFunc,  Compound.nil),  null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc,  Compound.nil))),  null, globals);

		/// <summary>
		/// Entry for closureid 2: the same search as EvaluateAll, with labels 6 and 7 and results
		/// built by ComposeStepResult.
		/// </summary>
		public Flowable EvaluateSequenceLeft(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return EvaluateSequenceLeftFrom(exp,exp,cframe,env,globals);
		}

		public Flowable EvaluateSequenceLeftFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame aframe = cframe;
			Flowable result = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, seg));
			for( ; exp != Compound.nil; exp = exp.cdr, seg.setEnd( exp) ) {
				if( ( result = EvaluateSequenceStep(exp, cframe, env, globals)) != KStream.theEmptyStream) {
					// Label 7 resumes this family after exp, starting again from the frame saved
					// before Slot1.
					return result.interleave(new GenericPromise(this,7,new object[] { exp,iseg,aframe,env,globals }));
				}
			}
			return EvaluateSequenceStep(exp, cframe, env, globals);
		}
		public Flowable EvaluateSequenceStep(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil) {
				// Label 6 sends each head frame to EvaluateStepWithBindings, which binds Slot2 to
				// the rest of the list.
				return EvaluateStepSexp(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,6,new object[] { exp.cdr,env,globals }));
			}
			else return KStream.theEmptyStream;
		}
		public Flowable EvaluateStepWithBindings(Compound exp, Frame cframe, Environment env, Globals globals)
			=> BindStepSegment(exp, exp, cframe, env, globals);

		public Flowable BindStepSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			=> cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp,  Compound.nil)));
		public Flowable EvaluateStepSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
				return EvaluateStepTagged((Compound) exp, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The same head test as EvaluateTagged; changing the accepted operator in one copy leaves
		/// the other families matching the old one.
		/// </summary>
		public Flowable EvaluateStepTagged(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil) {
				if( !exp.car.equalp(OperatorSymbols.LogicalOrSymbol)) {
					if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.LogicalOrSymbol)) {
						return KStream.theEmptyStream;
					}
				}
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				exp = exp.cdr;
			}
			else return KStream.theEmptyStream;
			return BindStepTailSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindStepTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			=> cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp,  Compound.nil)));

		/// <summary>
		/// Differs from ComposeAppendResult only in the outer function, the value bound to
		/// ModuloSymbol.
		/// </summary>
		public Flowable ComposeStepResult(Environment env, Globals globals)
			=> env.lookupVariable(OperatorSymbols.ModuloSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc,  Compound.nil),  null, globals).cross(Compound.consFunc,  Compound.nil),  null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc,  Compound.nil))),  null, globals);

		/// <summary>
		/// Entry for closureid 1: labels 3 and 4 continue the search and ComposeChainResult builds
		/// the result.
		/// </summary>
		public Flowable EvaluateChain(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return EvaluateChainFrom(exp,exp,cframe,env,globals);
		}

		public Flowable EvaluateChainFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame aframe = cframe;
			Flowable result = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, seg));
			for( ; exp != Compound.nil; exp = exp.cdr, seg.setEnd( exp) ) {
				if( ( result = EvaluateChainStep(exp, cframe, env, globals)) != KStream.theEmptyStream) {
					// Label 4 picks up the split points after exp for the Chain family.
					return result.interleave(new GenericPromise(this,4,new object[] { exp,iseg,aframe,env,globals }));
				}
			}
			return EvaluateChainStep(exp, cframe, env, globals);
		}
		public Flowable EvaluateChainStep(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil) {
				return EvaluateChainSexp(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,3,new object[] { exp.cdr,env,globals }));
			}
			else return KStream.theEmptyStream;
		}
		public Flowable EvaluateChainWithBindings(Compound exp, Frame cframe, Environment env, Globals globals)
			=> BindChainSegment(exp, exp, cframe, env, globals);

		public Flowable BindChainSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			=> cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp,  Compound.nil)));
		public Flowable EvaluateChainSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
				return EvaluateChainTagged((Compound) exp, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvaluateChainTagged(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil) {
				if( !exp.car.equalp(OperatorSymbols.LogicalOrSymbol)) {
					if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.LogicalOrSymbol)) {
						return KStream.theEmptyStream;
					}
				}
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				exp = exp.cdr;
			}
			else return KStream.theEmptyStream;
			return BindChainTailSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindChainTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			=> cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp,  Compound.nil)));

		/// <summary>
		/// Same rebuilt list as the other Compose methods, handed to the value bound to
		/// DivideSymbol.
		/// </summary>
		public Flowable ComposeChainResult(Environment env, Globals globals)
			=> env.lookupVariable(OperatorSymbols.DivideSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc,  Compound.nil),  null, globals).cross(Compound.consFunc,  Compound.nil),  null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc,  Compound.nil))),  null, globals);

		/// <summary>
		/// Entry for closureid 0: labels 0 and 1 continue the search and ComposeCombinedResult
		/// builds the result.
		/// </summary>
		public Flowable EvaluateCombined(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return EvaluateCombinedFrom(exp,exp,cframe,env,globals);
		}

		public Flowable EvaluateCombinedFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame aframe = cframe;
			Flowable result = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, seg));
			for( ; exp != Compound.nil; exp = exp.cdr, seg.setEnd( exp) ) {
				if( ( result = EvaluateCombinedStep(exp, cframe, env, globals)) != KStream.theEmptyStream) {
					// Label 1 picks up the split points after exp for the Combined family.
					return result.interleave(new GenericPromise(this,1,new object[] { exp,iseg,aframe,env,globals }));
				}
			}
			return EvaluateCombinedStep(exp, cframe, env, globals);
		}
		public Flowable EvaluateCombinedStep(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil) {
				// Label 0 binds the rest of the list as Slot2 for each frame the head match
				// yields.
				return EvaluateCombinedSexp(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,0,new object[] { exp.cdr,env,globals }));
			}
			else return KStream.theEmptyStream;
		}
		public Flowable EvaluateCombinedWithBindings(Compound exp, Frame cframe, Environment env, Globals globals)
			=> BindCombinedSegment(exp, exp, cframe, env, globals);

		public Flowable BindCombinedSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			=> cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp,  Compound.nil)));
		public Flowable EvaluateCombinedSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
				return EvaluateCombinedTagged((Compound) exp, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvaluateCombinedTagged(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil) {
				if( !exp.car.equalp(OperatorSymbols.LogicalOrSymbol)) {
					if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.LogicalOrSymbol)) {
						return KStream.theEmptyStream;
					}
				}
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				exp = exp.cdr;
			}
			else return KStream.theEmptyStream;
			return BindCombinedTailSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindCombinedTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			=> cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp,  Compound.nil)));

		/// <summary>
		/// Same rebuilt list again, handed to the value bound to MultiplySymbol.
		/// </summary>
		public Flowable ComposeCombinedResult(Environment env, Globals globals)
			=> env.lookupVariable(OperatorSymbols.MultiplySymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc,  Compound.nil),  null, globals).cross(Compound.consFunc,  Compound.nil),  null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc,  Compound.nil))),  null, globals);
		
		#region InternalFunction Members

		/// <summary>
		/// Labels come in threes per family. The head continuations 0, 3, 6 and 9 get a match frame
		/// as arg and state rest, env, globals. The next-split labels 1, 4, 7 and 10 read exp,
		/// iseg, aframe, env, globals. The compose labels 2, 5, 8 and 11 hold only globals. An
		/// unlisted label returns null.
		/// </summary>
		public override Flowable call(int label, object[ ] state, Sexp arg)
		{
			Flowable result = null;
			switch( label) {
				case 0:
					// arg is the frame produced by the head match, cast through object to Frame.
					result = EvaluateCombinedWithBindings( (Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 1:
					// state[0] is a split point that already produced results, so the search
					// resumes at its cdr.
					result = EvaluateCombinedFrom(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 2:
					// The closure's own env is adjoined with the frame at the head of arg and
					// stored in the static InternalFunction.addjoinresult, a field shared across
					// closures, before it is composed.
					InternalFunction.addjoinresult = env.adjoin((Frame) (object) arg.getHead());
					result = ComposeCombinedResult(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 3:
					result = EvaluateChainWithBindings( (Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 4:
					result = EvaluateChainFrom(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 5:
					InternalFunction.addjoinresult = env.adjoin((Frame) (object) arg.getHead());
					result = ComposeChainResult(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 6:
					result = EvaluateStepWithBindings( (Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 7:
					result = EvaluateSequenceLeftFrom(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 8:
					InternalFunction.addjoinresult = env.adjoin((Frame) (object) arg.getHead());
					result = ComposeStepResult(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 9:
					result = EvaluateWithBindings( (Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 10:
					result = EvaluateAllFrom(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 11:
					InternalFunction.addjoinresult = env.adjoin((Frame) (object) arg.getHead());
					result = ComposeAppendResult(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
			}
			return result;
		}

		#endregion
		
		/// <summary>
		/// Chooses the family apply runs: 3 All with Not, 2 SequenceLeft with Modulo, 1 Chain with
		/// Divide, 0 Combined with Multiply; only the constructor sets it.
		/// </summary>
		private int closureid = 0;
		public QueryClosure4( int cid, Environment env, Globals globals):base(env) => this.closureid = cid;

		/// <summary>
		/// args is the list searched. exp picks the mode: CallXOperatorSymbol streams every match,
		/// and any other value composes only the first one; exp also chooses the fallback when
		/// nothing matches.
		/// </summary>
		public override Flowable apply( Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null, seq = null;
			switch(closureid) {
				case 3:
					seq = EvaluateAll( args, env, globals);
					// Without CallXOperatorSymbol only seq.getHead(), the first match frame, is
					// composed eagerly. With it, every frame is composed lazily through label 11.
					if(seq != KStream.theEmptyStream)
						if( exp != OperatorSymbols.CallXOperatorSymbol)
							result = ComposeAppendResult( env.adjoin( (Frame) (object) seq.getHead()), globals);
						else result = seq.flatmap(new GenericInternalFunction(this, 11, new object[] { globals }));
					break;
				case 2:
					seq = EvaluateSequenceLeft( args, env, globals);
					if(seq != KStream.theEmptyStream)
						if( exp != OperatorSymbols.CallXOperatorSymbol)
							result = ComposeStepResult( env.adjoin( (Frame) (object) seq.getHead()), globals);
						else result = seq.flatmap(new GenericInternalFunction(this, 8, new object[] { globals }));
					break;
				case 1:
					seq = EvaluateChain( args, env, globals);
					if(seq != KStream.theEmptyStream)
						if( exp != OperatorSymbols.CallXOperatorSymbol)
							result = ComposeChainResult( env.adjoin( (Frame) (object) seq.getHead()), globals);
						else result = seq.flatmap(new GenericInternalFunction(this, 5, new object[] { globals }));
					break;
				case 0:
					seq = EvaluateCombined( args, env, globals);
					if(seq != KStream.theEmptyStream)
						if( exp != OperatorSymbols.CallXOperatorSymbol)
							result = ComposeCombinedResult( env.adjoin( (Frame) (object) seq.getHead()), globals);
						else result = seq.flatmap(new GenericInternalFunction(this, 2, new object[] { globals }));
					break;
			}
			// When nothing matches, CallXOperatorSymbol gives the empty stream and a symbol exp is
			// returned unchanged. Any other exp throws with its text, or with "Out of the
			// language" when it is null.
			if(seq == KStream.theEmptyStream)
				if (exp == OperatorSymbols.CallXOperatorSymbol)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom) result = exp;
				else throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
			
			return result;
		}
	}
}
