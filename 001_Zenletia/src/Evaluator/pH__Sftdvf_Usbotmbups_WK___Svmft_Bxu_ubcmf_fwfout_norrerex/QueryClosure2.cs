/*
 * Runs one of four query closures, picked by closureid, over an argument list and returns a
 * stream. Each variant binds the first argument to ClassType in a fresh frame and keeps that frame
 * only if the function bound to InheritsPredicate accepts it against a fixed handle variable. It
 * also requires the list to end with exactly one more element equal to a fixed event name.
 * Surviving frames are adjoined to the closure's env, and the function bound to Threesome is
 * applied to a fixed list of three event names. The steps are chained by stream flatmaps through
 * GenericInternalFunction continuations, which re-enter call with a label and a state array, so
 * every label passed out must have a matching case in call with the same state layout.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Bxu_ubcmf_fwfout_norrerex {
	/// <summary>
	/// The four variants share one shape and differ only in the handle variable, the expected event
	/// name and the three seed names: closureid 3 and 2 both expect ItemStateChangedEvent but test
	/// different handles, 1 expects AdjustmentValueChangedEvent, and 0 expects
	/// ActionPerformedEvent.
	/// </summary>
	public class QueryClosure2:ClosureAtom {
		/// <summary>
		/// An empty argument list yields the empty stream. Otherwise the head is bound and checked,
		/// and each surviving frame goes through continuation label 10 with the tail of the list,
		/// the env and globals. For (X ItemStateChangedEvent) the result is the frame {ClassType:
		/// X} if the check passes.
		/// </summary>
		public Flowable RunAssertionSequence(Compound exp,Environment env,Globals globals) {
			Frame cframe = PairFrame.nil;
			return (exp != Compound.nil)?this.CheckAssertionResult(this.BindAssertionFrame(exp.car,cframe,env,globals),env,globals).flatmap(new GenericInternalFunction(this,10,new Object[]{exp.cdr,env,globals})):KStream.theEmptyStream;
		}

		/// <summary>
		/// Receives the tail left after the first argument and returns the frame only when that
		/// tail has exactly one element equal to ItemStateChangedEvent. (X) and (X
		/// ItemStateChangedEvent Y) fail because the tail is nil or longer than one.
		/// </summary>
		public Flowable MatchEmptyAssertion(Compound exp,Frame cframe,Environment env,Globals globals) {
			return (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(EventNames.ItemStateChangedEvent))?cframe:KStream.theEmptyStream;
		}

		/// <summary>
		/// The frame is kept or dropped depending on the query result, so the output is either the
		/// input frame or the empty stream, per query element.
		/// </summary>
		public Flowable CheckAssertionResult(Flowable matchresult,Environment env,Globals globals) {
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable rd = null;
			// The query sees ClassType through a new environment made by adjoining the candidate
			// frame to env.
			rd = this.ExecuteAssertionQuery(env.adjoin((Frame)matchresult),globals);
			if (rd == KStream.theEmptyStream)
				rd = KStream.theEmptyStream;
			else if (rd.isSingletonStream()) {
				// A singleton result is tested directly: any value other than Globals.FALSE keeps
				// the frame.
				if (rd != Globals.FALSE)
					rd = matchresult;
				else 
					rd = KStream.theEmptyStream;
			}
			else {
				// With several results, label 9 maps each non-FALSE result to the original frame
				// and each FALSE to empty, so the frame can appear once per accepting result.
				rd = rd.flatmap(new GenericInternalFunction(this,9,new Object[]{matchresult}));
			}
			return rd;
		}

		public Flowable ExecuteAssertionQuery(Environment env,Globals globals) {
			// Builds a GetHandle call for the ClassType value, applies it with no arguments, and
			// conses that result ahead of the JavaAwtCheckboxMenuItemHandle value. The function
			// bound to InheritsPredicate is then applied to this two-element list.
			return env.lookupVariable(KnownSymbols.InheritsPredicate).apply(MUtils.theexecuting(new Compound(KnownSymbols.GetHandle,Compound.nil),env.lookupVariable(KnownSymbols.ClassType)).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(KnownSymbols.JavaAwtCheckboxMenuItemHandle).cross(Compound.consFunc,Compound.nil)),null,globals);
		}

		public Flowable BindAssertionFrame(Sexp exp,Frame cframe,Environment env,Globals globals) {
			// Only the ClassType binding is added, and the frame returned by addBinding is what
			// later steps adjoin.
			cframe = cframe.addBinding(new Binding(KnownSymbols.ClassType,exp));
			return cframe;
		}
		public Flowable SeedAssertionStream(Environment env,Globals globals) {
			// Result of the assertion variant: applies the function bound to Threesome to
			// (ItemStateChangedListener ClickEvent EventHandlerType) in the given environment.
			return env.lookupVariable(KnownSymbols.Threesome).apply(EventNames.ItemStateChangedListener.cross(Compound.consFunc,EventNames.ClickEvent.cross(Compound.consFunc,EventNames.EventHandlerType.cross(Compound.consFunc,Compound.nil))),null,globals);
		}

		/// <summary>
		/// Same flow as the assertion variant, continuing through label 7.
		/// </summary>
		public Flowable RunRuleSequence(Compound exp,Environment env,Globals globals) {
			Frame cframe = PairFrame.nil;
			return (exp != Compound.nil)?this.CheckRuleResult(this.BindRuleFrame(exp.car,cframe,env,globals),env,globals).flatmap(new GenericInternalFunction(this,7,new Object[]{exp.cdr,env,globals})):KStream.theEmptyStream;
		}

		/// <summary>
		/// The tail must again be exactly ItemStateChangedEvent, the same as the assertion variant.
		/// </summary>
		public Flowable MatchEmptyRule(Compound exp,Frame cframe,Environment env,Globals globals) {
			return (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(EventNames.ItemStateChangedEvent))?cframe:KStream.theEmptyStream;
		}

		/// <summary>
		/// Same keep-or-drop rule as CheckAssertionResult.
		/// </summary>
		public Flowable CheckRuleResult(Flowable matchresult,Environment env,Globals globals) {
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable rd = null;
			// Runs the rule query in env adjoined with the candidate frame.
			rd = this.ExecuteRuleQuery(env.adjoin((Frame)matchresult),globals);
			if (rd == KStream.theEmptyStream)
				rd = KStream.theEmptyStream;
			else if (rd.isSingletonStream()) {
				// A singleton non-FALSE result passes the input frame through unchanged.
				if (rd != Globals.FALSE)
					rd = matchresult;
				else 
					rd = KStream.theEmptyStream;
			}
			else {
				// Label 6 filters each element of a multi-valued result.
				rd = rd.flatmap(new GenericInternalFunction(this,6,new Object[]{matchresult}));
			}
			return rd;
		}

		public Flowable ExecuteRuleQuery(Environment env,Globals globals) {
			// Differs from the assertion query only in testing against the JavaAwtCheckboxHandle
			// value.
			return env.lookupVariable(KnownSymbols.InheritsPredicate).apply(MUtils.theexecuting(new Compound(KnownSymbols.GetHandle,Compound.nil),env.lookupVariable(KnownSymbols.ClassType)).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(KnownSymbols.JavaAwtCheckboxHandle).cross(Compound.consFunc,Compound.nil)),null,globals);
		}

		public Flowable BindRuleFrame(Sexp exp,Frame cframe,Environment env,Globals globals) {
			// Binds the first argument as ClassType for the rule query.
			cframe = cframe.addBinding(new Binding(KnownSymbols.ClassType,exp));
			return cframe;
		}
		public Flowable SeedRuleStream(Environment env,Globals globals) {
			// Uses the same three seed names as the assertion variant.
			return env.lookupVariable(KnownSymbols.Threesome).apply(EventNames.ItemStateChangedListener.cross(Compound.consFunc,EventNames.ClickEvent.cross(Compound.consFunc,EventNames.EventHandlerType.cross(Compound.consFunc,Compound.nil))),null,globals);
		}

		/// <summary>
		/// Negation variant, continuing through label 4.
		/// </summary>
		public Flowable RunNegationSequence(Compound exp,Environment env,Globals globals) {
			Frame cframe = PairFrame.nil;
			return (exp != Compound.nil)?this.CheckNegationResult(this.BindNegationFrame(exp.car,cframe,env,globals),env,globals).flatmap(new GenericInternalFunction(this,4,new Object[]{exp.cdr,env,globals})):KStream.theEmptyStream;
		}

		/// <summary>
		/// Expects AdjustmentValueChangedEvent as the single trailing element.
		/// </summary>
		public Flowable MatchEmptyNegation(Compound exp,Frame cframe,Environment env,Globals globals) {
			return (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(EventNames.AdjustmentValueChangedEvent))?cframe:KStream.theEmptyStream;
		}

		/// <summary>
		/// Same keep-or-drop rule as the other Check methods.
		/// </summary>
		public Flowable CheckNegationResult(Flowable matchresult,Environment env,Globals globals) {
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable rd = null;
			// Runs the negation query in env adjoined with the candidate frame.
			rd = this.ExecuteNegationQuery(env.adjoin((Frame)matchresult),globals);
			if (rd == KStream.theEmptyStream)
				rd = KStream.theEmptyStream;
			else if (rd.isSingletonStream()) {
				// A singleton FALSE drops the frame; anything else keeps it.
				if (rd != Globals.FALSE)
					rd = matchresult;
				else 
					rd = KStream.theEmptyStream;
			}
			else {
				// Label 3 filters each element of a multi-valued result.
				rd = rd.flatmap(new GenericInternalFunction(this,3,new Object[]{matchresult}));
			}
			return rd;
		}

		public Flowable ExecuteNegationQuery(Environment env,Globals globals) {
			// Tests against the JavaAwtScrollbarHandle value.
			return env.lookupVariable(KnownSymbols.InheritsPredicate).apply(MUtils.theexecuting(new Compound(KnownSymbols.GetHandle,Compound.nil),env.lookupVariable(KnownSymbols.ClassType)).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(KnownSymbols.JavaAwtScrollbarHandle).cross(Compound.consFunc,Compound.nil)),null,globals);
		}

		public Flowable BindNegationFrame(Sexp exp,Frame cframe,Environment env,Globals globals) {
			// Binds the first argument as ClassType for the negation query.
			cframe = cframe.addBinding(new Binding(KnownSymbols.ClassType,exp));
			return cframe;
		}
		public Flowable SeedNegationStream(Environment env,Globals globals) {
			// Seeds with (AdjustmentValueChangedListener ScrollEvent ScrollEventHandlerType).
			return env.lookupVariable(KnownSymbols.Threesome).apply(EventNames.AdjustmentValueChangedListener.cross(Compound.consFunc,EventNames.ScrollEvent.cross(Compound.consFunc,EventNames.ScrollEventHandlerType.cross(Compound.consFunc,Compound.nil))),null,globals);
		}

		/// <summary>
		/// Disjunction variant, continuing through label 1.
		/// </summary>
		public Flowable RunDisjunctionSequence(Compound exp,Environment env,Globals globals) {
			Frame cframe = PairFrame.nil;
			return (exp != Compound.nil)?this.CheckDisjunctionResult(this.BindDisjunctionFrame(exp.car,cframe,env,globals),env,globals).flatmap(new GenericInternalFunction(this,1,new Object[]{exp.cdr,env,globals})):KStream.theEmptyStream;
		}

		/// <summary>
		/// Expects ActionPerformedEvent as the single trailing element.
		/// </summary>
		public Flowable MatchEmptyDisjunction(Compound exp,Frame cframe,Environment env,Globals globals) {
			return (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(EventNames.ActionPerformedEvent))?cframe:KStream.theEmptyStream;
		}

		/// <summary>
		/// Same keep-or-drop rule as the other Check methods.
		/// </summary>
		public Flowable CheckDisjunctionResult(Flowable matchresult,Environment env,Globals globals) {
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable rd = null;
			// Runs the disjunction query in env adjoined with the candidate frame.
			rd = this.ExecuteDisjunctionQuery(env.adjoin((Frame)matchresult),globals);
			if (rd == KStream.theEmptyStream)
				rd = KStream.theEmptyStream;
			else if (rd.isSingletonStream()) {
				// A singleton FALSE drops the frame; anything else keeps it.
				if (rd != Globals.FALSE)
					rd = matchresult;
				else 
					rd = KStream.theEmptyStream;
			}
			else {
				// Label 0 filters each element of a multi-valued result.
				rd = rd.flatmap(new GenericInternalFunction(this,0,new Object[]{matchresult}));
			}
			return rd;
		}

		public Flowable ExecuteDisjunctionQuery(Environment env,Globals globals) {
			// Tests against the JavaAwtListHandle value.
			return env.lookupVariable(KnownSymbols.InheritsPredicate).apply(MUtils.theexecuting(new Compound(KnownSymbols.GetHandle,Compound.nil),env.lookupVariable(KnownSymbols.ClassType)).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(KnownSymbols.JavaAwtListHandle).cross(Compound.consFunc,Compound.nil)),null,globals);
		}

		public Flowable BindDisjunctionFrame(Sexp exp,Frame cframe,Environment env,Globals globals) {
			// Binds the first argument as ClassType for the disjunction query.
			cframe = cframe.addBinding(new Binding(KnownSymbols.ClassType,exp));
			return cframe;
		}
		public Flowable SeedDisjunctionStream(Environment env,Globals globals) {
			// Seeds with (ActionPerformedListener DoubleClickEvent EventHandlerType).
			return env.lookupVariable(KnownSymbols.Threesome).apply(EventNames.ActionPerformedListener.cross(Compound.consFunc,EventNames.DoubleClickEvent.cross(Compound.consFunc,EventNames.EventHandlerType.cross(Compound.consFunc,Compound.nil))),null,globals);
		}

		/// <summary>
		/// Selects the variant in apply: 3 assertion, 2 rule, 1 negation, 0 disjunction. Any other
		/// value leaves test null, so apply falls through to the exp checks below the switch.
		/// </summary>
		int closureid = 0;
		public QueryClosure2(int cid,Environment env,Globals globals):base(env) {closureid=cid;}
		/// <summary>
		/// exp acts as a mode marker. When it is CallXOperator, every matching frame is seeded
		/// through continuations 11, 8, 5 or 2. Otherwise only the head frame of the test stream is
		/// used, so with two matching frames the second is ignored.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals) {
			Flowable rd = null;
			Flowable test = null;
			switch (this.closureid) {
			case 3:
				test = RunAssertionSequence(args,this.env,globals);
				// The nested if/else without braces binds the else to the inner if, choosing
				// between the single-frame and every-frame modes.
				if (test != KStream.theEmptyStream)
					if (exp != KnownSymbols.CallXOperator)
						rd = SeedAssertionStream(this.env.adjoin((Frame)test.getHead()),globals);
					else 
						rd = test.flatmap(new GenericInternalFunction(this,11,new Object[]{globals}));
				break;
			case 2:
				test = RunRuleSequence(args,this.env,globals);
				if (test != KStream.theEmptyStream)
					if (exp != KnownSymbols.CallXOperator)
						rd = SeedRuleStream(this.env.adjoin((Frame)test.getHead()),globals);
					else 
						rd = test.flatmap(new GenericInternalFunction(this,8,new Object[]{globals}));
				break;
			case 1:
				test = RunNegationSequence(args,this.env,globals);
				if (test != KStream.theEmptyStream)
					if (exp != KnownSymbols.CallXOperator)
						rd = SeedNegationStream(this.env.adjoin((Frame)test.getHead()),globals);
					else 
						rd = test.flatmap(new GenericInternalFunction(this,5,new Object[]{globals}));
				break;
			case 0:
				test = RunDisjunctionSequence(args,this.env,globals);
				if (test != KStream.theEmptyStream)
					if (exp != KnownSymbols.CallXOperator)
						rd = SeedDisjunctionStream(this.env.adjoin((Frame)test.getHead()),globals);
					else 
						rd = test.flatmap(new GenericInternalFunction(this,2,new Object[]{globals}));
				break;
			}
			// A failed match returns the empty stream in CallXOperator mode, returns exp itself
			// when it is a symbol, and otherwise throws with exp's text, or a fixed message when
			// exp is null. An unrecognized closureid leaves test null, so these checks are skipped
			// and null is returned.
			if (test == KStream.theEmptyStream)
				if (exp == KnownSymbols.CallXOperator)
					rd = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					rd = exp;
				else 
					throw new UnknownErrorException((exp == null)?"Out of the language":exp.ToString());
			return rd;
		}

		/// <summary>
		/// Continuation dispatcher for the flatmaps above. Labels 0, 3, 6 and 9 filter query
		/// results against the saved frame. Labels 1, 4, 7 and 10 check the remaining arguments
		/// with state {tail, env, globals}. Labels 2, 5, 8 and 11 seed from each frame with state
		/// {globals}.
		/// </summary>
		public override Flowable call(int label,Object[] state,Sexp arg) {
			Flowable rd = null;
			switch (label) {
			case 0: {
				// A FALSE element becomes the empty stream, which drops the candidate frame from
				// the flatmap output.
				if (arg != Globals.FALSE)
					rd = (Flowable)state[0];
				else 
					return KStream.theEmptyStream;
			}break;
			case 1: {
				// arg is a frame produced by CheckDisjunctionResult, and state[0] is the argument
				// tail.
				rd = this.MatchEmptyDisjunction((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
			}break;
			case 2: {
				// The adjoined environment is stored in the shared static
				// InternalFunction.addjoinresult before use. It is built from this closure's own
				// env, not from any environment in state.
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				rd = this.SeedDisjunctionStream(InternalFunction.addjoinresult,(Globals)state[0]);
			}break;
			case 3: {
				if (arg != Globals.FALSE)
					rd = (Flowable)state[0];
				else 
					return KStream.theEmptyStream;
			}break;
			case 4: {
				rd = this.MatchEmptyNegation((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
			}break;
			case 5: {
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				rd = this.SeedNegationStream(InternalFunction.addjoinresult,(Globals)state[0]);
			}break;
			case 6: {
				if (arg != Globals.FALSE)
					rd = (Flowable)state[0];
				else 
					return KStream.theEmptyStream;
			}break;
			case 7: {
				rd = this.MatchEmptyRule((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
			}break;
			case 8: {
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				rd = this.SeedRuleStream(InternalFunction.addjoinresult,(Globals)state[0]);
			}break;
			case 9: {
				if (arg != Globals.FALSE)
					rd = (Flowable)state[0];
				else 
					return KStream.theEmptyStream;
			}break;
			case 10: {
				rd = this.MatchEmptyAssertion((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
			}break;
			case 11: {
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				rd = this.SeedAssertionStream(InternalFunction.addjoinresult,(Globals)state[0]);
			}break;
			}
			return rd;
		}
	}
}
