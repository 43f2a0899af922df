/*
 * Defines one closure whose closureid picks among four behaviours: ids 3 and 1 return their single
 * argument, and ids 2 and 0 treat a single string argument as a character list and return text
 * after a dot character. Id 2 yields the tail after each dot. Id 0 yields only the tail that
 * contains no further dot, which is the text after the last dot. The search works as a lazy stream
 * of binding frames. apply starts it, and the GenericPromise and GenericInternalFunction objects
 * it creates later call back into call with a label that resumes the matching method. When an
 * argument does not fit, apply falls back to an empty stream, to the expression itself, or to an
 * exception.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Closures3
{
	public class RuleClosure1 : ClosureAtom
	{
		/// <summary>
		/// Fixed by the constructor; it selects the branch apply runs.
		/// </summary>
		private int closureid = 0;

		public RuleClosure1(int cid, Environment env, Globals globals) : base(env) { closureid = cid; }

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable evargs = null;
			// Each branch first builds frames from the arguments and then evaluates in the
			// closure's environment extended with the first frame, or with every frame when exp is
			// CallXOperatorSymbol.
			switch (closureid)
			{
				case 3:
					evargs = this.BindSingleOperand(args, env, globals);
					if (evargs != KStream.theEmptyStream)
						result = this.LookupSingleOperand(env.adjoin((Frame) ((Flowable)evargs).getHead()), globals);
					break;
				case 2:
					evargs = this.ExpandSingleArg(args, env, globals);
					if (evargs != KStream.theEmptyStream)
						if (exp != SymbolNames.CallXOperatorSymbol)
							result = this.AppendSegmentResults(env.adjoin((Frame) ((Flowable)evargs).getHead()), globals);
						else
							result = ((Flowable)evargs).flatmap(
								new GenericInternalFunction((DelayedCallInterface)this, 4, new object[]{globals}));
					break;
				case 1:
					evargs = this.BindSingleOperandAlt(args, env, globals);
					if (evargs != KStream.theEmptyStream)
						result = this.LookupSingleOperandAlt(env.adjoin((Frame) ((Flowable)evargs).getHead()), globals);
					break;
				case 0:
					evargs = this.ExpandAltSingleArg(args, env, globals);
					if (evargs != KStream.theEmptyStream)
						if (exp != SymbolNames.CallXOperatorSymbol)
							result = this.AppendConjunctionResults(env.adjoin((Frame) ((Flowable)evargs).getHead()), globals);
						else
							result = ((Flowable)evargs).flatmap(
								new GenericInternalFunction((DelayedCallInterface)this, 2, new object[]{globals}));
					break;
			}
			// Reached when the arguments did not fit, such as a wrong argument count, a non-string
			// argument or a string with no dot.
			if (evargs == KStream.theEmptyStream)
				if (exp == SymbolNames.CallXOperatorSymbol)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new UnknownErrorException((exp == null) ? "Out of the language" : exp.ToString());
			return result;
		}

		/// <summary>
		/// Succeeds only for exactly one argument, binding it to XSymbol; zero or several arguments
		/// give the empty stream.
		/// </summary>
		public Flowable BindSingleOperand(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
				if (exp.cdr == Compound.nil)
				{
					cframe = cframe.addBinding(new Binding(SymbolNames.XSymbol, (Flowable) exp.car));
					return cframe;
				}
			return KStream.theEmptyStream;
		}

		public Flowable LookupSingleOperand(Environment env, Globals globals) { return env.lookupVariable(SymbolNames.XSymbol); }

		public Flowable ExpandSingleArg(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
				if (exp.cdr == Compound.nil)
					return this.ExpandStringAtom(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable ExpandStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
				return this.ExpandCharList(((StringAtom) exp).toCharList(), cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable ExpandCharList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.ExpandSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Tries each position of the character list in turn as the split point. For "a.b" the
		/// position holding '.' matches, so LeftSide covers "a" and RightSide covers "b". The
		/// interleaved promise then resumes the scan one position later, starting again from the
		/// original frame.
		/// </summary>
		public Flowable ExpandSegment(
			Compound exp,
			Compound iseg,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			Frame frame = cframe;
			Flowable next = null;
			// The same SegmentAtom stays bound as LeftSide while setEnd moves its end forward, so
			// the binding always spans from the start of the string up to the current position.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom conc = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolNames.LeftSideSymbol, (Flowable) conc));
			while (exp != Compound.nil)
			{
				if ((next = this.MatchSegmentHead(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return next.interleave(
						new GenericPromise((DelayedCallInterface)this, 3, new object[]{exp, iseg, frame, env, globals}));
				}
				exp = exp.cdr;
				conc.setEnd(exp);
			}
			// exp is nil here, so this always returns the empty stream; a string with no dot
			// produces no frames.
			return this.MatchSegmentHead(exp, cframe, env, globals);
		}

		public Flowable MatchSegmentHead(
			Compound exp,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			// The split only happens on a dot, which is then dropped so the right side starts
			// after it.
			if (exp != Compound.nil && exp.car.equalp(LiteralAtoms.DotCharAtom))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			return this.BindSegmentTail(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// RightSide spans from just after the dot to the end of the string.
		/// </summary>
		public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) { return cframe = cframe.addBinding(new Binding(SymbolNames.RightSideSymbol, (Flowable) new SegmentAtom(exp, Compound.nil))); }

		/// <summary>
		/// Passes the RightSide segment, combined through cross with Compound.appendFunc starting
		/// from nil, to the function bound to StringSymbol.
		/// </summary>
		public Flowable AppendSegmentResults(Environment env, Globals globals) { return env.lookupVariable(SymbolNames.StringSymbol).apply(env.lookupVariable(SymbolNames.RightSideSymbol).cross(Compound.appendFunc, Compound.nil), null, globals); }

		public Flowable BindSingleOperandAlt(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
				if (exp.cdr == Compound.nil)
				{
					cframe = cframe.addBinding(new Binding(SymbolNames.SingleNameSymbol, (Flowable) exp.car));
					return cframe;
				}
			return KStream.theEmptyStream;
		}

		public Flowable LookupSingleOperandAlt(Environment env, Globals globals) { return env.lookupVariable(SymbolNames.SingleNameSymbol); }

		/// <summary>
		/// Resumes deferred work: labels 1 and 3 restart the scans one position after state[0],
		/// label 0 continues a conjunction with the frame produced so far, and labels 2 and 4 build
		/// the result for one frame.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 0:
					result = this.ExpandConjunction(
						(Compound) state[0], (Compound) state[1], (Frame) ((Sexp)arg), (Environment) state[2], (Globals) state[3]);
					break;
				case 1:
					result = this.ExpandAltSegment(
						((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 2:
					// The adjoined environment is stored in the shared static field
					// InternalFunction.addjoinresult before use, so other code reading that field
					// sees the most recent value.
					InternalFunction.addjoinresult = env.adjoin((Frame) ((Sexp)arg).getHead());
					result = this.AppendConjunctionResults(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 3:
					result = this.ExpandSegment(
						((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 4:
					InternalFunction.addjoinresult = env.adjoin((Frame) ((Sexp)arg).getHead());
					result = this.AppendSegmentResults(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
			}
			return result;
		}

		public Flowable ExpandAltSingleArg(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
				if (exp.cdr == Compound.nil)
					return this.ExpandAltStringAtom(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable ExpandAltStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
				return this.ExpandAltCharList(((StringAtom) exp).toCharList(), cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable ExpandAltCharList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.ExpandAltSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Mirrors ExpandSegment but requires the part after the dot to pass ExpandConjunction. For
		/// "a.b.c" the dot before "b.c" fails, and only the dot before "c" yields a frame.
		/// </summary>
		public Flowable ExpandAltSegment(
			Compound exp,
			Compound iseg,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			Frame frame = cframe;
			Flowable next = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom conc = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolNames.LeftSideSymbol, (Flowable) conc));
			while (exp != Compound.nil)
			{
				if ((next = this.MatchAltSegmentHead(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return next.interleave(
						new GenericPromise((DelayedCallInterface)this, 1, new object[]{exp, iseg, frame, env, globals}));
				}
				exp = exp.cdr;
				conc.setEnd(exp);
			}
			return this.MatchAltSegmentHead(exp, cframe, env, globals);
		}

		public Flowable MatchAltSegmentHead(
			Compound exp,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			if (exp != Compound.nil && exp.car.equalp(LiteralAtoms.DotCharAtom))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			return this.ExpandConjunction(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds RightSide first, then checks each remaining character as a subgoal. A frame that
		/// comes back as a single result becomes the new frame. When more than one comes back, the
		/// rest of the work is flatmapped through label 0.
		/// </summary>
		public Flowable ExpandConjunction(
			Compound exp,
			Compound iseg,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			Flowable fail = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom conc = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolNames.RightSideSymbol, (Flowable) conc));
			while (exp != Compound.nil)
			{
				if ((fail = this.MatchSubgoal(exp.car, cframe, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					// A one-frame result lets the loop continue in place without building a
					// continuation.
					if (fail.isSingletonStream())
						cframe = (Frame) fail.getHead();
					else
						return fail.flatmap(
							new GenericInternalFunction((DelayedCallInterface)this, 0, new object[]
							{
								exp, iseg, env, globals
							}));
				}
				else
					return FinishConjunction(exp, cframe, env, globals);
				conc.setEnd(exp);
			}
			return this.FinishConjunction(exp, cframe, env, globals);
		}

		/// <summary>
		/// The logic is inverted: CheckNotKeyword returning a frame means the character is a dot,
		/// and a dot makes this subgoal fail.
		/// </summary>
		public Flowable MatchSubgoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (this.CheckNotKeyword(exp, cframe, env, globals) != KStream.theEmptyStream)
				return KStream.theEmptyStream;
			return cframe;
		}

		/// <summary>
		/// Succeeds only when every character was consumed; stopping early on a dot gives the empty
		/// stream.
		/// </summary>
		public Flowable FinishConjunction(
			Compound exp,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Returns the frame only for the dot character, so a non-empty result marks a dot.
		/// </summary>
		public Flowable CheckNotKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(LiteralAtoms.DotCharAtom))
				return KStream.theEmptyStream;
			return cframe;
		}

		/// <summary>
		/// Builds the same result as AppendSegmentResults, here from the RightSide bound by
		/// ExpandConjunction.
		/// </summary>
		public Flowable AppendConjunctionResults(Environment env, Globals globals) { return env.lookupVariable(SymbolNames.StringSymbol).apply(env.lookupVariable(SymbolNames.RightSideSymbol).cross(Compound.appendFunc, Compound.nil), null, globals); }
	}
}
