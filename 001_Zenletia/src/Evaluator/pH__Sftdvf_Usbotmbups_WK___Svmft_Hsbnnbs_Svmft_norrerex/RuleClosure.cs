/*
 * Rewrites argument lists of rule-like forms by pattern matching, with each RuleClosure instance
 * running one of four clause bodies picked by its closure id. apply runs that clause's matcher
 * over the argument list, and each matcher yields either a frame of bindings or
 * KStream.theEmptyStream. On a match, the first frame, or every frame when exp is
 * SymbolCatalog.CallXOperator, is adjoined to the closure's environment. The body builder then
 * assembles the result from the bound variables. Matchers that branch or defer work hand
 * continuations to flatmap and interleave as GenericInternalFunction or GenericPromise objects
 * with a numeric label, and those come back through call, which routes each label to its method.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Hsbnnbs_Svmft_norrerex
{
	/// <summary>
	/// Reached from the runtime through call and apply; every other public method is one step of a
	/// matcher or body builder, and they chain by returning a Frame or the empty stream.
	/// </summary>
	public class RuleClosure:Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{
	
	
			/// <summary>
			/// cid picks the clause body that apply runs, and env goes to the base ClosureAtom,
			/// where the body builders read it as env.
			/// </summary>
			public RuleClosure(System.Int32 cid,  Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals):base(env) {
			closureid=cid;
		
		}
		
		/// <summary>
		/// Only ids 0 to 3 have a branch in apply.
		/// </summary>
		private System.Int32 closureid=((System.Int32)0);
	
	/// <summary>
	/// Resumes a deferred step: label is the number given when the GenericInternalFunction or
	/// GenericPromise was built, and state is the object array saved with it, read back in the same
	/// order and casts. For flatmap continuations, arg is the frame produced by the previous step.
	/// For promise labels 1, 3 and 11, arg is ignored: state[0] is the position already tried, so
	/// its cdr is the next split point, and the saved frame is the one from before the segment
	/// binding.
	/// </summary>
	public override Flowable call( System.Int32 label,  System.Object[] state,  Kablok.Runtime.parser.sexpressions.Sexp arg ) {
		Flowable result=null;
		switch(label){
				case 0:
				result=RuleClauseStep((Compound)state[0],(Kablok.Runtime.evaluator.environments.Frame)arg,(Kablok.Runtime.evaluator.environments.Environment)state[1],(Kablok.Runtime.evaluator.Globals)state[2]);
				break;
				case 1:
				result=RuleEvaluationLoop(((Compound)state[0]).cdr,(Compound)state[1],(Kablok.Runtime.evaluator.environments.Frame)state[2],(Kablok.Runtime.evaluator.environments.Environment)state[3],(Kablok.Runtime.evaluator.Globals)state[4]);
				break;
				case 2:
				// Labels 2 and 12 are the per-frame bodies used when exp is CallXOperator; the
				// frame is taken from arg.getHead() and passed through the static
				// InternalFunction.addjoinresult, a field shared with any other code that writes
				// it.
				InternalFunction.addjoinresult=env.adjoin((Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
				result=BuildAssertion(InternalFunction.addjoinresult,(Kablok.Runtime.evaluator.Globals)state[0]);
				break;
				case 3:
				result=SegmentPatternLoop(((Compound)state[0]).cdr,(Compound)state[1],(Kablok.Runtime.evaluator.environments.Frame)state[2],(Kablok.Runtime.evaluator.environments.Environment)state[3],(Kablok.Runtime.evaluator.Globals)state[4]);
				break;
				case 4:
				result=EvaluateSingleSegment((Compound)state[0],(Kablok.Runtime.evaluator.environments.Frame)arg,(Kablok.Runtime.evaluator.environments.Environment)state[1],(Kablok.Runtime.evaluator.Globals)state[2]);
				break;
				case 5:
				result=EvaluateSequenceRest((Compound)state[0],(Kablok.Runtime.evaluator.environments.Frame)arg,(Kablok.Runtime.evaluator.environments.Environment)state[1],(Kablok.Runtime.evaluator.Globals)state[2]);
				break;
				case 6:
				result=BindSingleArgument((Compound)state[0],(Kablok.Runtime.evaluator.environments.Frame)arg,(Kablok.Runtime.evaluator.environments.Environment)state[1],(Kablok.Runtime.evaluator.Globals)state[2]);
				break;
				case 7:
				result=EvaluateFact((Sexp)state[0],(Kablok.Runtime.evaluator.environments.Frame)state[1],(Kablok.Runtime.evaluator.environments.Environment)state[2],(Kablok.Runtime.evaluator.Globals)state[3]);
				break;
				case 8:
				result=EvaluateNegation((Compound)state[0],(Kablok.Runtime.evaluator.environments.Frame)arg,(Kablok.Runtime.evaluator.environments.Environment)state[1],(Kablok.Runtime.evaluator.Globals)state[2]);
				break;
				case 9:
				result=DisjunctionLoop((Compound)state[0],(Compound)state[1],(Kablok.Runtime.evaluator.environments.Frame)arg,(Kablok.Runtime.evaluator.environments.Environment)state[2],(Kablok.Runtime.evaluator.Globals)state[3]);
				break;
				case 10:
				result=EvaluateDisjunction((Compound)state[0],(Kablok.Runtime.evaluator.environments.Frame)arg,(Kablok.Runtime.evaluator.environments.Environment)state[1],(Kablok.Runtime.evaluator.Globals)state[2]);
				break;
				case 11:
				result=ConjunctionLoop(((Compound)state[0]).cdr,(Compound)state[1],(Kablok.Runtime.evaluator.environments.Frame)state[2],(Kablok.Runtime.evaluator.environments.Environment)state[3],(Kablok.Runtime.evaluator.Globals)state[4]);
				break;
				case 12:
				InternalFunction.addjoinresult=env.adjoin((Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
				result=RunQuery(InternalFunction.addjoinresult,(Kablok.Runtime.evaluator.Globals)state[0]);
				break;
			}
			return result;
	}
	/// <summary>
	/// Runs this closure's clause against args. exp decides how a result is formed: when it is
	/// CallXOperator, every matching frame produces a result through flatmap, and otherwise only
	/// the first frame's body is built. When the match fails, CallXOperator gives the empty stream,
	/// a SymbolAtom exp is returned unchanged, and anything else throws UnknownErrorException.
	/// </summary>
	public override Flowable apply(  Compound args,  Flowable exp, Kablok.Runtime.evaluator.Globals globals ) {
		Flowable result=null;
		Flowable frame=null;
		// Ids 3 and 0 can match in more than one way, so they honour CallXOperator; ids 2 and 1
		// match in at most one way, so they build a body straight from the single frame.
		switch(closureid){
				case 3:
				frame=EvaluateConjunction(args, env, globals);
				// The matcher returns the empty stream exactly when nothing matched, so this
				// reference comparison is the success test used in every branch.
				if (  frame != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ){
					if (  exp != SymbolCatalog.CallXOperator ){
						result=RunQuery(env.adjoin((Kablok.Runtime.evaluator.environments.Frame)frame.getHead()), globals);
					}
					else {
						// Label 12 re-enters call, which adjoins each frame in turn and runs
						// RunQuery on it.
						result=frame.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 12,
						new System.Object  [] {globals}));
					}
				}
				break;
				case 2:
				frame=MatchEmptyFact(args, env, globals);
				if (  frame != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ){
					result=ReturnEmptyQuery(env.adjoin((Kablok.Runtime.evaluator.environments.Frame)frame.getHead()), globals);
				}
				break;
				case 1:
				frame=BindFactHead(args, env, globals);
				if (  frame != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ){
					result=BuildFactList(env.adjoin((Kablok.Runtime.evaluator.environments.Frame)frame.getHead()), globals);
				}
				break;
				case 0:
				frame=StartRuleEvaluation(args, env, globals);
				if (  frame != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ){
					if (  exp != SymbolCatalog.CallXOperator ){
						result=BuildAssertion(env.adjoin((Kablok.Runtime.evaluator.environments.Frame)frame.getHead()), globals);
					}
					else {
						// Label 2 is the same per-frame route for BuildAssertion.
						result=frame.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 2,
						new System.Object  [] {globals}));
					}
				}
				break;
			}
			// The failure handling runs after the switch, so it covers all four clause ids in one
			// place.
			if (  frame == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ){
				if (  exp == SymbolCatalog.CallXOperator ){
					result=Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (  exp is Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ){
					result=exp;
				}
				else throw new Kablok.Runtime.exceptions.UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
			}
			return result;
	}
		/// <summary>
		/// Matcher for clause 3, starting from an empty PairFrame with the split point at the head
		/// of the list.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable EvaluateConjunction(  Compound exp,  Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals ) {
			Kablok.Runtime.evaluator.environments.Frame cframe=Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return ConjunctionLoop(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Tries each position of exp as the place where a form accepted by CheckRuleFunctor sits,
		/// and binds Slot1 to the elements before it. For example, with arguments a, b, F, c where
		/// only F passes, a and b give the empty stream; at F, Slot1 spans a and b and the rest
		/// after F goes on to EvaluateDisjunction. The first success is interleaved with a label 11
		/// promise that resumes at c with the original frame, so later splits are only computed on
		/// demand.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable ConjunctionLoop(  Compound exp,  Compound iseg,  Kablok.Runtime.evaluator.environments.Frame cframe,  Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals ) {
			Kablok.Runtime.evaluator.environments.Frame cframev=cframe;
			Kablok.Runtime.evaluator.streams.Flowable inters=null;
			// The same SegmentAtom object sits in the frame, so the setEnd calls in the loop move
			// the end of the Slot1 segment that the frame sees.
			Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segm=new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe=cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding( SymbolCatalog.Slot1, segm));
			// The update step advances exp before calling setEnd, so while position p is being
			// tried the segment ends at p. On the first entry iseg equals exp, so the first try
			// has an empty Slot1.
			for(;  exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;  exp = exp.cdr, segm.setEnd(exp) ){
			if (  (inters=ConjoinRest( exp, cframe, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ){
				Kablok.Runtime.evaluator.streams.Flowable its=inters;
				// cframev holds the frame from before Slot1 was added, so the resumed loop binds a
				// fresh segment instead of stacking a second one on this frame.
				return its.interleave(new Kablok.Runtime.utils.GenericPromise(this, 11,
				new System.Object  [] {exp,iseg,cframev,env,globals}));
				}
			}
			// Reached only when every position failed; exp is nil here, so ConjoinRest returns the
			// empty stream.
			return ConjoinRest( exp, cframe, env, globals);
		}
		/// <summary>
		/// Checks the element at the split point with CheckRuleFunctor, which binds its arguments
		/// as Errors1, then continues with the remaining list through label 10 for each resulting
		/// frame.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable ConjoinRest(  Compound exp,  Kablok.Runtime.evaluator.environments.Frame cframe,  Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals ) {
			if (  exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ){
			Kablok.Runtime.evaluator.streams.Flowable localflat=CheckRuleFunctor( exp.car, cframe, env, globals);
			return localflat.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 10,
			new System.Object  [] {(exp.cdr),env,globals}));
			}
			else return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Entry for the middle part of clause 3, started with the split point at the head of the
		/// remaining list.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable EvaluateDisjunction(  Compound exp,  Kablok.Runtime.evaluator.environments.Frame cframe,  Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals ) {
			return DisjunctionLoop( exp,exp,cframe,env, globals);
		}
		/// <summary>
		/// Greedily consumes leading elements that match one of the two forms tried by
		/// InterleaveAssertion, binding VoidLines to the consumed run; the first element that
		/// matches neither must pass DisjoinRest. For example, with S, B, E, z where S and B each
		/// give one frame and E gives none, VoidLines spans S and B, E goes to DisjoinRest, and z
		/// becomes Slot2. Rejected elements are not retried under another reading.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable DisjunctionLoop(  Compound exp,  Compound iseg,  Kablok.Runtime.evaluator.environments.Frame cframe,  Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals ) {
			Kablok.Runtime.evaluator.streams.Flowable ret=null;
			Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segm=new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe=cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding( SymbolCatalog.VoidLines, segm));
			// The update step only moves the segment end; exp is advanced inside the body, and
			// only after a successful match.
			for(;  exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;  segm.setEnd(exp) ){
			if (  (ret=EvaluateDisjunct( exp.car, cframe, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				exp = exp.cdr ;
				// A single frame lets the loop carry on in place with the extended frame. A stream
				// of several frames is instead handed to label 9, which restarts this loop on the
				// rest of the list once for each frame.
				if (  ret.isSingletonStream() ){
					cframe=(Kablok.Runtime.evaluator.environments.Frame)ret.getHead();
				}
				else {
					Kablok.Runtime.evaluator.streams.Flowable localflat=ret;
					return localflat.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 9,
					new System.Object  [] {exp,iseg,env,globals}));
					}
				}
				else return DisjoinRest( exp, cframe, env, globals);
			}
			// Reached when the whole list was consumed; exp is nil, so DisjoinRest gives the empty
			// stream and the clause fails.
			return DisjoinRest( exp, cframe, env, globals);
		}
		public Kablok.Runtime.evaluator.streams.Flowable EvaluateDisjunct(  Kablok.Runtime.parser.sexpressions.Sexp exp,  Kablok.Runtime.evaluator.environments.Frame cframe,  Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals ) {
			return InterleaveAssertion( exp, cframe, env, globals);
		}
		/// <summary>
		/// Requires the current element to pass CheckNotFunctor, which binds its arguments as
		/// Errors2, then hands each frame to label 8, which binds the rest of the list.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable DisjoinRest(  Compound exp,  Kablok.Runtime.evaluator.environments.Frame cframe,  Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals ) {
			if (  exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ){
			// An element here failed both alternatives in DisjunctionLoop, and this check decides
			// whether the run ends in a valid place.
			Kablok.Runtime.evaluator.streams.Flowable localflat=CheckNotFunctor( exp.car, cframe, env, globals);
			return localflat.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 8,
			new System.Object  [] {(exp.cdr),env,globals}));
			}
			else return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Entry for the last part of clause 3; it cannot fail, because it only binds what is left.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable EvaluateNegation(  Compound exp,  Kablok.Runtime.evaluator.environments.Frame cframe,  Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals ) {
			return BindNegatedBody(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Binds Slot2 to a segment from exp to the end of the list and returns the extended frame
		/// as a one-frame result; an empty rest gives an empty segment.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable BindNegatedBody(  Compound exp,  Compound iseg,  Kablok.Runtime.evaluator.environments.Frame cframe,  Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals ) {
			return cframe=cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding( SymbolCatalog.Slot2, new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( exp, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Accepts the element only when WfeHelper.wfeFunctorCheckExpression returns non-null for
		/// SymbolCatalog.ErrorKeyword; the returned value is cast to Compound, and its cdr is
		/// passed on as the argument list.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable CheckNotFunctor(  Kablok.Runtime.parser.sexpressions.Sexp exp,  Kablok.Runtime.evaluator.environments.Frame cframe,  Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals ) {
			if (  (exp=Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp,SymbolCatalog.ErrorKeyword)) != null ){
				return EvaluateNotBody(((Compound)exp).cdr, cframe, env, globals) ;
			}
			else return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Kablok.Runtime.evaluator.streams.Flowable EvaluateNotBody(  Compound exp,  Kablok.Runtime.evaluator.environments.Frame cframe,  Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals ) {
			return BindNotSegment(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Binds Errors2 to the whole argument list of the form as a segment, so any number of
		/// arguments, including none, is accepted.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable BindNotSegment(  Compound exp,  Compound iseg,  Kablok.Runtime.evaluator.environments.Frame cframe,  Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals ) {
			return cframe=cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding( SymbolCatalog.Errors2, new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( exp, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Offers two readings of one element: the CheckUniqueFunctor result comes first, and a
		/// label 7 promise adds the CheckFactFunctor reading on the same starting frame. Together
		/// these let a run element be either form.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable InterleaveAssertion(  Kablok.Runtime.parser.sexpressions.Sexp exp,  Kablok.Runtime.evaluator.environments.Frame cframe,  Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals ) {
			Kablok.Runtime.evaluator.environments.Frame cframev=cframe;
			Kablok.Runtime.evaluator.streams.Flowable inter=null;
			// cframev and cframe are the same frame here; the promise receives cframev, so the
			// second reading starts from the frame as it was before the first reading.
			inter= CheckUniqueFunctor( exp, cframe, env, globals);
			Kablok.Runtime.evaluator.streams.Flowable its=inter;
			return its.interleave(new Kablok.Runtime.utils.GenericPromise(this, 7,
			new System.Object  [] {exp,cframev,env,globals}));
		}
		/// <summary>
		/// Second alternative for a run element, reached through promise label 7.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable EvaluateFact(  Kablok.Runtime.parser.sexpressions.Sexp exp,  Kablok.Runtime.evaluator.environments.Frame cframe,  Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals ) {
			return CheckFactFunctor( exp, cframe, env, globals);
		}
		/// <summary>
		/// Accepts a form passing the check for SymbolCatalog.BlankLines, then requires exactly one
		/// argument.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable CheckFactFunctor(  Kablok.Runtime.parser.sexpressions.Sexp exp,  Kablok.Runtime.evaluator.environments.Frame cframe,  Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals ) {
			if (  (exp=Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp,SymbolCatalog.BlankLines)) != null ){
				return MatchUnaryArgument(((Compound)exp).cdr, cframe, env, globals) ;
			}
			else return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Succeeds only for a one-element list, binding nothing; two arguments or none give the
		/// empty stream.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchUnaryArgument(  Compound exp,  Kablok.Runtime.evaluator.environments.Frame cframe,  Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals ) {
			if (  exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ){
			return cframe;
			}
			else return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts a form passing the check for SymbolCatalog.SameLine, and only with no arguments.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable CheckUniqueFunctor(  Kablok.Runtime.parser.sexpressions.Sexp exp,  Kablok.Runtime.evaluator.environments.Frame cframe,  Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals ) {
			if (  (exp=Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp,SymbolCatalog.SameLine)) != null ){
				return MatchEmptyArguments(((Compound)exp).cdr, cframe, env, globals) ;
			}
			else return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Only an empty argument list matches, and the frame is returned unchanged.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchEmptyArguments(  Compound exp,  Kablok.Runtime.evaluator.environments.Frame cframe,  Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals ) {
			if (  exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ){
			return cframe;
			}
			else return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts the form that marks the split point in clause 3; its arguments become the
		/// Errors1 segment.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable CheckRuleFunctor(  Kablok.Runtime.parser.sexpressions.Sexp exp,  Kablok.Runtime.evaluator.environments.Frame cframe,  Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals ) {
			if (  (exp=Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp,SymbolCatalog.ErrorKeyword)) != null ){
				return EvaluateRuleArguments(((Compound)exp).cdr, cframe, env, globals) ;
			}
			else return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Kablok.Runtime.evaluator.streams.Flowable EvaluateRuleArguments(  Compound exp,  Kablok.Runtime.evaluator.environments.Frame cframe,  Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals ) {
			return BindRuleSegment(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Binds Errors1 to a segment covering the whole argument list of the form, so this step
		/// never fails once the functor check passed.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable BindRuleSegment(  Compound exp,  Compound iseg,  Kablok.Runtime.evaluator.environments.Frame cframe,  Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals ) {
			return cframe=cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding( SymbolCatalog.Errors1, new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( exp, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Body of clause 3: the UnitType function receives a list built with Slot1's elements
		/// first, then the ApplyRuleSet result, then Slot2's elements, through cross with
		/// appendFunc and consFunc. The Slot1, Slot2, Errors1, VoidLines and Errors2 bindings come
		/// from the frame adjoined by apply or by label 12.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable RunQuery(  Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals ) {
			return env.lookupVariable(SymbolCatalog.UnitType).apply(env.lookupVariable(SymbolCatalog.Slot1).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,ApplyRuleSet( env, globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(SymbolCatalog.Slot2).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		/// <summary>
		/// Joins Errors1, VoidLines and Errors2 into one Bag value, then tries three shapes in
		/// order, with only the first frame of a match used. For example, when the first argument
		/// is a segment of a and b, the middle one holds a single SameLine form with no arguments,
		/// and the last one is a segment of c and d, the first shape binds FirstErrors1 = a,
		/// LastError1 = b, FirstError2 = c and RestErrors2 = d. The result is then ErrorKeyword
		/// applied to a, StringAppend of b and c, then d.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable ApplyRuleSet(  Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals ) {
			// getHead takes the first value of the stream that the Bag call returns, so any later
			// values are ignored.
			Kablok.Runtime.parser.sexpressions.Sexp adj =env.lookupVariable(SymbolCatalog.Bag).apply(env.lookupVariable(SymbolCatalog.Errors1).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(SymbolCatalog.VoidLines).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(SymbolCatalog.Errors2).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).getHead();
			Kablok.Runtime.evaluator.streams.Flowable frame=null;
			Kablok.Runtime.evaluator.environments.Frame cframe=Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Each shape starts from an empty PairFrame, so bindings from a failed shape never
			// leak into the next one.
			if (  (frame=CheckAnchorFunctor( adj, cframe, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ){
						env=env.adjoin((Kablok.Runtime.evaluator.environments.Frame)frame.getHead());
						// First shape: the last element of the first part and the first element of
						// the last part are merged with StringAppend, and the elements on either
						// side are spliced around the merged value.
						return env.lookupVariable(SymbolCatalog.ErrorKeyword).apply(env.lookupVariable(SymbolCatalog.FirstErrors1).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.LastError1).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(SymbolCatalog.FirstError2).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(SymbolCatalog.RestErrors2).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals );
		}
		else if (  (frame=EvaluateLastForm( adj, cframe, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ){
						// Second shape: the first argument is bound whole as Errors1 and the last
						// as Errors2, and a middle BlankLines form with one argument binds N. The
						// result puts Errors1, then the values ReturnNEmptyStrings gives for N,
						// then Errors2 under ErrorKeyword.
						env=env.adjoin((Kablok.Runtime.evaluator.environments.Frame)frame.getHead());
						return env.lookupVariable(SymbolCatalog.ErrorKeyword).apply(env.lookupVariable(SymbolCatalog.Errors1).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,env.lookupVariable(SymbolCatalog.ReturnNEmptyStrings).apply(env.lookupVariable(SymbolCatalog.N).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,env.lookupVariable(SymbolCatalog.Errors2).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals );
		}
		else if (  (frame=IdentityFrame( adj, Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ){
						// Third shape: IdentityFrame adds nothing, so Errors1 and Errors2 are read
						// from the outer bindings, and the result keeps those two parts and drops
						// the middle run.
						env=env.adjoin((Kablok.Runtime.evaluator.environments.Frame)frame.getHead());
						return env.lookupVariable(SymbolCatalog.ErrorKeyword).apply(env.lookupVariable(SymbolCatalog.Errors1).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,env.lookupVariable(SymbolCatalog.Errors2).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals );
		}
			else return Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Matches anything and returns the given frame unchanged, which serves as the fallback
		/// pattern in ApplyRuleSet.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable IdentityFrame(  Kablok.Runtime.parser.sexpressions.Sexp expr,  Kablok.Runtime.evaluator.environments.Frame cframe,  Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals ) {
			return cframe;
		}
		/// <summary>
		/// Pattern for the second shape, entered only when the value passes the Bag functor check.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable EvaluateLastForm(  Kablok.Runtime.parser.sexpressions.Sexp exp,  Kablok.Runtime.evaluator.environments.Frame cframe,  Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals ) {
			if (  (exp=Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp,SymbolCatalog.Bag)) != null ){
				return BindFirstTwoArguments(((Compound)exp).cdr, cframe, env, globals) ;
			}
			else return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds Errors1 to the first argument as a single value, not a segment. It then requires a
		/// second argument that passes CheckNestedFunctor, and hands what follows to label 6, which
		/// demands exactly one more argument. Fewer than three arguments fail at one of the nil
		/// checks.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable BindFirstTwoArguments(  Compound exp,  Kablok.Runtime.evaluator.environments.Frame cframe,  Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals ) {
			if (  exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ){
				// The first argument is taken whole even when it is itself a SegmentAtom.
				cframe=cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding( SymbolCatalog.Errors1, exp.car));
				exp=exp.cdr;
			}
			else return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (  exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ){
			Kablok.Runtime.evaluator.streams.Flowable localflat=CheckNestedFunctor( exp.car, cframe, env, globals);
			return localflat.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 6,
			new System.Object  [] {(exp.cdr),env,globals}));
			}
			else return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Ends the second shape: exactly one argument must remain, and it is bound as Errors2.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(  Compound exp,  Kablok.Runtime.evaluator.environments.Frame cframe,  Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals ) {
			if (  exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ){
			cframe=cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding( SymbolCatalog.Errors2, exp.car));
			return cframe;
			}
			else return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Middle argument of the second shape: it must pass the BlankLines check, and its single
		/// argument becomes N.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable CheckNestedFunctor(  Kablok.Runtime.parser.sexpressions.Sexp exp,  Kablok.Runtime.evaluator.environments.Frame cframe,  Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals ) {
			if (  (exp=Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp,SymbolCatalog.BlankLines)) != null ){
				return BindSingleVariable(((Compound)exp).cdr, cframe, env, globals) ;
			}
			else return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Rejects zero or several arguments, so N is always bound to exactly one value.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable BindSingleVariable(  Compound exp,  Kablok.Runtime.evaluator.environments.Frame cframe,  Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals ) {
			if (  exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ){
			cframe=cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding( SymbolCatalog.N, exp.car));
			return cframe;
			}
			else return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Pattern for the first shape: the value must pass the Bag check, and its arguments are
		/// matched one at a time through labels 5 and 4.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable CheckAnchorFunctor(  Kablok.Runtime.parser.sexpressions.Sexp exp,  Kablok.Runtime.evaluator.environments.Frame cframe,  Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals ) {
			if (  (exp=Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp,SymbolCatalog.Bag)) != null ){
				return EvaluateAnchorArguments(((Compound)exp).cdr, cframe, env, globals) ;
			}
			else return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The first argument must be a SegmentAtom holding at least one element, which
		/// CheckSegmentForm splits into FirstErrors1 and LastError1. The arguments after it
		/// continue through label 5.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable EvaluateAnchorArguments(  Compound exp,  Kablok.Runtime.evaluator.environments.Frame cframe,  Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals ) {
			if (  exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ){
			Kablok.Runtime.evaluator.streams.Flowable localflat=CheckSegmentForm( exp.car, cframe, env, globals);
			return localflat.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 5,
			new System.Object  [] {(exp.cdr),env,globals}));
			}
			else return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The second argument must be a SegmentAtom whose value is one SameLine form with no
		/// arguments; the arguments after it continue through label 4.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceRest(  Compound exp,  Kablok.Runtime.evaluator.environments.Frame cframe,  Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals ) {
			if (  exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ){
			Kablok.Runtime.evaluator.streams.Flowable localflat=CheckSegmentValue( exp.car, cframe, env, globals);
			return localflat.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 4,
			new System.Object  [] {(exp.cdr),env,globals}));
			}
			else return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly one argument must remain, and it must be a SegmentAtom; its contents are split
		/// by BindHeadArgument.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleSegment(  Compound exp,  Kablok.Runtime.evaluator.environments.Frame cframe,  Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals ) {
			if (  exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ){
			return CheckSegmentAtom( exp.car, cframe, env, globals);
			}
			else return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Only a SegmentAtom qualifies; its segmentValue is the list of elements it spans.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable CheckSegmentAtom(  Kablok.Runtime.parser.sexpressions.Sexp exp,  Kablok.Runtime.evaluator.environments.Frame cframe,  Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals ) {
			if (  exp is Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom ){
				return BindHeadArgument(((Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals) ;
			}
			else return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// An empty segment fails. Otherwise the first element becomes FirstError2 and the rest,
		/// which may be empty, becomes RestErrors2.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable BindHeadArgument(  Compound exp,  Kablok.Runtime.evaluator.environments.Frame cframe,  Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals ) {
			if (  exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ){
				cframe=cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding( SymbolCatalog.FirstError2, exp.car));
				exp=exp.cdr;
			}
			else return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return BindTailSegment(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Binds RestErrors2 to everything from exp to the end of the list.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable BindTailSegment(  Compound exp,  Compound iseg,  Kablok.Runtime.evaluator.environments.Frame cframe,  Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals ) {
			return cframe=cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding( SymbolCatalog.RestErrors2, new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( exp, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// The middle argument of the first shape must be a SegmentAtom, so a lone value there
		/// fails this shape.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable CheckSegmentValue(  Kablok.Runtime.parser.sexpressions.Sexp exp,  Kablok.Runtime.evaluator.environments.Frame cframe,  Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals ) {
			if (  exp is Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom ){
				return EvaluatePairArguments(((Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals) ;
			}
			else return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The segment must hold exactly one element for the shape to apply.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable EvaluatePairArguments(  Compound exp,  Kablok.Runtime.evaluator.environments.Frame cframe,  Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals ) {
			if (  exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ){
			return CheckLookupFunctor( exp.car, cframe, env, globals);
			}
			else return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Only a SameLine form with no arguments matches, so the middle run must consist of a
		/// single such form.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable CheckLookupFunctor(  Kablok.Runtime.parser.sexpressions.Sexp exp,  Kablok.Runtime.evaluator.environments.Frame cframe,  Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals ) {
			if (  (exp=Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp,SymbolCatalog.SameLine)) != null ){
				return MatchEmptyTail(((Compound)exp).cdr, cframe, env, globals) ;
			}
			else return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTail(  Compound exp,  Kablok.Runtime.evaluator.environments.Frame cframe,  Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals ) {
			if (  exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ){
			return cframe;
			}
			else return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Unwraps the first SegmentAtom argument and searches its contents for the split into a
		/// prefix and a last element.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable CheckSegmentForm(  Kablok.Runtime.parser.sexpressions.Sexp exp,  Kablok.Runtime.evaluator.environments.Frame cframe,  Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals ) {
			if (  exp is Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom ){
				return EvaluateSegmentPattern(((Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals) ;
			}
			else return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentPattern(  Compound exp,  Kablok.Runtime.evaluator.environments.Frame cframe,  Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals ) {
			return SegmentPatternLoop( exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same split search as ConjunctionLoop, but BindLastSegmentItem only succeeds where
		/// exactly one element remains, so for a, b, c the only frame has FirstErrors1 spanning a
		/// and b and LastError1 bound to c. The label 3 promise then resumes at nil and adds
		/// nothing, and an empty segment never matches.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable SegmentPatternLoop(  Compound exp,  Compound iseg,  Kablok.Runtime.evaluator.environments.Frame cframe,  Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals ) {
			Kablok.Runtime.evaluator.environments.Frame cframev=cframe;
			Kablok.Runtime.evaluator.streams.Flowable inters=null;
			Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segm=new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe=cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding( SymbolCatalog.FirstErrors1, segm));
			for(;  exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;  exp = exp.cdr, segm.setEnd(exp) ){
			if (  (inters=BindLastSegmentItem( exp, cframe, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ){
				Kablok.Runtime.evaluator.streams.Flowable its=inters;
				return its.interleave(new Kablok.Runtime.utils.GenericPromise(this, 3,
				new System.Object  [] {exp,iseg,cframev,env,globals}));
				}
			}
			// exp is nil once the loop ends, so this call returns the empty stream.
			return BindLastSegmentItem( exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds LastError1 only when exp is the final cell of the list.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable BindLastSegmentItem(  Compound exp,  Kablok.Runtime.evaluator.environments.Frame cframe,  Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals ) {
			if (  exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ){
			cframe=cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding( SymbolCatalog.LastError1, exp.car));
			return cframe;
			}
			else return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matcher for clause 2: succeeds with an empty frame only when args is a single element
		/// that equalp reports equal to ReservedAtoms.ZeroAtom.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchEmptyFact(  Compound exp,  Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals ) {
			Kablok.Runtime.evaluator.environments.Frame cframe=Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (  exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(ReservedAtoms.ZeroAtom) ){
			return cframe;
			}
			else return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of clause 2: applies the Segment function to an empty list.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable ReturnEmptyQuery(  Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals ) {
			return env.lookupVariable(SymbolCatalog.Segment).apply(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}
		/// <summary>
		/// Matcher for clause 1: any single argument is bound as N; zero or several arguments give
		/// the empty stream.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable BindFactHead(  Compound exp,  Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals ) {
			Kablok.Runtime.evaluator.environments.Frame cframe=Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (  exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ){
				cframe=cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding( SymbolCatalog.N, exp.car));
				return cframe;
			}
			else return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of clause 1: Segment receives EmptyAtom followed by the elements that
		/// ReturnNEmptyStrings yields for MinusSymbol applied to N and OneAtom. With N bound to 3,
		/// MinusSymbol receives 3 and OneAtom, and its result is the only argument passed to
		/// ReturnNEmptyStrings.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable BuildFactList(  Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals ) {
			return env.lookupVariable(SymbolCatalog.Segment).apply(ReservedAtoms.EmptyAtom.cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(SymbolCatalog.ReturnNEmptyStrings).apply(env.lookupVariable(SymbolCatalog.MinusSymbol).apply(env.lookupVariable(SymbolCatalog.N).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,ReservedAtoms.OneAtom.cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Matcher for clause 0, starting from an empty PairFrame at the head of the list.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable StartRuleEvaluation(  Compound exp,  Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals ) {
			Kablok.Runtime.evaluator.environments.Frame cframe=Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return RuleEvaluationLoop(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Tries each position in turn as the place of a form passing the UpgradeTodo check,
		/// binding Slot1 to the elements before it; the label 1 promise resumes one position later.
		/// Every such form in the list therefore yields its own frame, earliest first. With
		/// CallXOperator, apply builds a result for each frame.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable RuleEvaluationLoop(  Compound exp,  Compound iseg,  Kablok.Runtime.evaluator.environments.Frame cframe,  Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals ) {
			Kablok.Runtime.evaluator.environments.Frame cframev=cframe;
			Kablok.Runtime.evaluator.streams.Flowable inters=null;
			Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segm=new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe=cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding( SymbolCatalog.Slot1, segm));
			// The update step advances exp before setEnd, so the Slot1 segment ends at the
			// position being tried.
			for(;  exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;  exp = exp.cdr, segm.setEnd(exp) ){
			if (  (inters=EvaluateRuleHead( exp, cframe, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ){
				Kablok.Runtime.evaluator.streams.Flowable its=inters;
				return its.interleave(new Kablok.Runtime.utils.GenericPromise(this, 1,
				new System.Object  [] {exp,iseg,cframev,env,globals}));
				}
			}
			return EvaluateRuleHead( exp, cframe, env, globals);
		}
		/// <summary>
		/// Checks the element at the split with CheckClauseFunctor, then hands the rest of the list
		/// to label 0 for each frame, where it is bound as Slot2.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable EvaluateRuleHead(  Compound exp,  Kablok.Runtime.evaluator.environments.Frame cframe,  Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals ) {
			if (  exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ){
			Kablok.Runtime.evaluator.streams.Flowable localflat=CheckClauseFunctor( exp.car, cframe, env, globals);
			return localflat.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 0,
			new System.Object  [] {(exp.cdr),env,globals}));
			}
			else return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Kablok.Runtime.evaluator.streams.Flowable RuleClauseStep(  Compound exp,  Kablok.Runtime.evaluator.environments.Frame cframe,  Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals ) {
			return BindRuleClause(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Binds Slot2 to a segment covering the list from exp to its end; this never fails.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable BindRuleClause(  Compound exp,  Compound iseg,  Kablok.Runtime.evaluator.environments.Frame cframe,  Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals ) {
			return cframe=cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding( SymbolCatalog.Slot2, new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( exp, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Accepts a form passing the check for SymbolCatalog.UpgradeTodo; its arguments are bound
		/// as the Params segment.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable CheckClauseFunctor(  Kablok.Runtime.parser.sexpressions.Sexp exp,  Kablok.Runtime.evaluator.environments.Frame cframe,  Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals ) {
			if (  (exp=Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp,SymbolCatalog.UpgradeTodo)) != null ){
				return EvaluateClauseArguments(((Compound)exp).cdr, cframe, env, globals) ;
			}
			else return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Kablok.Runtime.evaluator.streams.Flowable EvaluateClauseArguments(  Compound exp,  Kablok.Runtime.evaluator.environments.Frame cframe,  Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals ) {
			return BindClauseHead(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Any number of arguments, including none, is accepted and bound as Params.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable BindClauseHead(  Compound exp,  Compound iseg,  Kablok.Runtime.evaluator.environments.Frame cframe,  Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals ) {
			return cframe=cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding( SymbolCatalog.Params, new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( exp, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Body of clause 0: DoKeyword receives Slot1's elements, then one SeqKeyword call that
		/// wraps UpgradeTodo applied to Params, then Slot2's elements. The matched form is rebuilt
		/// from Params and wrapped in place, while the elements around it keep their order.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable BuildAssertion(  Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals ) {
			return env.lookupVariable(SymbolCatalog.DoKeyword).apply(env.lookupVariable(SymbolCatalog.Slot1).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,env.lookupVariable(SymbolCatalog.SeqKeyword).apply(env.lookupVariable(SymbolCatalog.UpgradeTodo).apply(env.lookupVariable(SymbolCatalog.Params).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(SymbolCatalog.Slot2).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
}
}
