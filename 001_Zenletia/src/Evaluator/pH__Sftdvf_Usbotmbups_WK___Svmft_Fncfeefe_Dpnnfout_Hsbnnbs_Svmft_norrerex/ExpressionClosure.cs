/*
 * Rewrites an argument list by pattern: apply picks one of four match routines by the closure id,
 * each of which yields a stream of frames binding pattern variables, and the paired Build routine
 * looks those variables up in the closure's environment extended by a frame. Segment patterns try
 * split points lazily: a prefix loop returns its first success interleaved with a GenericPromise
 * that re-enters the loop one step further through call. call is the one dispatch point for those
 * promises and for flatmap callbacks, keyed by integer labels, while ifmethod holds the two
 * branches of the optional-element rebuild. When nothing matches, apply returns the empty stream,
 * returns a symbol exp unchanged, or throws.
 */
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
using SegmentAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom;
using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
using UnknownErrorException = Zenletia.Kablok.Runtime.exceptions.UnknownErrorException;
using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
using Forzable = Zenletia.Kablok.Runtime.evaluator.streams.Forzable;
using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
using AMHelper = Zenletia.Kablok.Runtime.matcher.AMHelper;
using Zenletia.Kablok.Runtime.evaluator.streams;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Fncfeefe_Dpnnfout_Hsbnnbs_Svmft_norrerex
{
	public class ExpressionClosure:ClosureAtom
	{
		/// <summary>
		/// Branch bodies for the ifinternalfunction built in BuildRule2 with labels 3652 and 3651:
		/// 3652 applies m43850 to a one-element list holding m44020 applied to the z144021 segment,
		/// and 3651 applies m43850 to the empty list. Any other label leaves result null.
		/// </summary>
		override public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch(label)
			{
				case 3651:
					result = env.lookupVariable(Symbols.m43850).apply((Compound)Compound.nil, null, globals);
					break;
				
				case 3652:
					result = env.lookupVariable(Symbols.m43850).apply(env.lookupVariable(Symbols.m44020).apply(env.lookupVariable(Symbols.z144021).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
					break;
				
			}
			return result;
		}
		/// <summary>
		/// The whole list is both segment start and scan position, so the m43556 prefix starts out
		/// empty.
		/// </summary>
		public Flowable MatchRule3(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			return MatchRule3Prefix(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Scans split points left to right: the m43556 segment covers iseg up to the current
		/// position, and the rest must be exactly one matching element. For (a b c), the tests run
		/// at (a b c), (b c) and (c), and only the last can succeed, with prefix (a b).
		/// </summary>
		public Flowable MatchRule3Prefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame oldcframe = cframe;
			Flowable result = null;
			// The same SegmentAtom stays bound in cframe for the whole loop; setEnd in the loop
			// header widens it after each advance of exp.
			SegmentAtom segatom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m43556, segatom));
			for (;(exp != Compound.nil);exp = exp.cdr,segatom.setEnd(exp))
			{
				if ((result = MatchRule3Last(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Returning on the first success freezes this split in the returned frame. The
					// promise re-enters through call label 7 from exp.cdr with oldcframe, so the
					// next attempt builds its own SegmentAtom and does not widen the one already
					// handed out.
					return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, new object[]{exp, iseg, oldcframe, env, globals}));
				}
			}
			// exp is nil here, and MatchRule3Last rejects nil, so this yields the empty stream.
			return MatchRule3Last(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds only when exactly one element remains.
		/// </summary>
		public Flowable MatchRule3Last(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
				return MatchRule3Element(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchRule3Element(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression yields a non-null compound only for an m43816 form; its
			// cdr is the argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m43816)) != null)
				return MatchRule3Arguments(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchRule3Arguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument is allowed, and it must pass the m43824 type test.
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				if (AMHelper.isType(Symbols.m43824, exp.car, env, globals))
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z143817, exp.car));
				else
					return KStream.theEmptyStream;
				// The extended frame itself is returned as the Flowable result.
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Rebuilds the m43556 segment followed by a single m43816 application on z143817, and
		/// passes that list to m44060.
		/// </summary>
		public Flowable BuildRule3(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.m44060).apply(env.lookupVariable(Symbols.m43556).cross(Compound.appendFunc, env.lookupVariable(Symbols.m43816).apply(env.lookupVariable(Symbols.z143817).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Pattern: a z144017 prefix segment, an m44018 element, an optional m44020 element, a
		/// z144023 tail segment, then a final m43816 element with one m43824 argument.
		/// </summary>
		public Flowable MatchRule2(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			return MatchRule2Prefix(exp, exp, cframe, env, globals);
		}
		public Flowable MatchRule2Prefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame oldcframe = cframe;
			Flowable result = null;
			SegmentAtom segatom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z144017, segatom));
			for (;(exp != Compound.nil);exp = exp.cdr,segatom.setEnd(exp))
			{
				if ((result = MatchRule2Rest(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Later splits come from call label 5, which restarts this loop one position
					// past exp with the frame held before this call's binding.
					return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, new object[]{exp, iseg, oldcframe, env, globals}));
				}
			}
			return MatchRule2Rest(exp, cframe, env, globals);
		}
		/// <summary>
		/// Each frame from the m44018 element is handed through call label 4 to MatchRule2Tail
		/// together with the rest of the list.
		/// </summary>
		public Flowable MatchRule2Rest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return MatchRule2Element(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[]{((Compound)(exp.cdr)), env, globals}));
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchRule2Tail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchOptionalElement(exp, cframe, env, globals);
		}
		/// <summary>
		/// Tries the optional element both present and absent, carrying the outcome as a TRUE or
		/// FALSE car on a fresh compound so that MatchFlaggedTail handles both cases.
		/// </summary>
		public Flowable MatchOptionalElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// With nothing left, only the absent branch is tried; it fails because the tail still
			// needs a final element.
			if ((exp) == (Compound.nil))
				return MatchFlaggedTail(new Compound(Globals.FALSE, exp), cframe, env, globals);
			else
			{
				Flowable result = MatchOptionalFirst(exp.car, cframe, env, globals);
				if (result != KStream.theEmptyStream)
				{
					// Both branches can succeed. For (O t L), where O is an m44020 form, the
					// present branch yields flag TRUE with the tail scanned from (t L), and the
					// absent branch yields flag FALSE with O scanned as part of the z144023
					// segment.
					return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[]{exp, env, globals})).interleave((Forzable) MatchFlaggedTail(new Compound(Globals.FALSE, exp), cframe, env, globals));
				}
				else
					return MatchFlaggedTail(new Compound(Globals.FALSE, exp), cframe, env, globals);
			}
		}
		public Flowable MatchOptionalFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchOptionalExpression(exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds the flag from the car to m44022, then scans the cdr for the tail.
		/// </summary>
		public Flowable MatchFlaggedTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m44022, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return MatchTailPrefix(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same split loop as MatchRule3Prefix. Because MatchTailLast succeeds only at the final
		/// element, at most one split can match, and the label 2 continuation then scans from nil
		/// and yields nothing.
		/// </summary>
		public Flowable MatchTailPrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame oldcframe = cframe;
			Flowable result = null;
			SegmentAtom segatom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z144023, segatom));
			for (;(exp != Compound.nil);exp = exp.cdr,segatom.setEnd(exp))
			{
				if ((result = MatchTailLast(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[]{exp, iseg, oldcframe, env, globals}));
				}
			}
			return MatchTailLast(exp, cframe, env, globals);
		}
		public Flowable MatchTailLast(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
				return MatchTailElement(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchTailElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m43816)) != null)
				return MatchTailArguments(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchTailArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				if (AMHelper.isType(Symbols.m43824, exp.car, env, globals))
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z143817, exp.car));
				else
					return KStream.theEmptyStream;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts only an m44020 form.
		/// </summary>
		public Flowable MatchOptionalExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m44020)) != null)
				return MatchOptionalArguments(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchOptionalArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindOptionalSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds the whole argument list, from exp to its end, as one segment to z144021, so any
		/// argument list matches, including an empty one.
		/// </summary>
		public Flowable BindOptionalSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z144021, new SegmentAtom(exp, ((Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
			return cframe;
		}
		public Flowable MatchRule2Element(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts only an m44018 form.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m44018)) != null)
				return MatchRule2Arguments(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchRule2Arguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRule2Segment(exp, exp, cframe, env, globals);
		}
		public Flowable BindRule2Segment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds the whole argument list as the z144019 segment, with no count or type check.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z144019, new SegmentAtom(exp, ((Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
			return cframe;
		}
		/// <summary>
		/// The rebuilt list order is: the z144017 segment, m44018 applied to z144019, the m43850
		/// result chosen by the m44022 flag, m43816 applied to z143817, then the z144023 segment.
		/// The final element is thus moved ahead of the tail segment, and the whole list is passed
		/// to z144015.
		/// </summary>
		public Flowable BuildRule2(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.z144015).apply(env.lookupVariable(Symbols.z144017).cross(Compound.appendFunc, env.lookupVariable(Symbols.m44018).apply(env.lookupVariable(Symbols.z144019).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.m44022).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3652, 3651, this, env, globals)).cross(Compound.appendFunc, env.lookupVariable(Symbols.m43816).apply(env.lookupVariable(Symbols.z143817).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.z144023).cross(Compound.appendFunc, Compound.nil))))), null, globals);
		}
		/// <summary>
		/// Needs a list of exactly two elements: the first is bound as is to z144003, and the
		/// second must be an m43816 form.
		/// </summary>
		public Flowable MatchRule1(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// An empty list fails before any binding is made.
			if ((exp != Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z144003, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
				return MatchRule1Element(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchRule1Element(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m43816)) != null)
				return MatchRule1Arguments(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Unlike rule 0, exactly one argument of type m43824 is required, and it is bound alone
		/// rather than as a segment.
		/// </summary>
		public Flowable MatchRule1Arguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				if (!AMHelper.isType(Symbols.m43824, exp.car, env, globals))
					return KStream.theEmptyStream;
				else
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m43806, exp.car));
				}
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable BuildRule1(Environment env, Globals globals)
		{
			// The m43816 application is consed in front of the z144003 value. So input (a F),
			// where F is the m43816 form, becomes z144001 applied to (F' a), where F' is F rebuilt
			// from its arguments.
			return env.lookupVariable(Symbols.z144001).apply(env.lookupVariable(Symbols.m43816).apply(env.lookupVariable(Symbols.m43806).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.z144003).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Same shape as MatchRule1, but the m43816 form's arguments are bound as a segment with no
		/// count or type check.
		/// </summary>
		public Flowable MatchRule0(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((exp != Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z144003, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
				return MatchRule0Element(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchRule0Element(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m43816)) != null)
				return MatchRule0Arguments(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchRule0Arguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRule0Segment(exp, exp, cframe, env, globals);
		}
		public Flowable BindRule0Segment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds from exp to the end of the list, so an empty argument list also matches.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m43806, new SegmentAtom(exp, ((Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
			return cframe;
		}
		public Flowable BuildRule0(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.z144001).apply(env.lookupVariable(Symbols.m43816).apply(env.lookupVariable(Symbols.m43806).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.z144003).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Resumes work scheduled by flatmap and promises. For labels 0, 1, 6 and 8, arg is a
		/// stream whose head frame is built. For labels 3 and 4, arg is the frame matched so far.
		/// For labels 2, 5 and 7, state carries the position, segment start, prior frame,
		/// environment and globals.
		/// </summary>
		override public Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable result = null;
			switch(label)
			{
				case 0:
					// The adjoined environment passes through the static addjoinresult field
					// before it reaches the builder.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Frame) (arg.getHead())));
					result = BuildRule0(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Globals) (state[0])));
					break;
				
				case 1:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Frame) (arg.getHead())));
					result = BuildRule1(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Globals) (state[0])));
					break;
				
				case 2:
					// Restarts the tail scan one element past the split that was already returned.
					result = MatchTailPrefix(((Compound) state[0]).cdr, ((Compound) state[1]), ((Frame) state[2]), ((Environment) state[3]), ((Globals) state[4]));
					break;
				
				case 3:
					// The optional element matched, so the flag is TRUE and the tail scan starts
					// after that element.
					result = MatchFlaggedTail(new Compound(Globals.TRUE, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				
				case 4:
					result = MatchRule2Tail(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				
				case 5:
					result = MatchRule2Prefix(((Compound) state[0]).cdr, ((Compound) state[1]), ((Frame) state[2]), ((Environment) state[3]), ((Globals) state[4]));
					break;
				
				case 6:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Frame) (arg.getHead())));
					result = BuildRule2(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Globals) (state[0])));
					break;
				
				case 7:
					result = MatchRule3Prefix(((Compound) state[0]).cdr, ((Compound) state[1]), ((Frame) state[2]), ((Environment) state[3]), ((Globals) state[4]));
					break;
				
				case 8:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Frame) (arg.getHead())));
					result = BuildRule3(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Globals) (state[0])));
					break;
				
			}
			return result;
		}
		/// <summary>
		/// Selects the rule set (0 to 3) that apply runs.
		/// </summary>
		private int closureid = 0;
		public ExpressionClosure(int cid, Environment env, Globals globals):base(env)
		{
			this.closureid = cid;
		}
		/// <summary>
		/// With exp equal to z143575, every match frame is built lazily through flatmap, so a rule
		/// can produce several results. With any other exp, only the head frame is built, giving
		/// one result.
		/// </summary>
		override public Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable results = null;
			switch(closureid)
			{
				
				case 3:
					results = MatchRule3(args, env, globals);
					if (results != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						if (exp != Symbols.z143575)
							result = BuildRule3(env.adjoin(((Frame) results.getHead())), globals);
						else
							result = results.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[]{globals}));
					break;
				
				case 2:
					results = MatchRule2(args, env, globals);
					if (results != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						if (exp != Symbols.z143575)
							result = BuildRule2(env.adjoin(((Frame) results.getHead())), globals);
						else
							result = results.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[]{globals}));
					break;
				
				case 1:
					results = MatchRule1(args, env, globals);
					if (results != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						if (exp != Symbols.z143575)
							result = BuildRule1(env.adjoin(((Frame) results.getHead())), globals);
						else
							result = results.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{globals}));
					break;
				
				case 0:
					results = MatchRule0(args, env, globals);
					if (results != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						if (exp != Symbols.z143575)
							result = BuildRule0(env.adjoin(((Frame) results.getHead())), globals);
						else
							result = results.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{globals}));
					break;
				
			}
			// No match: z143575 gets the empty stream, a SymbolAtom exp is returned unchanged, and
			// anything else raises UnknownErrorException, whose message is the text of exp or a
			// fixed message when exp is null.
			if (results == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				if (exp == Symbols.z143575)
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					result = exp;
				else
					throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException((exp == null)?"Out of the language":exp.ToString());
			return result;
		}
	}
}
