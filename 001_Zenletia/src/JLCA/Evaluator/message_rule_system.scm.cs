/*
 * Implements a special-form closure whose behaviour is chosen by closureid and run from apply.
 * Closure 0 takes a query value from m62. If that value is a string, it splits the string's
 * characters at the marker Symbols.m66 into four segments, bound to z195, m92, z189 and m86.
 * DefineJoinRelation then defines z199 from these segments and passes a new id-1 closure to m38
 * together with m16. Closure 1 applies m32 to z199 and its one argument, closure 3 unpacks one
 * five-part argument for ConstructJoinQuery, and closure 2 returns nil. Matching steps return
 * streams of frames: theEmptyStream means failure, and a step that yields several frames is
 * resumed through call with a numeric label.
 */
namespace Zenletia.JLCA.Evaluator
{
	using System;
	using Zenletia.Kablok.Runtime.evaluator;
	using AC = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

	/// <summary>
	/// The env read in apply and call is not declared here, so it comes from the ClosureAtom base
	/// that receives it in the constructor. closureid is set at construction and picks the case
	/// that apply runs.
	/// </summary>
	public class SpecialFormClosure:ClosureAtom
	{
		public SpecialFormClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		private int closureid = 0;
		/// <summary>
		/// Succeeds only for a one-element list whose element then passes ValidateAndBindRest. A
		/// nil list, or one with two or more elements, yields theEmptyStream, which apply treats as
		/// a failed binding.
		/// </summary>
		public AC EvaluateSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame clframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return ValidateAndBindRest(exp.car, clframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// A null result from wfeFunctorCheckExpression means the functor is not m36. On success,
		/// the head is dropped so that only its argument list reaches BindFiveArguments.
		/// </summary>
		public AC ValidateAndBindRest(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Keywords.m36)) != null)
			{
				return BindFiveArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds the five elements, in order, to z131, z195, m92, z189 and m86 on top of cframe.
		/// Any other length, such as four or six, fails. The frame itself is returned as the
		/// result, and callers read it back with getHead.
		/// </summary>
		public AC BindFiveArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 5)
			{
				cframe = cframe.addBinding(new Binding(Keywords.z131, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Keywords.z195, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Keywords.m92, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Keywords.z189, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Keywords.m86, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Applies z1119 to a nine-element list. The list starts with the z131 value; then, for
		/// each of z195, m92, z189 and m86, it holds the symbol Symbols.m120 followed by z1121
		/// applied to that variable. All five variables must be bound in env, which is why callers
		/// adjoin the frame from BindFiveArguments first.
		/// </summary>
		public AC ConstructJoinQuery(Environment env, Globals globals)
		{
			return env.lookupVariable(Keywords.z1119).apply(env.lookupVariable(Keywords.z131).cross(Compound.consFunc, ((Sexp)Symbols.m120).cross(Compound.consFunc, env.lookupVariable(Keywords.z1121).apply(env.lookupVariable(Keywords.z195).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)Symbols.m120).cross(Compound.consFunc, env.lookupVariable(Keywords.z1121).apply(env.lookupVariable(Keywords.m92).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)Symbols.m120).cross(Compound.consFunc, env.lookupVariable(Keywords.z1121).apply(env.lookupVariable(Keywords.z189).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)Symbols.m120).cross(Compound.consFunc, env.lookupVariable(Keywords.z1121).apply(env.lookupVariable(Keywords.m86).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))))))), null, globals);
		}

		/// <summary>
		/// Uses the same one-argument rule as EvaluateSingleArgument, but binds the argument to
		/// m114 without checking its shape.
		/// </summary>
		public AC BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame clframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				clframe = clframe.addBinding(new Binding(Keywords.m114, exp.car));
				return clframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public AC EmptyResult(Environment env, Globals globals)
		{
			return Compound.nil;
		}

		/// <summary>
		/// Closure 0 takes exactly one argument and binds it to z131, which DefineJoinRelation
		/// later places first in z199.
		/// </summary>
		public AC BindFirstArgument(Compound exp, Environment env, Globals globals)
		{
			Frame clframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				clframe = clframe.addBinding(new Binding(Keywords.z131, exp.car));
				return clframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public AC ExecuteQueryDefault(Environment env, Globals globals)
		{
			return ExecuteQuery(env, globals);
		}

		public AC ExecuteQuery(Environment env, Globals globals)
		{
			// m62 is called with no arguments, and only the first value of its result stream
			// becomes the query.
			Sexp query = env.lookupVariable(Keywords.m62).apply(Compound.nil, null, globals).getHead();
			AC new_frame = null;
			Frame cframe = PairFrame.nil;
			// First, try to split a string query into four marker-separated segments. On success,
			// that frame is adjoined so DefineJoinRelation can read the segments next to z131.
			if ((new_frame = MatchStringAtom(query, cframe, env, globals)) != KStream.theEmptyStream)
			{
				return DefineJoinRelation(env.adjoin(((Frame)new_frame.getHead())), globals);
			}
			else if ((new_frame = PassFrame(query, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame)new_frame.getHead()));
				return Compound.nil;
			}
			else
			{
				return Globals.FALSE;
			}
		}

		/// <summary>
		/// Accepts any expression and returns cframe unchanged.
		/// </summary>
		public AC PassFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// Defines z199 by applying m36 to five values. The first is z131. The second is m100
		/// applied to z1101 of m102 over z195, together with Symbols.z1103. The last three are
		/// z1101 of m102 over m92, z189 and m86 in turn. Using appendFunc with nil spreads each
		/// segment's elements as m102's argument list, instead of passing the segment as a single
		/// argument.
		/// </summary>
		public AC DefineJoinRelation(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(Keywords.z199, env.lookupVariable(Keywords.m36).apply(env.lookupVariable(Keywords.z131).cross(Compound.consFunc, env.lookupVariable(Keywords.m100).apply(env.lookupVariable(Keywords.z1101).apply(env.lookupVariable(Keywords.m102).apply(env.lookupVariable(Keywords.z195).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)Symbols.z1103).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Keywords.z1101).apply(env.lookupVariable(Keywords.m102).apply(env.lookupVariable(Keywords.m92).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Keywords.z1101).apply(env.lookupVariable(Keywords.m102).apply(env.lookupVariable(Keywords.z189).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Keywords.z1101).apply(env.lookupVariable(Keywords.m102).apply(env.lookupVariable(Keywords.m86).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals))).forceAllSolutions();
			// Builds a new id-1 closure that captures this env, where z199 is now defined. It
			// applies m38 to that closure and the current m16, and stores the result back in m16.
			// When that closure is called later, SelectFromRelation reads this z199.
			env.setVariable(Keywords.m16, env.lookupVariable(Keywords.m38).apply(((Sexp)new SpecialFormClosure(1, env, globals)).cross(Compound.consFunc, env.lookupVariable(Keywords.m16).cross(Compound.consFunc, Compound.nil)), null, globals)).forceAllSolutions();
			return env.lookupVariable(Keywords.z199);
		}

		/// <summary>
		/// Closure 1 takes exactly one argument, which is bound to m42.
		/// </summary>
		public AC BindSelectArgument(Compound exp, Environment env, Globals globals)
		{
			Frame aframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				aframe = aframe.addBinding(new Binding(Keywords.m42, exp.car));
				return aframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Applies m32 to the list (z199, m42). z199 is resolved in the environment captured when
		/// DefineJoinRelation created this closure.
		/// </summary>
		public AC SelectFromRelation(Environment env, Globals globals)
		{
			return env.lookupVariable(Keywords.m32).apply(env.lookupVariable(Keywords.z199).cross(Compound.consFunc, env.lookupVariable(Keywords.m42).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Only a StringAtom can be split. toCharList turns it into a character list, and any other
		/// expression fails.
		/// </summary>
		public AC MatchStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return MatchCharSequence(((StringAtom)exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public AC MatchCharSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentFromStart(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Collects the first segment as a SegmentAtom bound to z195, running from iseg to the end
		/// point that setEnd advances after each consumed element. The loop stops at the first
		/// marker or at the end of the list, and SkipLeadingMarker then requires that marker. If a
		/// step yields several frames, the scan continues for each frame through flatmap and call
		/// label 3.
		/// </summary>
		public AC MatchSegmentFromStart(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			AC head = null;
			SegmentAtom iframe = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Keywords.z195, iframe));
			for (; exp != Compound.nil; iframe.setEnd(exp))
			{
				if ((head = TryMatchLiteral(exp.car, cframe, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (head.isSingletonStream())
					{
						cframe = ((Frame)head.getHead());
					}
					else
					{
						return head.flatmap(new GenericInternalFunction(this, 3, new object[] { exp, iseg, env, globals }));
					}
				}
				else
				{
					return SkipLeadingMarker(exp, cframe, env, globals);
				}
			}
			return SkipLeadingMarker(exp, cframe, env, globals);
		}

		/// <summary>
		/// Reverses CheckMarkerTest. An element equal to the marker ends the segment with
		/// theEmptyStream; any other element is accepted with the frame unchanged.
		/// </summary>
		public AC TryMatchLiteral(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (CheckMarkerTest(exp, cframe, env, globals) != KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// The list must continue with the marker, which is then dropped. A string with no marker
		/// fails here.
		/// </summary>
		public AC SkipLeadingMarker(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.car.equalp((Sexp)Symbols.m66))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return MatchSegmentRest(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Scans the second segment, bound to m92, the same way as the first. A step with several
		/// frames resumes through call label 2.
		/// </summary>
		public AC MatchSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			AC head = null;
			SegmentAtom iframe = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Keywords.m92, iframe));
			for (; exp != Compound.nil; iframe.setEnd(exp))
			{
				if ((head = TryMatchPattern(exp.car, cframe, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (head.isSingletonStream())
					{
						cframe = ((Frame)head.getHead());
					}
					else
					{
						return head.flatmap(new GenericInternalFunction(this, 2, new object[] { exp, iseg, env, globals }));
					}
				}
				else
				{
					return MatchAfterMarker(exp, cframe, env, globals);
				}
			}
			return MatchAfterMarker(exp, cframe, env, globals);
		}

		public AC TryMatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (CheckMarkerGuard(exp, cframe, env, globals) != KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// The second marker must follow here, or the match fails.
		/// </summary>
		public AC MatchAfterMarker(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.car.equalp((Sexp)Symbols.m66))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return MatchSequence(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Scans the third segment, bound to z189. A step with several frames resumes through label
		/// 1.
		/// </summary>
		public AC MatchSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			AC head = null;
			SegmentAtom iframe = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Keywords.z189, iframe));
			for (; exp != Compound.nil; iframe.setEnd(exp))
			{
				if ((head = TryMatchElement(exp.car, cframe, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (head.isSingletonStream())
					{
						cframe = ((Frame)head.getHead());
					}
					else
					{
						return head.flatmap(new GenericInternalFunction(this, 1, new object[] { exp, iseg, env, globals }));
					}
				}
				else
				{
					return MatchAfterSkip(exp, cframe, env, globals);
				}
			}
			return MatchAfterSkip(exp, cframe, env, globals);
		}

		public AC TryMatchElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (CheckMarkerPresent(exp, cframe, env, globals) != KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// The third marker must follow here, or the match fails.
		/// </summary>
		public AC MatchAfterSkip(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.car.equalp((Sexp)Symbols.m66))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return MatchRemainder(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Scans the last segment, bound to m86, up to the end of the list or to a further marker.
		/// A step with several frames resumes through label 0.
		/// </summary>
		public AC MatchRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			AC head = null;
			SegmentAtom iframe = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Keywords.m86, iframe));
			for (; exp != Compound.nil; iframe.setEnd(exp))
			{
				if ((head = TryMatchItem(exp.car, cframe, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (head.isSingletonStream())
					{
						cframe = ((Frame)head.getHead());
					}
					else
					{
						return head.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, iseg, env, globals }));
					}
				}
				else
				{
					return MatchEnd(exp, cframe, env, globals);
				}
			}
			return MatchEnd(exp, cframe, env, globals);
		}

		public AC TryMatchItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (CheckMarkerAbsent(exp, cframe, env, globals) != KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Succeeds only when the whole list has been consumed. Example with M as the marker: [a,
		/// M, b, c, M, M, d] binds z195=[a], m92=[b, c], z189 to an empty segment and m86=[d]. [a,
		/// M, b, M, c, M, d, M] stops at the fourth M and fails here.
		/// </summary>
		public AC MatchEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The four CheckMarker methods are identical. Each returns cframe when exp equals
		/// Symbols.m66 under equalp, and theEmptyStream otherwise.
		/// </summary>
		public AC CheckMarkerAbsent(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp)Symbols.m66))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public AC CheckMarkerPresent(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp)Symbols.m66))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public AC CheckMarkerGuard(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp)Symbols.m66))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public AC CheckMarkerTest(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp)Symbols.m66))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Resumes a scan that flatmap suspended. arg is one frame from the multi-frame stream, and
		/// state holds, in order, the remaining list, the segment start, env and globals. Labels 0
		/// to 3 continue the segment scans, from last to first.
		/// </summary>
		public override AC call(int label, object[] state, Sexp arg)
		{
			AC result = null;
			switch (label)
			{
				case 0:
				{
					result = MatchRemainder((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
					break;
				}
				case 1:
				{
					result = MatchSequence((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
					break;
				}
				case 2:
				{
					result = MatchSegmentRest((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
					break;
				}
				case 3:
				{
					result = MatchSegmentFromStart((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
					break;
				}
				case 4:
				{
					// For label 4, state holds only globals. The frame's head is adjoined to the
					// closure's own env, the result is kept in the static
					// InternalFunction.addjoinresult, and ConstructJoinQuery runs on it.
					InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
					result = ConstructJoinQuery(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Runs the case chosen by closureid. If a case's argument binding fails, head is left as
		/// theEmptyStream, and the code after the switch then decides the result from exp.
		/// </summary>
		public override AC apply(Compound args, AC exp, Globals globals)
		{
			AC retval = null;
			AC head = null;
			switch (closureid)
			{
				case 1:
				{
					if ((head = BindSelectArgument(args, env, globals)) != KStream.theEmptyStream)
					{
						retval = SelectFromRelation(env.adjoin(((Frame)head.getHead())), globals);
					}
					break;
				}
				case 3:
				{
					if ((head = EvaluateSingleArgument(args, env, globals)) != KStream.theEmptyStream)
					{
						// Unless exp is Keywords.z157, only the first bound frame is used. With
						// z157, every frame goes through ConstructJoinQuery by way of flatmap and
						// call label 4.
						if (exp != Keywords.z157)
						{
							retval = ConstructJoinQuery(env.adjoin(((Frame)head.getHead())), globals);
						}
						else
						{
							retval = head.flatmap(new GenericInternalFunction(this, 4, new object[] { globals }));
						}
					}
					break;
				}
				case 2:
				{
					if ((head = BindSingleArgument(args, env, globals)) != KStream.theEmptyStream)
					{
						retval = EmptyResult(env.adjoin(((Frame)head.getHead())), globals);
					}
					break;
				}
				case 0:
				{
					if ((head = BindFirstArgument(args, env, globals)) != KStream.theEmptyStream)
					{
						retval = ExecuteQueryDefault(env.adjoin(((Frame)head.getHead())), globals);
					}
					break;
				}
			}
			// After a failed binding: if exp is z157 the result is theEmptyStream, and a
			// SymbolAtom exp is returned as it is. Anything else, including null, throws
			// UnknownErrorException with exp's text or "Out of the language". A closureid outside
			// 0 to 3 runs no case, leaves head null and returns null.
			if (head == KStream.theEmptyStream)
			{
				if (exp == Keywords.z157)
				{
					retval = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					retval = exp;
				}
				else
				{
					throw new UnknownErrorException((exp == null ? "Out of the language" : exp.ToString()));
				}
			}
			return retval;
		}
	}
}
