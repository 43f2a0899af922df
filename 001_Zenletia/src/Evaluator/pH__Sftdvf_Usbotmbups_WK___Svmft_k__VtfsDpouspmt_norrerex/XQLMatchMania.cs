/*
 * Implements closures that dispatch on argument patterns. Each instance stores a closure id, and
 * apply uses it to pick a matcher, which turns the argument list into a frame of symbol bindings
 * or into the empty stream, and a body, which runs in the closure's env extended with that frame.
 * When exp is CallXOperatorSymbol, most cases flat-map the body over every frame the matcher
 * yields, using GenericInternalFunction continuations; otherwise only the first frame is used.
 * Matchers walk Compound lists by car and cdr, bind fixed positions and wrap leftover elements in
 * SegmentAtom values. A failed match returns the empty stream, returns a symbol exp unchanged, or
 * throws.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_k__VtfsDpouspmt_norrerex
{
	using SymbolAtoms = Zenletia.Evaluator.UserControlRules.SymbolAtoms;
	public partial class PatternClosure:ClosureAtom
	{
		/// <summary>
		/// Set once by the constructor and read only by the switch in apply; an id outside 0–3
		/// matches no case.
		/// </summary>
		private int closureid = 0;
		/// <summary>
		/// env goes to ClosureAtom and is read back as env in apply, where matched frames are
		/// adjoined to it.
		/// </summary>
		public PatternClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) // closure
		{
			closureid = cid;
		}
		/// <summary>
		/// Every case follows the same pattern: run the matcher for the id, then, if it did not
		/// yield the empty stream, run that case's body on env adjoined with the matched frame.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// evaluate according to closure id
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// r stays null for an unknown closure id, so neither a body nor the fallback below
			// runs, and null is returned.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = null;
			switch(closureid)
			{
				// Without CallXOperatorSymbol, only the first frame, r.getHead(), extends env
				// before Fail runs. With it, each frame r yields goes to a continuation built from
				// this object, label 133 and the globals, and the resulting streams are flattened.
				case 3:
					r = BindExpression(args, env, globals);
					if (!ReferenceEquals(r, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
						if (!ReferenceEquals(exp, SymbolAtoms.CallXOperatorSymbol))
							result = Fail(env.adjoin(r.getHead()), globals);
						else
							result = r.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 133, new object[]{ globals }));
					break;
				// This case has no CallXOperatorSymbol branch, so even for that exp only the first
				// frame of r is used.
				case 2:
					r = MatchSingle(args, env, globals);
					if (!ReferenceEquals(r, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
						result = RunSolutions(env.adjoin(r.getHead()), globals);
					break;
				// Same split as case 3, with DefineBindingsAndRun as the single-frame body and
				// label 111 for the flat-mapped one.
				case 1:
					r = BindLeadingPair(args, env, globals);
					if (!ReferenceEquals(r, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
						if (!ReferenceEquals(exp, SymbolAtoms.CallXOperatorSymbol))
							result = DefineBindingsAndRun(env.adjoin(r.getHead()), globals);
						else
							result = r.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 111, new object[]{ globals }));
					break;
				// Same split again, with Evaluate as the single-frame body and label 53 for the
				// flat-mapped one.
				case 0:
					r = MatchArguments(args, env, globals);
					if (!ReferenceEquals(r, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
						if (!ReferenceEquals(exp, SymbolAtoms.CallXOperatorSymbol))
							result = Evaluate(env.adjoin(r.getHead()), globals);
						else
							result = r.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 53, new object[]{ globals }));
					break;
			}

			// Fallback when matching fails: a CallXOperatorSymbol request gets zero results, a
			// SymbolAtom exp is returned as itself, and any other exp throws with its text as the
			// message, or "Out of the language" when exp is null.
			if (ReferenceEquals(r, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				if (ReferenceEquals(exp, SymbolAtoms.CallXOperatorSymbol))
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
					if (exp is SymbolAtom)
						result = exp;
					else throw new UnknownErrorException((exp == null ? "Out of the language" : exp.ToString()));
			return result;
		}
	}

	/// <summary>
	/// Keeps its matchers and bodies in the class itself and overrides call, so the continuations
	/// it creates return here by label.
	/// </summary>
	public class PatternMatchClosure:ClosureAtom
	{
		/// <summary>
		/// Accepts exactly two arguments: ClassInfoSymbol is bound to the first, and the second
		/// goes to BindFunctorTail. Zero, one, or three or more arguments give the empty stream.
		/// Example: (c p) binds ClassInfo=c, then succeeds only if p passes the
		/// PropertyMarkerSymbol check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleParameter(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Each addBinding result is assigned back to cframe, and that frame is what a
			// successful chain finally returns.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!ReferenceEquals(exp, Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.ClassInfoSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil))
				return BindFunctorTail(exp.car, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFunctorTail(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A non-null result from wfeFunctorCheckExpression is cast to Compound, and its cdr
			// becomes the segment to bind; null means the check failed.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolAtoms.PropertyMarkerSymbol)) != null)
				return BindSegmentPattern(((Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentPattern(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Wraps the whole list in a SegmentAtom with a nil tail and binds it to
		/// PropertyItemsSymbol. The match succeeds even when that list is empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.PropertyItemsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Body for id 3 and continuation label 3: applies the value of SegmentSymbol, looked up in
		/// the match-extended environment, to an empty argument list with a null exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyNullaryCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(Compound.nil, null, globals);
		}
		
		/// <summary>
		/// Succeeds for exactly two arguments and binds nothing, returning the bare PairFrame.nil.
		/// Example: (a b) matches with no bindings, while (a) or (a b c) gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairLength(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 2)
			{
				exp = exp.cdr;
				exp = exp.cdr;
				
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Body for id 2; it performs the same SegmentSymbol lookup and zero-argument call as
		/// ApplyNullaryCall.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyNullaryOperator(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(Compound.nil, null, globals);
		}
		
		/// <summary>
		/// Accepts exactly one argument, which must be a SegmentAtom holding at least one element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleSegment(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil))
				return BindSegmentAtom(exp.car, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentAtom(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is SegmentAtom)
				return BindHeadThenSegment(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Splits the segment into HeadSymbol, its first element, and RestSymbol, a SegmentAtom of
		/// the remaining elements. Example: segment (x y z) binds Head=x and Rest=segment (y z);
		/// segment (x) binds Rest to an empty segment; an empty segment fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadThenSegment(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!ReferenceEquals(exp, Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.HeadSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return AddTailSegmentBinding(exp, exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddTailSegmentBinding(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.RestSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Read inside out: Rest is combined with nil through appendFunc and Head is put in front
		/// with consFunc, forming the argument list for one SegmentSymbol call. That result is
		/// consed onto nil, and the result of a zero-argument SegmentSymbol call is consed in
		/// front. The two-element list is then passed to GroupClassAttributesSymbol's value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildCrossProduct(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolAtoms.GroupClassAttributesSymbol).apply(env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(env.lookupVariable(SymbolAtoms.HeadSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.RestSymbol).cross(Compound.appendFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Accepts exactly two arguments: GroupedAttributesSymbol is bound to the first, and the
		/// second must be a non-empty SegmentAtom whose elements MatchRemainingSegments processes.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingPattern(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!ReferenceEquals(exp, Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.GroupedAttributesSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil))
				return MatchSegmentTail(exp.car, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTail(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is SegmentAtom)
				return MatchRemainingSegments(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches only the first segment element as a CallSymbol pair. Each frame that match
		/// yields continues at call label 0, which binds the remaining elements as
		/// RestAttributesSymbol. The state array holds rest, env and globals in that order because
		/// case 0 of call casts them by position.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemainingSegments(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!ReferenceEquals(exp, Compound.nil))
			{
				return MatchFunctorPair(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{ exp.cdr, env, globals }));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return AddSegmentFrameBinding(exp, exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentFrameBinding(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.RestAttributesSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// The cdr of the checked expression must hold exactly two values for BindPairValues to
		/// succeed.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorPair(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolAtoms.CallSymbol))!= null )
				return BindPairValues(((Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds AddSymbol to the first value and AttributeSymbol to the second, on top of the
		/// GroupedAttributes frame passed in; any other length fails. Example: (u v) gives Add=u
		/// and Attribute=v.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairValues(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.AddSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.AttributeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Attribute is consed onto nil and appended after GroupedAttributes to form the
		/// SegmentSymbol call's arguments. That result is consed in front of a one-element list
		/// holding RestAttributes, and the pair is passed to GroupClassAttributesSymbol's value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildPairCrossProduct(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolAtoms.GroupClassAttributesSymbol).apply(env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(env.lookupVariable(SymbolAtoms.GroupedAttributesSymbol).cross(Compound.appendFunc, env.lookupVariable(SymbolAtoms.AttributeSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.RestAttributesSymbol).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Entry point for the continuations this class creates: label picks the step, state holds
		/// the values captured when the continuation was made, and arg is one matched frame. An
		/// unknown label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Sexp arg)
		{
			// evaluate according to closure id
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch(label)
			{
				// arg is a frame that already holds GroupedAttributes, Add and Attribute, so this
				// step only adds RestAttributes.
				case 0:
					result = BindSegmentFrame((Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 1:
					// Labels 1–3 extend this closure's own env with the head of the frame. The
					// result is stored in the static InternalFunction.addjoinresult, which every
					// such call overwrites, and is read back at once as the builder's environment.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(arg.getHead());
					result = BuildPairCrossProduct(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				case 2:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(arg.getHead());
					result = BuildCrossProduct(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				case 3:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(arg.getHead());
					result = ApplyNullaryCall(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
			}
			return result;
		}
		/// <summary>
		/// Selects the case in apply: 0 leading pattern, 1 single segment, 2 two-item check, 3
		/// single parameter.
		/// </summary>
		private int closureid = 0;
		public PatternMatchClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) // closure
		{
			closureid = cid;
		}
		/// <summary>
		/// Same structure as PatternClosure.apply; the flat-mapped branches use labels 3, 2 and 1,
		/// each handled by the matching case of call.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// evaluate according to closure id
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = null;
			switch(closureid)
			{
				case 3:
					r = BindSingleParameter(args, env, globals);
					if (!ReferenceEquals(r, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
						if (!ReferenceEquals(exp, SymbolAtoms.CallXOperatorSymbol))
							result = ApplyNullaryCall(env.adjoin(r.getHead()), globals);
						else
							result = r.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[]{ globals }));
					break;
				// This case has no CallXOperatorSymbol branch, so only the first frame of r is
				// ever used.
				case 2:
					r = MatchPairLength(args, env, globals);
					if (!ReferenceEquals(r, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
						result = ApplyNullaryOperator(env.adjoin(r.getHead()), globals);
					break;
				case 1:
					r = MatchSingleSegment(args, env, globals);
					if (!ReferenceEquals(r, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
						if (!ReferenceEquals(exp, SymbolAtoms.CallXOperatorSymbol))
							result = BuildCrossProduct(env.adjoin(r.getHead()), globals);
						else
							result = r.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{ globals }));
					break;
				case 0:
					r = MatchLeadingPattern(args, env, globals);
					if (!ReferenceEquals(r, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
						if (!ReferenceEquals(exp, SymbolAtoms.CallXOperatorSymbol))
							result = BuildPairCrossProduct(env.adjoin(r.getHead()), globals);
						else
							result = r.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{ globals }));
					break;
			}

			// Same fallback as in PatternClosure: empty stream for CallXOperatorSymbol, exp itself
			// for any other SymbolAtom, otherwise UnknownErrorException.
			if (ReferenceEquals(r, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				if (ReferenceEquals(exp, SymbolAtoms.CallXOperatorSymbol))
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
					if (exp is SymbolAtom)
						result = exp;
					else throw new UnknownErrorException((exp == null ? "Out of the language" : exp.ToString()));
			return result;
		}
	}
}
