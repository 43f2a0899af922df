/*
 * Implements a pattern-matching closure whose rule is picked by the id given to the constructor.
 * Ids 3 and 2 accept one argument equal to QueryAtoms.IntegerOne or QueryAtoms.ZeroInteger and
 * apply a function looked up in the closure environment. Ids 1 and 0 accept one SegmentAtom and
 * scan it for an element passing a functor check, binding S1 and S2 around that element before
 * looking up a variable. Matching is lazy: deferred steps come back through call with a numeric
 * label and a state array whose layout must agree with the one packed where the step was created.
 */
using Zenletia.JLCA.Closures5;
using Zenletia.Kablok.Runtime.evaluator.streams;
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.Closures5
{
	
	public  class QueryClosure6:ClosureAtom
	{
		/// <summary>
		/// Succeeds only for a one-element argument list whose element equalp
		/// QueryAtoms.IntegerOne; success yields the empty frame, since a constant binds nothing,
		/// and failure yields the shared empty stream, which callers detect by reference
		/// comparison.
		/// </summary>
		public Flowable MatchNoArgForm(Compound exp, Environment env, Globals globals)
		{
			Frame nxt = PairFrame.nil;
			//==CHECK: validating application of this:
			if ((System.Object) exp != (System.Object) Compound.nil && (System.Object) exp.cdr == (System.Object) Compound.nil && exp.car.equalp(QueryAtoms.IntegerOne))
			{
            	return nxt;
            }
            else
            {
            	return KStream.theEmptyStream;
            }
		}
		/// <summary>
		/// Rule body for id 3: applies the value bound to DefaultAccessSymbol to an empty argument
		/// list with a null exp.
		/// </summary>
		public Flowable InvokeFirstRule(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolTableAtoms.DefaultAccessSymbol).apply(Compound.nil, null, globals);
		}
		/// <summary>
		/// Same test as MatchNoArgForm but against QueryAtoms.ZeroInteger; used by id 2.
		/// </summary>
		public Flowable MatchSecondKeyword(Compound exp, Environment env, Globals globals)
		{
			Frame nxt = PairFrame.nil;
			//==CHECK: validating application of this:
			if ((System.Object) exp != (System.Object) Compound.nil && (System.Object) exp.cdr == (System.Object) Compound.nil && exp.car.equalp(QueryAtoms.ZeroInteger))
			{
            	return nxt;
            }
            else
            {
            	return KStream.theEmptyStream;
            }
		}
		/// <summary>
		/// Rule body for id 2, built like InvokeFirstRule but on PrivateAccessSymbol.
		/// </summary>
		public Flowable InvokeSecondRule(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolTableAtoms.PrivateAccessSymbol).apply(Compound.nil, null, globals);
		}
		/// <summary>
		/// Entry of the id 1 matcher: needs exactly one argument, which goes with an empty frame to
		/// the segment search.
		/// </summary>
		public Flowable ExpandSingleArgForm(Compound exp, Environment env, Globals globals)
		{
			Frame nxt = PairFrame.nil;
			//==CHECK: validating application of this:
			if ((System.Object) exp != (System.Object) Compound.nil && (System.Object) exp.cdr == (System.Object) Compound.nil)
            {
            	return ExpandSegmentAtom(exp.car, nxt, env, globals);
            }
            else
            {
            	return KStream.theEmptyStream;
            }
		}
		/// <summary>
		/// Any argument that is not a SegmentAtom fails, so a plain list never matches here.
		/// </summary>
		public Flowable ExpandSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return ExpandSegment(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ExpandSegmentSequence(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Scans the segment one position at a time; for a segment (a b X c) where only X passes
		/// the functor check, a and b fail, X matches with S1 covering (a b), and S2 is then bound
		/// to (c). oframe keeps the frame without S1 so a resumed scan can add its own fresh
		/// SegmentAtom.
		/// </summary>
		public Flowable ExpandSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame oframe = cframe;
			Flowable res = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolTableAtoms.S1Symbol, (Flowable) seg));
			// setEnd runs after exp advances, so the S1 segment already held in cframe grows to
			// end at the position being tried.
			for (; (System.Object) exp != (System.Object) Compound.nil; exp = exp.cdr, seg.setEnd(exp))
			{
				if ((System.Object) (res = ExpandSegmentHead(exp, cframe, env, globals)) != (System.Object) KStream.theEmptyStream)
				{
					// Layout read back by label 4 in call: position, segment start, frame before
					// S1, env, globals.
					object[] state = new object[5];
					state[0] = exp;
					state[1] = iseg;
					state[2] = oframe;
					state[3] = env;
					state[4] = globals;
					// Returns the first hit now and defers the rest of the scan, which resumes at
					// the next position, through the promise.
					return res.interleave((Forzable) new GenericPromise(this, 4, state));
				}
			}
			// Reached only when no position matched; exp is nil here, so this yields the empty
			// stream.
			return ExpandSegmentHead(exp, cframe, env, globals);
		}
		public Flowable ExpandSegmentHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((System.Object) exp != (System.Object) Compound.nil)
			{
				// The element at the current position must itself pass the functor check before
				// the rest of the list is bound.
				Flowable head = ResolveFunctorTail(exp.car, cframe, env, globals);
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				// Label 3 receives each resulting frame as arg and binds S2 to exp.cdr, the
				// elements after the match.
				return head.flatmap((InternalFunction) new GenericInternalFunction(this, 3, state));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentTailWithSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegmentTailWithSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// S2 takes everything from exp to the end of the list; an empty remainder still binds
			// S2.
			cframe = cframe.addBinding(new Binding(SymbolTableAtoms.S2Symbol, (Flowable) new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		public Flowable ResolveFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result from the check means the element is not a PublicModifierSymbol form,
			// so the position fails.
			if ((System.Object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTableAtoms.PublicModifierSymbol)) != null)
			{
				// The matched form must carry nothing after its functor; any extra element fails
				// through EndOfFormCheck.
				return EndOfFormCheck(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EndOfFormCheck(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((System.Object) exp == (System.Object) Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Rule body for id 1 outside the CallXOperatorSymbol mode: returns the variable's value
		/// without applying it.
		/// </summary>
		public Flowable LookupThirdVariable(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolTableAtoms.AccessPublicSymbol);
		}
		/// <summary>
		/// Id 0 mirrors the id 1 path; it differs only in checking for ProtectedAccessSymbol,
		/// looking up AccessProtectedSymbol and using labels 0, 1 and 2 instead of 3, 4 and 5.
		/// </summary>
		public Flowable ExpandSingleForm(Compound exp, Environment env, Globals globals)
		{
			Frame nxt = PairFrame.nil;
			//==CHECK: validating application of this:
			if ((System.Object) exp != (System.Object) Compound.nil && (System.Object) exp.cdr == (System.Object) Compound.nil)
			{
				return ExpandFormAtom(exp.car, nxt, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandFormAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return ExpandFormSegment(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandFormSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ExpandFormSequence(exp, exp, cframe, env, globals);
		}
		public Flowable ExpandFormSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame oframe = cframe;
			Flowable res = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolTableAtoms.S1Symbol, (Flowable) seg));
			for (; (System.Object) exp != (System.Object) Compound.nil; exp = exp.cdr, seg.setEnd(exp))
			{
				if ((System.Object) (res = ExpandFormHead(exp, cframe, env, globals)) != (System.Object) KStream.theEmptyStream)
				{
					object[] state = new object[5];
					state[0] = exp;
					state[1] = iseg;
					state[2] = oframe;
					state[3] = env;
					state[4] = globals;
					// Label 1 resumes this form scan at the next position with the state packed
					// just above.
					return res.interleave((Forzable) new GenericPromise(this, 1, state));
				}
			}
			return ExpandFormHead(exp, cframe, env, globals);
		}
		public Flowable ExpandFormHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((System.Object) exp != (System.Object) Compound.nil)
			{
				Flowable head = ResolveFormFunctor(exp.car, cframe, env, globals);
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				// Label 0 binds S2 for each frame the functor check produced.
				return head.flatmap((InternalFunction) new GenericInternalFunction(this, 0, state));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandFormTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindFormSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindFormSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolTableAtoms.S2Symbol, (Flowable) new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		public Flowable ResolveFormFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((System.Object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTableAtoms.ProtectedAccessSymbol)) != null)
			{
				return EndOfFormTailCheck(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EndOfFormTailCheck(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((System.Object) exp == (System.Object) Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable LookupFourthVariable(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolTableAtoms.AccessProtectedSymbol);
		}
		
		/// <summary>
		/// Callback target for the promises and internal functions created in this class; the label
		/// selects the step and state is cast back in the order it was packed, so changing a layout
		/// at a creation site requires the matching change here.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable res = null;
			switch (label)
			{
				
				case  0: 
					res = ExpandFormTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case  1: 
					res = ExpandFormSequence(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case  2: 
					// Uses the closure's own env and the frame at the head of arg; the result
					// passes through the static InternalFunction.addjoinresult field, which is
					// shared across every user of that field.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					res = LookupFourthVariable(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case  3: 
					res = BindSegmentTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case  4: 
					res = ExpandSegmentSequence(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case  5: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					res = LookupThirdVariable(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				}
				return res;
			}
		/// <summary>
		/// Fixed at construction and read only by apply to select the rule.
		/// </summary>
		private int closureid = 0;
		public QueryClosure6(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Runs the rule for closureid on args; exp acts as a mode flag, with CallXOperatorSymbol
		/// asking for every match as a stream and any other value taking only the first match.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable res = null;
			Flowable matched = null;
			object[] state;
			switch (closureid)
			{
				
				case  3: 
					matched = MatchNoArgForm(args, env, globals);
					if ((System.Object) matched != (System.Object) KStream.theEmptyStream)
					{
						// Only the first frame of the match is used to extend the environment.
						res = InvokeFirstRule(env.adjoin((Frame) matched.getHead()), globals);
					}
					break;
				
				case  2: 
					matched = MatchSecondKeyword(args, env, globals);
					if ((System.Object) matched != (System.Object) KStream.theEmptyStream)
					{
						res = InvokeSecondRule(env.adjoin((Frame) matched.getHead()), globals);
					}
					break;
				
				case  1: 
					matched = ExpandSingleArgForm(args, env, globals);
					if ((System.Object) matched != (System.Object) KStream.theEmptyStream)
					{
						// Outside CallXOperatorSymbol mode, only the first segment match is
						// evaluated and the remaining alternatives are never forced.
						if ((System.Object) exp != (System.Object) SymbolTableAtoms.CallXOperatorSymbol)
						{
							res = LookupThirdVariable(env.adjoin((Frame) matched.getHead()), globals);
						}
						else
						{
							state = new object[1];
							state[0] = globals;
							// In CallXOperatorSymbol mode, label 5 evaluates the rule body once
							// per match frame.
							res = matched.flatmap((InternalFunction) new GenericInternalFunction(this, 5, state));
						}
					}
					break;
				
				case  0: 
					matched = ExpandSingleForm(args, env, globals);
					if ((System.Object) matched != (System.Object) KStream.theEmptyStream)
					{
						if ((System.Object) exp != (System.Object) SymbolTableAtoms.CallXOperatorSymbol)
						{
							res = LookupFourthVariable(env.adjoin((Frame) matched.getHead()), globals);
						}
						else
						{
							state = new object[1];
							state[0] = globals;
							res = matched.flatmap((InternalFunction) new GenericInternalFunction(this, 2, state));
						}
					}
					break;
			}
			// When the match fails, CallXOperatorSymbol mode gets the empty stream, a symbol exp
			// is returned unchanged, and any other exp raises UnknownErrorException.
			if ((System.Object) matched == (System.Object) KStream.theEmptyStream)
			{
				if ((System.Object) exp == (System.Object) SymbolTableAtoms.CallXOperatorSymbol)
				{
					res = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					res = exp;
				}
				else
				{
					// A null exp gives the message "Out of the language"; otherwise the message is
					// exp's text.
					throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
				}
			}
			return res;
		}
	}
}
