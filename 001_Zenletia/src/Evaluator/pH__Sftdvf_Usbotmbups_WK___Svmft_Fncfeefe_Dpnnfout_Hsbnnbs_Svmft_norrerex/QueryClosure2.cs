/*
 * Implements four pattern-rewrite rules in one closure, and the constructor's id picks which rule
 * apply runs. Each rule matches the argument list against a nested pattern and produces a lazy
 * stream of binding frames. Segment variables are matched by trying every prefix length and
 * interleaving a promise for the next length. Each nested step hands its remaining list to a
 * numbered continuation that call dispatches back into this class. apply then adjoins a frame to
 * the closure's environment, and an Evaluate method rebuilds a new expression from the bound
 * variables: either only the first frame, or every frame through flatmap, depending on exp.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Fncfeefe_Dpnnfout_Hsbnnbs_Svmft_norrerex {

using Matcher = Zenletia.Kablok.Runtime.matcher.AMHelper;
using DomainMatcher = Zenletia.Kablok.Runtime.matcher.WfeHelper;
/// <summary>
/// Closure whose behaviour is fixed by closureid. Rules 0 and 1 take the arguments of a z144145
/// term buried in a nested call and splice them into a prefix segment higher up. Rules 2 and 3
/// rewrite an m43816 term of two operands around a middle element. The numeric labels passed to
/// GenericPromise and GenericInternalFunction must match the cases in call; changing one without
/// the other routes a continuation to the wrong method.
/// </summary>
public class QueryClosure2 : ClosureAtom {
	/// <summary>
	/// cid selects the rule for apply; only the values 0 to 3 have a case there. The environment is
	/// passed to the base class, and apply and call later adjoin matched frames to the inherited
	/// env.
	/// </summary>
	public QueryClosure2(int cid, Environment env, Globals globals) : base(env) {
		closureid = cid;
	}
	/// <summary>
	/// Rule selector set by the constructor and read by the switch in apply.
	/// </summary>
	private int closureid = 0;
	/// <summary>
	/// Matches args with the selected rule's parser, which returns a stream of frames or
	/// KStream.theEmptyStream. When exp is Symbols.z143575, every frame is rebuilt through flatmap
	/// with the continuation label (21, 20, 19 or 8) that call maps back to the same Evaluate
	/// method. Otherwise only the head frame is used. For a closureid outside 0 to 3 neither local
	/// is set and null is returned.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals) {
		Flowable result = null;
		Flowable extraInfo = null;
		switch (closureid) {
			case 3:
				// Rule 3: exactly two arguments, the second an m43816 term with exactly two
				// arguments.
				extraInfo=ParseSingleOperand(args, env, globals);
				if ( extraInfo != KStream.theEmptyStream ) {
					if ( exp != Symbols.z143575 ) {
						// Only the first matching frame is used; later alternatives in the stream
						// are not used on this path.
						result = EvaluateJoinPlan(env.adjoin((Frame)extraInfo.getHead()), globals);
					} else {
						// Label 21 in call adjoins each frame and runs EvaluateJoinPlan, so the
						// result joins the rewrites of all matches.
						result = extraInfo.flatmap(
					new GenericInternalFunction(this, 21, new object[] { globals })); } 		 }
				break;
			case 2:
				// Rule 2: same shape as rule 3, but both inner operands must pass Matcher.isType
				// with Symbols.m43824.
				extraInfo=ParseSingleOperandTyped(args, env, globals);
				if ( extraInfo != KStream.theEmptyStream ) {
					if ( exp != Symbols.z143575 ) {
						result = EvaluateTypedJoinPlan(env.adjoin((Frame)extraInfo.getHead()), globals);
					} else {
						result = extraInfo.flatmap(
					new GenericInternalFunction(this, 20, new object[] { globals })); } 		 }
				break;
			case 1:
				// Rule 1: the nested z144081, z144793, z144945, m43816, z144145 pattern.
				extraInfo=ParseSegmentOperands(args, env, globals);
				if ( extraInfo != KStream.theEmptyStream ) {
					if ( exp != Symbols.z143575 ) {
						result = EvaluateProjectionPlan(env.adjoin((Frame)extraInfo.getHead()), globals);
					} else {
						result = extraInfo.flatmap(
					new GenericInternalFunction(this, 19, new object[] { globals })); } 		 }
				break;
			case 0:
				// Rule 0: the same nesting as rule 1 without the outer z144081 level.
				extraInfo=ParseEmptyArguments(args, env, globals);
				if ( extraInfo != KStream.theEmptyStream ) {
					if ( exp != Symbols.z143575 ) {
						result = EvaluateDispatchPlan(env.adjoin((Frame)extraInfo.getHead()), globals);
					} else {
						result = extraInfo.flatmap(
					new GenericInternalFunction(this, 8, new object[] { globals })); } 		 }
				break;
		}
				// No match: in all-results mode the answer is an empty stream. A SymbolAtom exp is
				// returned unchanged. Anything else, including null, raises UnknownErrorException
				// with exp's text or "Out of the language".
				if (extraInfo == KStream.theEmptyStream) {
				 if ( exp == Symbols.z143575 ) { result = KStream.theEmptyStream;
				} else if ( exp is SymbolAtom ) { return exp; } else { throw new UnknownErrorException(exp == null ? "Out of the language":exp.ToString() ); } }
		return result;
	}
	/// <summary>
	/// Continuation dispatcher for the labels handed out in this class. Labels whose state[0] is a
	/// list (0, 2, 5, 7, 9, 11, 14, 16, 18) are segment-loop promises: they restart the matching
	/// Process method one cell further along, with the pre-segment frame in state[2], so the next
	/// prefix length is tried. Labels 1, 3, 4, 6, 10, 12, 13, 15 and 17 receive a matched frame as
	/// arg and bind what follows the matched element. Labels 8, 19, 20 and 21 come from apply's
	/// all-results mode.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg) {
		Flowable result = null;
		switch (label) {
			case 0:
				// Example: over (a b X), if a match was found with the empty prefix, resuming with
				// cdr passes (b X), so the z144155 segment now spans (a).
				result=ProcessDispatchCompound(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 1:
				// arg is the frame produced by matching a z144145 term; state[0] is the list after
				// that term.
				result=ParseCallArguments((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 2:
				result=ProcessArgumentCall(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 3:
				result=BindArgumentFunctor((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 4:
				result=BindArgumentTail((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 5:
				result=ProcessArgumentBody(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 6:
				result=BindArgumentList((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 7:
				result=ProcessArguments(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 8:
				// The adjoined environment passes through the shared static
				// InternalFunction.addjoinresult before evaluation; labels 8, 19, 20 and 21 each
				// overwrite it.
				InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
				result=EvaluateDispatchPlan(InternalFunction.addjoinresult,(Globals)state[0]);
				break;
			case 9:
				result=ProcessSegmentCompound(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 10:
				result=ParseOperandRestList((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 11:
				result=ProcessOperandBody(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 12:
				result=ParseOperandTail((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 13:
				result=BindLastOperand((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 14:
				result=ProcessOperandRest(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 15:
				result=ParseSegmentPair((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 16:
				result=ProcessSegmentRest(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 17:
				result=ParseSegmentBody((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 18:
				result=ProcessSegmentOperands(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 19:
				InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
				result=EvaluateProjectionPlan(InternalFunction.addjoinresult,(Globals)state[0]);
				break;
			case 20:
				InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
				result=EvaluateTypedJoinPlan(InternalFunction.addjoinresult,(Globals)state[0]);
				break;
			case 21:
				InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
				result=EvaluateJoinPlan(InternalFunction.addjoinresult,(Globals)state[0]);
				break;
		}
		return result;
	}
	/// <summary>
	/// Builds rule 0's output from the bindings: a z144015 term whose arguments are the rewritten
	/// prefix from ResolveDispatchBindings, then a rebuilt z144793 term, then the m44230 rest.
	/// Inside it, the z144945 term's first argument becomes an m43816 term holding z144227 followed
	/// directly by m44228. The z144145 element that sat between them is therefore dropped here, and
	/// its arguments z143817 reappear in the prefix instead. appendFunc splices a bound segment,
	/// while consFunc adds one term.
	/// </summary>
	public Flowable EvaluateDispatchPlan(Environment env, Globals globals) {
		return env.lookupVariable(Symbols.z144015)
			.apply(
			ResolveDispatchBindings(env, globals)
			.cross(Compound.appendFunc, env.lookupVariable(Symbols.z144793)
				.apply(
				env.lookupVariable(Symbols.m43556)
				.cross(Compound.appendFunc, env.lookupVariable(Symbols.z144945)
					.apply(
					env.lookupVariable(Symbols.m43816)
					.apply(
					env.lookupVariable(Symbols.z144227)
					.cross(Compound.appendFunc, env.lookupVariable(Symbols.m44228)
						.cross(Compound.appendFunc, Compound.nil))
						, null, globals)
						.cross(Compound.consFunc, env.lookupVariable(Symbols.m44946)
							.cross(Compound.appendFunc, Compound.nil))
						, null, globals)
							.cross(Compound.consFunc, env.lookupVariable(Symbols.z144947)
								.cross(Compound.consFunc, Compound.nil)))
							, null, globals)
							.cross(Compound.consFunc, env.lookupVariable(Symbols.m44230)
								.cross(Compound.appendFunc, Compound.nil)))
							, null, globals);
	}
	/// <summary>
	/// Rewrites the z144139 prefix segment and wraps the result in an m43850 term. If the prefix
	/// ends with a z144145 term, the output keeps the elements before it (z144155). It then inserts
	/// a z144169 term over TranslationConstants.m44170 and replaces that last term with a z144145
	/// term whose arguments are its old ones (m44142) followed by z143817. Otherwise the whole
	/// prefix is kept and a new z144145 term over z143817 is appended. Only the head frame of a
	/// match is used.
	/// </summary>
	public Flowable ResolveDispatchBindings(Environment env, Globals globals) {
		Sexp expr=env.lookupVariable(Symbols.z144139).getHead();
		Flowable result = null;
		Frame cframe = PairFrame.nil;
		if ((result=ParseDispatchAtom(expr, cframe, env, globals)) != KStream.theEmptyStream) {
			// Example: prefix elements p and a z144145 term over x, with z143817 bound to y, give
			// an m43850 term over p, a z144169 term, and a z144145 term over x and y.
			env = env.adjoin((Frame)result.getHead());
			return env.lookupVariable(Symbols.m43850)
				.apply(
				env.lookupVariable(Symbols.z144155)
				.cross(Compound.appendFunc, env.lookupVariable(Symbols.z144169)
					.apply(((Sexp)TranslationConstants.m44170).cross(Compound.consFunc, Compound.nil), null, globals)
					.cross(Compound.consFunc, env.lookupVariable(Symbols.z144145)
						.apply(env.lookupVariable(Symbols.m44142).cross(Compound.appendFunc, env.lookupVariable(Symbols.z143817).cross(Compound.appendFunc, Compound.nil)), null, globals)
						.cross(Compound.consFunc, Compound.nil)))
				, null, globals);
		} else if ((result=KeepDispatchFrame(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
			// KeepDispatchFrame hands back the empty frame it is given, so this branch adds no
			// bindings and reads z144139 from env as already bound.
			env = env.adjoin((Frame)result.getHead());
			return env.lookupVariable(Symbols.m43850)
				.apply(
				env.lookupVariable(Symbols.z144139)
				.cross(Compound.appendFunc, env.lookupVariable(Symbols.z144145)
					.apply(env.lookupVariable(Symbols.z143817).cross(Compound.appendFunc, Compound.nil), null, globals)
					.cross(Compound.consFunc, Compound.nil))
				, null, globals);
		}
		// Reached only when neither branch yields a frame.
		return Globals.FALSE;
	}
	/// <summary>
	/// Match step that accepts any expression and returns the given frame without adding bindings.
	/// </summary>
	public Flowable KeepDispatchFrame(Sexp expr, Frame cframe, Environment env, Globals globals) {
		return cframe;
	}
	/// <summary>
	/// Only a SegmentAtom prefix is examined, with its elements matched as a list. Any other value
	/// gives the empty stream, which sends the caller to its fallback branch.
	/// </summary>
	public Flowable ParseDispatchAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ( exp is SegmentAtom ) { return ParseDispatchCompound(((SegmentAtom) exp).segmentValue(), cframe, env, globals); }
		return KStream.theEmptyStream;
	}
	public Flowable ParseDispatchCompound(Compound exp, Frame cframe, Environment env, Globals globals) {
		
		return ProcessDispatchCompound(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Segment loop: binds z144155 to the cells from iseg up to exp, then tries to match the
	/// remainder. The SegmentAtom bound in the frame is the same object that setEnd grows in place,
	/// so each pass widens the binding without building a new frame. On the first success the
	/// matches are interleaved with a promise (label 0) that resumes one cell later, producing the
	/// remaining prefix lengths lazily. Example over (a b X) with X a z144145 term: prefixes () and
	/// (a) fail, and prefix (a b) matches.
	/// </summary>
	public Flowable ProcessDispatchCompound(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		// iframe keeps the frame without this segment binding, and the promise restarts from it so
		// the binding is added fresh for each later prefix length.
		Frame iframe = cframe;
		Flowable result = null;
		SegmentAtom listSegment = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(Symbols.z144155, listSegment));
		for (; exp != Compound.nil; exp=exp.cdr, listSegment.setEnd(exp)) {
			if ((result=ParseSingleDispatch(exp, cframe, env, globals)) != KStream.theEmptyStream) {
				Flowable e=result;
				QueryClosure2 t=this;
				int l=0;
				object[] s=new object[5];
				s[0]=exp;
				s[1]=iseg;
				s[2]=iframe;
				s[3]=env;
				s[4]=globals;
				return e.interleave(new GenericPromise(t,l,s));
			}
		}
		// After the loop exp is nil and the segment spans the whole list; ParseSingleDispatch
		// returns the empty stream for nil.
		return ParseSingleDispatch(exp, cframe, env, globals);
	}
	/// <summary>
	/// Requires exactly one element left, and it must be a z144145 term, so the dispatch segment is
	/// everything before a final z144145 term.
	/// </summary>
	public Flowable ParseSingleDispatch(Compound exp, Frame cframe, Environment env, Globals globals) {
		
		if ( exp != Compound.nil && exp.cdr == Compound.nil ) { return ParseDispatchFunctor(exp.car, cframe, env, globals); }
		return KStream.theEmptyStream;
	}
	public Flowable ParseDispatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
		
		// A null from wfeFunctorCheckExpression means the check against z144145 failed. On success
		// the result is cast to Compound and its cdr, the arguments after the head, is matched.
		if ( (exp=DomainMatcher.wfeFunctorCheckExpression(exp, Symbols.z144145)) != null ) { return ParseDispatchBody(((Compound)exp).cdr, cframe, env, globals); }
		return KStream.theEmptyStream;
	}
	public Flowable ParseDispatchBody(Compound exp, Frame cframe, Environment env, Globals globals) {
		
		return BindDispatchBody(exp, exp, cframe, env, globals);
	}
	public Flowable BindDispatchBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		// Binds m44142 to all of the term's arguments; the assignment to cframe only supplies the
		// return value.
		return cframe=cframe.addBinding(new Binding(Symbols.m44142, new SegmentAtom(exp, Compound.nil)));
	}
	/// <summary>
	/// Starts rule 0 from an empty frame, with the whole argument list as the first segment search.
	/// </summary>
	public Flowable ParseEmptyArguments(Compound exp, Environment env, Globals globals) {
		Frame cframe = PairFrame.nil;
		return ProcessArguments(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Same segment loop as ProcessDispatchCompound, binding z144139 to the prefix before a z144793
	/// term; promise label 7 resumes it.
	/// </summary>
	public Flowable ProcessArguments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		Frame iframe = cframe;
		Flowable result = null;
		SegmentAtom listSegment = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(Symbols.z144139, listSegment));
		for (; exp != Compound.nil; exp=exp.cdr, listSegment.setEnd(exp)) {
			if ((result=ProcessArgumentList(exp, cframe, env, globals)) != KStream.theEmptyStream) {
				Flowable e=result;
				QueryClosure2 t=this;
				int l=7;
				object[] s=new object[5];
				s[0]=exp;
				s[1]=iseg;
				s[2]=iframe;
				s[3]=env;
				s[4]=globals;
				return e.interleave(new GenericPromise(t,l,s));
			}
		}
		return ProcessArgumentList(exp, cframe, env, globals);
	}
	/// <summary>
	/// Matches the current element as a z144793 term, then for each resulting frame label 6 binds
	/// the elements after it as m44230. The remainder may have any length, unlike the dispatch
	/// search, which needs exactly one element.
	/// </summary>
	public Flowable ProcessArgumentList(Compound exp, Frame cframe, Environment env, Globals globals) {
		
		if ( exp != Compound.nil ) {
			Flowable result=ParseArgumentHead(exp.car, cframe, env, globals);
			QueryClosure2 t=this;
			int l=6;
			object[] s=new object[3];
			s[0]=exp.cdr;
			s[1]=env;
			s[2]=globals;
			return result.flatmap(new GenericInternalFunction(t, l, s)); } 
		return KStream.theEmptyStream; }
	/// <summary>
	/// Reached through label 6 with the frame from the z144793 match.
	/// </summary>
	public Flowable BindArgumentList(Compound exp, Frame cframe, Environment env, Globals globals) {
		
		return BindArgumentListSegment(exp, exp, cframe, env, globals);
	}
	public Flowable BindArgumentListSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe=cframe.addBinding(new Binding(Symbols.m44230, new SegmentAtom(exp, Compound.nil)));
	}
	public Flowable ParseArgumentHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
		
		// The z144793 term's arguments go to the next segment loop.
		if ( (exp=DomainMatcher.wfeFunctorCheckExpression(exp, Symbols.z144793)) != null ) { return ParseArgumentBody(((Compound)exp).cdr, cframe, env, globals); }
		return KStream.theEmptyStream;
	}
	public Flowable ParseArgumentBody(Compound exp, Frame cframe, Environment env, Globals globals) {
		
		return ProcessArgumentBody(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Segment loop over the z144793 term's arguments: m43556 is the prefix before the z144945
	/// term, and label 5 resumes it.
	/// </summary>
	public Flowable ProcessArgumentBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		Frame iframe = cframe;
		Flowable result = null;
		SegmentAtom listSegment = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(Symbols.m43556, listSegment));
		for (; exp != Compound.nil; exp=exp.cdr, listSegment.setEnd(exp)) {
			if ((result=ProcessArgumentTail(exp, cframe, env, globals)) != KStream.theEmptyStream) {
				Flowable e=result;
				QueryClosure2 t=this;
				int l=5;
				object[] s=new object[5];
				s[0]=exp;
				s[1]=iseg;
				s[2]=iframe;
				s[3]=env;
				s[4]=globals;
				return e.interleave(new GenericPromise(t,l,s));
			}
		}
		return ProcessArgumentTail(exp, cframe, env, globals);
	}
	/// <summary>
	/// Matches a z144945 term at the current cell; label 4 then requires exactly one element after
	/// it.
	/// </summary>
	public Flowable ProcessArgumentTail(Compound exp, Frame cframe, Environment env, Globals globals) {
		
		if ( exp != Compound.nil ) {
			Flowable result=ParseArgumentFunctor(exp.car, cframe, env, globals);
			QueryClosure2 t=this;
			int l=4;
			object[] s=new object[3];
			s[0]=exp.cdr;
			s[1]=env;
			s[2]=globals;
			return result.flatmap(new GenericInternalFunction(t, l, s)); } 
		return KStream.theEmptyStream; }
	/// <summary>
	/// Succeeds only when exactly one element remains. That element itself, not a segment, is bound
	/// to z144947. Zero, two or more leftover elements reject the frame.
	/// </summary>
	public Flowable BindArgumentTail(Compound exp, Frame cframe, Environment env, Globals globals) {
		
		if ( exp != Compound.nil && exp.cdr == Compound.nil ) {
			cframe=cframe.addBinding(new Binding(Symbols.z144947, exp.car));
			return cframe; } 
		return KStream.theEmptyStream; }
	public Flowable ParseArgumentFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
		
		if ( (exp=DomainMatcher.wfeFunctorCheckExpression(exp, Symbols.z144945)) != null ) { return ParseArgumentFunctorBody(((Compound)exp).cdr, cframe, env, globals); }
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Requires the z144945 term to have at least one argument. The first must be an m43816 term,
	/// and label 3 binds the rest as m44946. An argument-less z144945 term fails.
	/// </summary>
	public Flowable ParseArgumentFunctorBody(Compound exp, Frame cframe, Environment env, Globals globals) {
		
		if ( exp != Compound.nil ) {
			Flowable result=ParseArgumentCall(exp.car, cframe, env, globals);
			QueryClosure2 t=this;
			int l=3;
			object[] s=new object[3];
			s[0]=exp.cdr;
			s[1]=env;
			s[2]=globals;
			return result.flatmap(new GenericInternalFunction(t, l, s)); } 
		return KStream.theEmptyStream; }
	public Flowable BindArgumentFunctor(Compound exp, Frame cframe, Environment env, Globals globals) {
		
		return BindArgumentValue(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// m44946 is the rest of the z144945 term's arguments after the m43816 term.
	/// </summary>
	public Flowable BindArgumentValue(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe=cframe.addBinding(new Binding(Symbols.m44946, new SegmentAtom(exp, Compound.nil)));
	}
	public Flowable ParseArgumentCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
		
		if ( (exp=DomainMatcher.wfeFunctorCheckExpression(exp, Symbols.m43816)) != null ) { return ParseArgumentCallBody(((Compound)exp).cdr, cframe, env, globals); }
		return KStream.theEmptyStream;
	}
	public Flowable ParseArgumentCallBody(Compound exp, Frame cframe, Environment env, Globals globals) {
		
		return ProcessArgumentCall(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Segment loop over the m43816 term's arguments: z144227 is the prefix before a z144145 term,
	/// and label 2 resumes one cell later.
	/// </summary>
	public Flowable ProcessArgumentCall(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		Frame iframe = cframe;
		Flowable result = null;
		SegmentAtom listSegment = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(Symbols.z144227, listSegment));
		for (; exp != Compound.nil; exp=exp.cdr, listSegment.setEnd(exp)) {
			if ((result=ProcessCallList(exp, cframe, env, globals)) != KStream.theEmptyStream) {
				Flowable e=result;
				QueryClosure2 t=this;
				int l=2;
				object[] s=new object[5];
				s[0]=exp;
				s[1]=iseg;
				s[2]=iframe;
				s[3]=env;
				s[4]=globals;
				return e.interleave(new GenericPromise(t,l,s));
			}
		}
		return ProcessCallList(exp, cframe, env, globals);
	}
	/// <summary>
	/// Matches the current cell as a z144145 term, whose arguments become z143817 through
	/// ParseCallHead. Label 1 then binds everything after it as m44228.
	/// </summary>
	public Flowable ProcessCallList(Compound exp, Frame cframe, Environment env, Globals globals) {
		
		if ( exp != Compound.nil ) {
			Flowable result=ParseCallHead(exp.car, cframe, env, globals);
			QueryClosure2 t=this;
			int l=1;
			object[] s=new object[3];
			s[0]=exp.cdr;
			s[1]=env;
			s[2]=globals;
			return result.flatmap(new GenericInternalFunction(t, l, s)); } 
		return KStream.theEmptyStream; }
	public Flowable ParseCallArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
		
		return BindCallArguments(exp, exp, cframe, env, globals);
	}
	public Flowable BindCallArguments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe=cframe.addBinding(new Binding(Symbols.m44228, new SegmentAtom(exp, Compound.nil)));
	}
	public Flowable ParseCallHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
		
		if ( (exp=DomainMatcher.wfeFunctorCheckExpression(exp, Symbols.z144145)) != null ) { return ParseCallBody(((Compound)exp).cdr, cframe, env, globals); }
		return KStream.theEmptyStream;
	}
	public Flowable ParseCallBody(Compound exp, Frame cframe, Environment env, Globals globals) {
		
		return BindCallHead(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// z143817 holds the arguments of the innermost z144145 term; ResolveDispatchBindings splices
	/// them into the prefix term.
	/// </summary>
	public Flowable BindCallHead(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe=cframe.addBinding(new Binding(Symbols.z143817, new SegmentAtom(exp, Compound.nil)));
	}
	/// <summary>
	/// Rule 1's output is an m44060 term over m44302, a rebuilt z144081 term and the z144383 rest.
	/// The z144081 term holds the rewritten z144305 prefix from ResolveSegmentBindings, the same
	/// z144793 rebuild as EvaluateDispatchPlan, then m44382. Apart from this extra wrapping level,
	/// the rewrite is the same as rule 0.
	/// </summary>
	public Flowable EvaluateProjectionPlan(Environment env, Globals globals) {
		return env.lookupVariable(Symbols.m44060)
			.apply(
			env.lookupVariable(Symbols.m44302)
			.cross(Compound.appendFunc, env.lookupVariable(Symbols.z144081)
				.apply(
				ResolveSegmentBindings(env, globals)
				.cross(Compound.appendFunc, env.lookupVariable(Symbols.z144793)
					.apply(
					env.lookupVariable(Symbols.m43556)
					.cross(Compound.appendFunc, env.lookupVariable(Symbols.z144945)
						.apply(
						env.lookupVariable(Symbols.m43816)
						.apply(
						env.lookupVariable(Symbols.z144227)
						.cross(Compound.appendFunc, env.lookupVariable(Symbols.m44228)
							.cross(Compound.appendFunc, Compound.nil))
							, null, globals)
							.cross(Compound.consFunc, env.lookupVariable(Symbols.m44946)
								.cross(Compound.appendFunc, Compound.nil))
							, null, globals)
								.cross(Compound.consFunc, env.lookupVariable(Symbols.z144947)
									.cross(Compound.consFunc, Compound.nil)))
								, null, globals)
								.cross(Compound.consFunc, env.lookupVariable(Symbols.m44382)
									.cross(Compound.appendFunc, Compound.nil)))
								, null, globals)
								.cross(Compound.consFunc, env.lookupVariable(Symbols.z144383)
									.cross(Compound.appendFunc, Compound.nil)))
								, null, globals);
	}
	/// <summary>
	/// Same two-branch rewrite as ResolveDispatchBindings, but on the z144305 segment bound by rule
	/// 1. The fallback keeps z144305 whole and appends a z144145 term over z143817.
	/// </summary>
	public Flowable ResolveSegmentBindings(Environment env, Globals globals) {
		Sexp expr=env.lookupVariable(Symbols.z144305).getHead();
		Flowable result = null;
		Frame cframe = PairFrame.nil;
		if ((result=ParseSegmentAtom(expr, cframe, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame)result.getHead());
			return env.lookupVariable(Symbols.m43850)
				.apply(
				env.lookupVariable(Symbols.z144155)
				.cross(Compound.appendFunc, env.lookupVariable(Symbols.z144169)
					.apply(((Sexp)TranslationConstants.m44170).cross(Compound.consFunc, Compound.nil), null, globals)
					.cross(Compound.consFunc, env.lookupVariable(Symbols.z144145)
						.apply(env.lookupVariable(Symbols.m44142).cross(Compound.appendFunc, env.lookupVariable(Symbols.z143817).cross(Compound.appendFunc, Compound.nil)), null, globals)
						.cross(Compound.consFunc, Compound.nil)))
				, null, globals);
		} else if ((result=KeepFrame(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame)result.getHead());
			return env.lookupVariable(Symbols.m43850)
				.apply(
				env.lookupVariable(Symbols.z144305)
				.cross(Compound.appendFunc, env.lookupVariable(Symbols.z144145)
					.apply(env.lookupVariable(Symbols.z143817).cross(Compound.appendFunc, Compound.nil), null, globals)
					.cross(Compound.consFunc, Compound.nil))
				, null, globals);
		}
		return Globals.FALSE;
	}
	/// <summary>
	/// Accepts any expression and returns the given frame unchanged.
	/// </summary>
	public Flowable KeepFrame(Sexp expr, Frame cframe, Environment env, Globals globals) {
		return cframe;
	}
	/// <summary>
	/// Non-segment values give the empty stream and push the caller to KeepFrame.
	/// </summary>
	public Flowable ParseSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ( exp is SegmentAtom ) { return ParseSegmentCompound(((SegmentAtom) exp).segmentValue(), cframe, env, globals); }
		return KStream.theEmptyStream;
	}
	public Flowable ParseSegmentCompound(Compound exp, Frame cframe, Environment env, Globals globals) {
		
		return ProcessSegmentCompound(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Segment loop for rule 1's z144305 prefix, binding z144155 before a final z144145 term. It
	/// matches ProcessDispatchCompound except that its promise uses label 9.
	/// </summary>
	public Flowable ProcessSegmentCompound(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		Frame iframe = cframe;
		Flowable result = null;
		SegmentAtom listSegment = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(Symbols.z144155, listSegment));
		for (; exp != Compound.nil; exp=exp.cdr, listSegment.setEnd(exp)) {
			if ((result=ParseSingleSegment(exp, cframe, env, globals)) != KStream.theEmptyStream) {
				Flowable e=result;
				QueryClosure2 t=this;
				int l=9;
				object[] s=new object[5];
				s[0]=exp;
				s[1]=iseg;
				s[2]=iframe;
				s[3]=env;
				s[4]=globals;
				return e.interleave(new GenericPromise(t,l,s));
			}
		}
		return ParseSingleSegment(exp, cframe, env, globals);
	}
	/// <summary>
	/// Same exactly-one-element-left check as ParseSingleDispatch.
	/// </summary>
	public Flowable ParseSingleSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
		
		if ( exp != Compound.nil && exp.cdr == Compound.nil ) { return ParseSingleSegmentFunctor(exp.car, cframe, env, globals); }
		return KStream.theEmptyStream;
	}
	public Flowable ParseSingleSegmentFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
		
		if ( (exp=DomainMatcher.wfeFunctorCheckExpression(exp, Symbols.z144145)) != null ) { return ParseSingleSegmentBody(((Compound)exp).cdr, cframe, env, globals); }
		return KStream.theEmptyStream;
	}
	public Flowable ParseSingleSegmentBody(Compound exp, Frame cframe, Environment env, Globals globals) {
		
		return BindSingleSegment(exp, exp, cframe, env, globals);
	}
	public Flowable BindSingleSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe=cframe.addBinding(new Binding(Symbols.m44142, new SegmentAtom(exp, Compound.nil)));
	}
	/// <summary>
	/// Starts rule 1 with an empty frame over the full argument list.
	/// </summary>
	public Flowable ParseSegmentOperands(Compound exp, Environment env, Globals globals) {
		Frame cframe = PairFrame.nil;
		return ProcessSegmentOperands(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Outermost segment loop of rule 1: m44302 is the prefix before a z144081 term, resumed
	/// through label 18.
	/// </summary>
	public Flowable ProcessSegmentOperands(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		Frame iframe = cframe;
		Flowable result = null;
		SegmentAtom listSegment = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(Symbols.m44302, listSegment));
		for (; exp != Compound.nil; exp=exp.cdr, listSegment.setEnd(exp)) {
			if ((result=ProcessFirstElement(exp, cframe, env, globals)) != KStream.theEmptyStream) {
				Flowable e=result;
				QueryClosure2 t=this;
				int l=18;
				object[] s=new object[5];
				s[0]=exp;
				s[1]=iseg;
				s[2]=iframe;
				s[3]=env;
				s[4]=globals;
				return e.interleave(new GenericPromise(t,l,s));
			}
		}
		return ProcessFirstElement(exp, cframe, env, globals);
	}
	/// <summary>
	/// Matches the z144081 term at this cell; label 17 binds the elements after it as z144383.
	/// </summary>
	public Flowable ProcessFirstElement(Compound exp, Frame cframe, Environment env, Globals globals) {
		
		if ( exp != Compound.nil ) {
			Flowable result=ParseFunctorHead(exp.car, cframe, env, globals);
			QueryClosure2 t=this;
			int l=17;
			object[] s=new object[3];
			s[0]=exp.cdr;
			s[1]=env;
			s[2]=globals;
			return result.flatmap(new GenericInternalFunction(t, l, s)); } 
		return KStream.theEmptyStream; }
	public Flowable ParseSegmentBody(Compound exp, Frame cframe, Environment env, Globals globals) {
		
		return BindSegmentValue(exp, exp, cframe, env, globals);
	}
	public Flowable BindSegmentValue(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe=cframe.addBinding(new Binding(Symbols.z144383, new SegmentAtom(exp, Compound.nil)));
	}
	public Flowable ParseFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
		
		if ( (exp=DomainMatcher.wfeFunctorCheckExpression(exp, Symbols.z144081)) != null ) { return ParseSegmentRest(((Compound)exp).cdr, cframe, env, globals); }
		return KStream.theEmptyStream;
	}
	public Flowable ParseSegmentRest(Compound exp, Frame cframe, Environment env, Globals globals) {
		
		return ProcessSegmentRest(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Segment loop inside the z144081 term: z144305 is the prefix before a z144793 term, and label
	/// 16 resumes it.
	/// </summary>
	public Flowable ProcessSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		Frame iframe = cframe;
		Flowable result = null;
		SegmentAtom listSegment = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(Symbols.z144305, listSegment));
		for (; exp != Compound.nil; exp=exp.cdr, listSegment.setEnd(exp)) {
			if ((result=ProcessElementPair(exp, cframe, env, globals)) != KStream.theEmptyStream) {
				Flowable e=result;
				QueryClosure2 t=this;
				int l=16;
				object[] s=new object[5];
				s[0]=exp;
				s[1]=iseg;
				s[2]=iframe;
				s[3]=env;
				s[4]=globals;
				return e.interleave(new GenericPromise(t,l,s));
			}
		}
		return ProcessElementPair(exp, cframe, env, globals);
	}
	/// <summary>
	/// Matches the z144793 term; label 15 binds what follows it inside z144081 as m44382.
	/// </summary>
	public Flowable ProcessElementPair(Compound exp, Frame cframe, Environment env, Globals globals) {
		
		if ( exp != Compound.nil ) {
			Flowable result=ParseFunctorOperands(exp.car, cframe, env, globals);
			QueryClosure2 t=this;
			int l=15;
			object[] s=new object[3];
			s[0]=exp.cdr;
			s[1]=env;
			s[2]=globals;
			return result.flatmap(new GenericInternalFunction(t, l, s)); } 
		return KStream.theEmptyStream; }
	public Flowable ParseSegmentPair(Compound exp, Frame cframe, Environment env, Globals globals) {
		
		return BindSegmentPair(exp, exp, cframe, env, globals);
	}
	public Flowable BindSegmentPair(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe=cframe.addBinding(new Binding(Symbols.m44382, new SegmentAtom(exp, Compound.nil)));
	}
	public Flowable ParseFunctorOperands(Sexp exp, Frame cframe, Environment env, Globals globals) {
		
		if ( (exp=DomainMatcher.wfeFunctorCheckExpression(exp, Symbols.z144793)) != null ) { return ParseOperandRest(((Compound)exp).cdr, cframe, env, globals); }
		return KStream.theEmptyStream;
	}
	public Flowable ParseOperandRest(Compound exp, Frame cframe, Environment env, Globals globals) {
		
		return ProcessOperandRest(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Segment loop inside the z144793 term: m43556 precedes the z144945 term, and label 14 resumes
	/// it.
	/// </summary>
	public Flowable ProcessOperandRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		Frame iframe = cframe;
		Flowable result = null;
		SegmentAtom listSegment = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(Symbols.m43556, listSegment));
		for (; exp != Compound.nil; exp=exp.cdr, listSegment.setEnd(exp)) {
			if ((result=ProcessOperandList(exp, cframe, env, globals)) != KStream.theEmptyStream) {
				Flowable e=result;
				QueryClosure2 t=this;
				int l=14;
				object[] s=new object[5];
				s[0]=exp;
				s[1]=iseg;
				s[2]=iframe;
				s[3]=env;
				s[4]=globals;
				return e.interleave(new GenericPromise(t,l,s));
			}
		}
		return ProcessOperandList(exp, cframe, env, globals);
	}
	/// <summary>
	/// Matches the z144945 term; label 13 then demands exactly one element after it.
	/// </summary>
	public Flowable ProcessOperandList(Compound exp, Frame cframe, Environment env, Globals globals) {
		
		if ( exp != Compound.nil ) {
			Flowable result=ParseOperandHead(exp.car, cframe, env, globals);
			QueryClosure2 t=this;
			int l=13;
			object[] s=new object[3];
			s[0]=exp.cdr;
			s[1]=env;
			s[2]=globals;
			return result.flatmap(new GenericInternalFunction(t, l, s)); } 
		return KStream.theEmptyStream; }
	/// <summary>
	/// Same rule as BindArgumentTail: exactly one trailing element, bound as a single value to
	/// z144947.
	/// </summary>
	public Flowable BindLastOperand(Compound exp, Frame cframe, Environment env, Globals globals) {
		
		if ( exp != Compound.nil && exp.cdr == Compound.nil ) {
			cframe=cframe.addBinding(new Binding(Symbols.z144947, exp.car));
			return cframe; } 
		return KStream.theEmptyStream; }
	public Flowable ParseOperandHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
		
		if ( (exp=DomainMatcher.wfeFunctorCheckExpression(exp, Symbols.z144945)) != null ) { return ProcessOperandHead(((Compound)exp).cdr, cframe, env, globals); }
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// The first argument of the z144945 term must be an m43816 term, and label 12 binds the
	/// remaining arguments as m44946. An empty argument list fails.
	/// </summary>
	public Flowable ProcessOperandHead(Compound exp, Frame cframe, Environment env, Globals globals) {
		
		if ( exp != Compound.nil ) {
			Flowable result=ParseOperandFunctor(exp.car, cframe, env, globals);
			QueryClosure2 t=this;
			int l=12;
			object[] s=new object[3];
			s[0]=exp.cdr;
			s[1]=env;
			s[2]=globals;
			return result.flatmap(new GenericInternalFunction(t, l, s)); } 
		return KStream.theEmptyStream; }
	public Flowable ParseOperandTail(Compound exp, Frame cframe, Environment env, Globals globals) {
		
		return BindOperandTail(exp, exp, cframe, env, globals);
	}
	public Flowable BindOperandTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe=cframe.addBinding(new Binding(Symbols.m44946, new SegmentAtom(exp, Compound.nil)));
	}
	public Flowable ParseOperandFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
		
		if ( (exp=DomainMatcher.wfeFunctorCheckExpression(exp, Symbols.m43816)) != null ) { return ParseOperandBody(((Compound)exp).cdr, cframe, env, globals); }
		return KStream.theEmptyStream;
	}
	public Flowable ParseOperandBody(Compound exp, Frame cframe, Environment env, Globals globals) {
		
		return ProcessOperandBody(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Segment loop inside the m43816 term: z144227 precedes a z144145 term, and label 11 resumes
	/// it.
	/// </summary>
	public Flowable ProcessOperandBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		Frame iframe = cframe;
		Flowable result = null;
		SegmentAtom listSegment = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(Symbols.z144227, listSegment));
		for (; exp != Compound.nil; exp=exp.cdr, listSegment.setEnd(exp)) {
			if ((result=ProcessOperandFirst(exp, cframe, env, globals)) != KStream.theEmptyStream) {
				Flowable e=result;
				QueryClosure2 t=this;
				int l=11;
				object[] s=new object[5];
				s[0]=exp;
				s[1]=iseg;
				s[2]=iframe;
				s[3]=env;
				s[4]=globals;
				return e.interleave(new GenericPromise(t,l,s));
			}
		}
		return ProcessOperandFirst(exp, cframe, env, globals);
	}
	/// <summary>
	/// Matches the z144145 term; label 10 binds the rest as m44228.
	/// </summary>
	public Flowable ProcessOperandFirst(Compound exp, Frame cframe, Environment env, Globals globals) {
		
		if ( exp != Compound.nil ) {
			Flowable result=ParseOperandCall(exp.car, cframe, env, globals);
			QueryClosure2 t=this;
			int l=10;
			object[] s=new object[3];
			s[0]=exp.cdr;
			s[1]=env;
			s[2]=globals;
			return result.flatmap(new GenericInternalFunction(t, l, s)); } 
		return KStream.theEmptyStream; }
	public Flowable ParseOperandRestList(Compound exp, Frame cframe, Environment env, Globals globals) {
		
		return BindOperandRestList(exp, exp, cframe, env, globals);
	}
	public Flowable BindOperandRestList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe=cframe.addBinding(new Binding(Symbols.m44228, new SegmentAtom(exp, Compound.nil)));
	}
	public Flowable ParseOperandCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
		
		if ( (exp=DomainMatcher.wfeFunctorCheckExpression(exp, Symbols.z144145)) != null ) { return ParseOperandCallBody(((Compound)exp).cdr, cframe, env, globals); }
		return KStream.theEmptyStream;
	}
	public Flowable ParseOperandCallBody(Compound exp, Frame cframe, Environment env, Globals globals) {
		
		return BindOperandCallSegment(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Binds z143817 to the innermost z144145 term's arguments.
	/// </summary>
	public Flowable BindOperandCallSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe=cframe.addBinding(new Binding(Symbols.z143817, new SegmentAtom(exp, Compound.nil)));
	}
	/// <summary>
	/// Rule 3 parser. The first argument is bound to m45078 whatever it is. Exactly one more must
	/// remain, and it must be an m43816 term. Empty args or any other count give the empty stream.
	/// Unlike the segment rules, this yields at most one frame.
	/// </summary>
	public Flowable ParseSingleOperand(Compound exp, Environment env, Globals globals) {
		Frame cframe = PairFrame.nil;
		if ( exp != Compound.nil ) {
			cframe=cframe.addBinding(new Binding(Symbols.m45078, exp.car));
			exp=exp.cdr;
		} else { return KStream.theEmptyStream; }
		if ( exp != Compound.nil && exp.cdr == Compound.nil ) { return ParseFunctorOperand(exp.car, cframe, env, globals); }
		return KStream.theEmptyStream;
	}
	public Flowable ParseFunctorOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
		
		if ( (exp=DomainMatcher.wfeFunctorCheckExpression(exp, Symbols.m43816)) != null ) { return ParseTwoOperands(((Compound)exp).cdr, cframe, env, globals); }
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// The m43816 term needs exactly two arguments, bound in order to z143817 and z143819. Example:
	/// arguments u v bind u and v, while u alone or u v w fail.
	/// </summary>
	public Flowable ParseTwoOperands(Compound exp, Frame cframe, Environment env, Globals globals) {
		
		if ( exp.Length() == 2 ) {
			cframe=cframe.addBinding(new Binding(Symbols.z143817, exp.car));
			exp=exp.cdr;
			cframe=cframe.addBinding(new Binding(Symbols.z143819, exp.car));
			exp=exp.cdr;
			return cframe; } 
		return KStream.theEmptyStream; }
	/// <summary>
	/// Rule 3 output: an m44226 term over three elements: an m43816 term over z143817 alone, the
	/// m45078 value, and an m43816 term over z143819 alone. Example: arguments k and an m43816 term
	/// over u and v become an m44226 term over an m43816 term of u, then k, then an m43816 term of
	/// v.
	/// </summary>
	public Flowable EvaluateJoinPlan(Environment env, Globals globals) {
		return env.lookupVariable(Symbols.m44226)
			.apply(
			env.lookupVariable(Symbols.m43816)
			.apply(env.lookupVariable(Symbols.z143817).cross(Compound.appendFunc, Compound.nil), null, globals)
			.cross(Compound.consFunc, env.lookupVariable(Symbols.m45078)
				.cross(Compound.consFunc, env.lookupVariable(Symbols.m43816)
					.apply(env.lookupVariable(Symbols.z143819).cross(Compound.appendFunc, Compound.nil), null, globals)
					.cross(Compound.consFunc, Compound.nil)))
			, null, globals);
	}
	/// <summary>
	/// Rule 2 parser with the same layout as ParseSingleOperand; the type check happens in
	/// ParseTwoTypedOperands.
	/// </summary>
	public Flowable ParseSingleOperandTyped(Compound exp, Environment env, Globals globals) {
		Frame cframe = PairFrame.nil;
		if ( exp != Compound.nil ) {
			cframe=cframe.addBinding(new Binding(Symbols.m45078, exp.car));
			exp=exp.cdr;
		} else { return KStream.theEmptyStream; }
		if ( exp != Compound.nil && exp.cdr == Compound.nil ) { return ParseFunctorOperandTyped(exp.car, cframe, env, globals); }
		return KStream.theEmptyStream;
	}
	public Flowable ParseFunctorOperandTyped(Sexp exp, Frame cframe, Environment env, Globals globals) {
		
		if ( (exp=DomainMatcher.wfeFunctorCheckExpression(exp, Symbols.m43816)) != null ) { return ParseTwoTypedOperands(((Compound)exp).cdr, cframe, env, globals); }
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Each of the two operands must pass Matcher.isType against Symbols.m43824, the first checked
	/// before the second. The first failure returns the empty stream and discards any partial
	/// bindings.
	/// </summary>
	public Flowable ParseTwoTypedOperands(Compound exp, Frame cframe, Environment env, Globals globals) {
		
		if ( exp.Length() == 2 ) {
			if ( Matcher.isType(Symbols.m43824, exp.car, env, globals) ) { cframe=cframe.addBinding(new Binding(Symbols.z143817, exp.car)); } else { return KStream.theEmptyStream; }
			exp=exp.cdr;
			if ( Matcher.isType(Symbols.m43824, exp.car, env, globals) ) { cframe=cframe.addBinding(new Binding(Symbols.z143819, exp.car)); } else { return KStream.theEmptyStream; }
			exp=exp.cdr;
			return cframe; } 
		return KStream.theEmptyStream; }
	/// <summary>
	/// Same construction as EvaluateJoinPlan, with the result headed by z144543 instead of m44226.
	/// </summary>
	public Flowable EvaluateTypedJoinPlan(Environment env, Globals globals) {
		return env.lookupVariable(Symbols.z144543)
			.apply(
			env.lookupVariable(Symbols.m43816)
			.apply(env.lookupVariable(Symbols.z143817).cross(Compound.appendFunc, Compound.nil), null, globals)
			.cross(Compound.consFunc, env.lookupVariable(Symbols.m45078)
				.cross(Compound.consFunc, env.lookupVariable(Symbols.m43816)
					.apply(env.lookupVariable(Symbols.z143819).cross(Compound.appendFunc, Compound.nil), null, globals)
					.cross(Compound.consFunc, Compound.nil)))
			, null, globals);
	}
}
}
