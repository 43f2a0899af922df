/*
 * Reads a rule-like list into named bindings, runs a fixed series of evaluator queries over them,
 * then rewrites the resulting form by pattern matching. EvaluateRule binds the first five list
 * items and the remaining tail in a new frame, and gives the empty stream when fewer than five are
 * present. ExecuteQuery defines and looks up variables in one shared Environment step by step and
 * ends by calling SolveClauses, which needs Result to be defined by then. SolveClauses tries three
 * patterns in turn: a MethodMarker form, a TempBlockMarker form holding a MethodMarker element
 * somewhere inside, and a catch-all, and builds its output from what the winning match bound. The
 * Match and Bind methods each check one functor or bind one segment and pass the extended frame
 * on, with the empty stream meaning no match.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex {
	using TranslationSymbols = Zenletia.Evaluator.MethodDeclaration.TranslationSymbols;
	using SharedAtoms = Zenletia.JLCA.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex.SharedAtoms;
	public partial class RuleClosure : ClosureAtom {
		/// <summary>
		/// Binds items strictly by position, so for (p n m t o x y) NewParams=p, NewName=n,
		/// NewMods=m, NewResultantType=t, OverridedModifier=o and MapStatus gets the segment (x y);
		/// a list of four items or fewer gives the empty stream, while exactly five leaves
		/// MapStatus an empty segment.
		/// </summary>
		public Flowable EvaluateRule(Compound exp, Environment env, Globals globals){
			Frame formalFrame = PairFrame.nil;
			if(!ReferenceEquals(exp, Compound.nil)) {
				formalFrame = formalFrame.addBinding(new Binding(TranslationSymbols.NewParams, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else return KStream.theEmptyStream;
			if(!ReferenceEquals(exp, Compound.nil)){
				formalFrame = formalFrame.addBinding(new Binding(TranslationSymbols.NewName, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else return KStream.theEmptyStream;
			if(!ReferenceEquals(exp, Compound.nil)){
				formalFrame = formalFrame.addBinding(new Binding(TranslationSymbols.NewMods, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else return KStream.theEmptyStream;
			if(!ReferenceEquals(exp, Compound.nil)){
				formalFrame = formalFrame.addBinding(new Binding(TranslationSymbols.NewResultantType, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else return KStream.theEmptyStream;
			if(!ReferenceEquals(exp, Compound.nil)){
				formalFrame = formalFrame.addBinding(new Binding(TranslationSymbols.OverridedModifier, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else return KStream.theEmptyStream;
			return BindRemainingSegment(exp, exp, formalFrame, env, globals);
		}
		public Flowable BindRemainingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			// The segment runs from exp to the end of the list, so it covers every item not bound
			// by position; the frame itself is returned as the result.
			cframe = cframe.addBinding(new Binding(TranslationSymbols.MapStatus, (Flowable)new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		public Flowable ExecuteQuery(Environment env, Globals globals){
			// AfterConstructorHeader starts as the empty list before the queries below run.
			env.defineVariable(TranslationSymbols.AfterConstructorHeader, Compound.nil).forceAllSolutions();
			// Arguments are built with cross: x.cross(Compound.consFunc, Compound.nil) makes the
			// one-element list (x), so IsEmptySegment is applied to the NewResultantType value
			// alone.
			env.lookupVariable(TranslationSymbols.IsEmptySegment).apply(env.lookupVariable(TranslationSymbols.NewResultantType).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(956, 955, this, env, globals)).flatmap(new ifinternalfunction(958, 957, this, env, globals)).forceAllSolutions();
			env.defineVariable(TranslationSymbols.ResultantBody, SolveClause(env, globals)).forceAllSolutions();
			env.lookupVariable(TranslationSymbols.SegmentIncludes).apply(env.lookupVariable(TranslationSymbols.SynchronizedMarker).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.NewMods).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(970, 969, this, env, globals)).flatmap(new ifinternalfunction(972, 971, this, env, globals)).forceAllSolutions();
			env.defineVariable(TranslationSymbols.OtherName, env.lookupVariable(TranslationSymbols.InsideInterface).flatmap(new ifinternalfunction(986, 985, this, env, globals)).flatmap(new ifinternalfunction(988, 987, this, env, globals))).forceAllSolutions();
			// Result must be defined before SolveClauses runs, since SolveClauses reads its head
			// as the form to rewrite; the value comes from comparing NameSymbol with
			// SharedAtoms.MainLowerName through StringEquals and two further flatmap steps.
			env.defineVariable(TranslationSymbols.Result, env.lookupVariable(TranslationSymbols.StringEquals).apply(env.lookupVariable(TranslationSymbols.NameSymbol).cross(Compound.consFunc, SharedAtoms.MainLowerName.cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(1052, 1051, this, env, globals)).flatmap(new ifinternalfunction(1054, 1053, this, env, globals))).forceAllSolutions();
			// NewName is compared with SharedAtoms.FinalizeMethodName here and with
			// SharedAtoms.DisposeName in the next statement, each comparison's stream going
			// through its own flatmap chain.
			env.lookupVariable(TranslationSymbols.StringEquals).apply(env.lookupVariable(TranslationSymbols.NewName).cross(Compound.consFunc, SharedAtoms.FinalizeMethodName.cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 47, new object[] { env, globals })).flatmap(new ifinternalfunction(1056, 1055, this, env, globals)).flatmap(new ifinternalfunction(1058, 1057, this, env, globals)).forceAllSolutions();
			env.lookupVariable(TranslationSymbols.StringEquals).apply(env.lookupVariable(TranslationSymbols.NewName).cross(Compound.consFunc, SharedAtoms.DisposeName.cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(1060, 1059, this, env, globals)).flatmap(new ifinternalfunction(1062, 1061, this, env, globals)).forceAllSolutions();
			return SolveClauses(env, globals);
		}
		public Flowable SolveClauses(Environment env, Globals globals){
			// Only the first element of the Result stream is rewritten; any further solutions are
			// not read.
			Sexp newRule = env.lookupVariable(TranslationSymbols.Result).getHead();
			Flowable childResult = null;
			Frame childFrame = PairFrame.nil;
			// The patterns are tried in order and the first whose match is not the empty stream
			// wins; its frame is adjoined to env so the bound segments can be looked up by name.
			if(!ReferenceEquals((childResult = MatchRuleHead(newRule, childFrame, env, globals)), KStream.theEmptyStream)) {
				env = env.adjoin((Frame)childResult.getHead());
				{
					// TempBlockMarker is called with the header comments, then the result of
					// calling MethodMarker on Components followed by Arrow's result on the
					// embedded comments, then the footer comments; appendFunc splices the header,
					// footer and Components lists in place, while consFunc adds the MethodMarker
					// result as a single item.
					return env.lookupVariable(TranslationSymbols.TempBlockMarker).apply(env.lookupVariable(TranslationSymbols.GetHeaderComments).apply(Compound.nil, null, globals).cross(Compound.appendFunc, env.lookupVariable(TranslationSymbols.MethodMarker).apply(env.lookupVariable(TranslationSymbols.Components).cross(Compound.appendFunc, env.lookupVariable(TranslationSymbols.Arrow).apply(env.lookupVariable(TranslationSymbols.GetEmbeddedComments).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.GetFooterComments).apply(Compound.nil, null, globals).cross(Compound.appendFunc, Compound.nil))), null, globals);
				}
			}
			else if(!ReferenceEquals((childResult = MatchConclusion(newRule, childFrame, env, globals)), KStream.theEmptyStream)) {
				env = env.adjoin((Frame)childResult.getHead());
				{
					// Same shape as the first branch, but the S1 items before and the S2 items
					// after the matched MethodMarker element are spliced back around it, so
					// (TempBlockMarker a (MethodMarker x) b) keeps a before and b after the
					// rebuilt method form.
					return env.lookupVariable(TranslationSymbols.TempBlockMarker).apply(env.lookupVariable(TranslationSymbols.GetHeaderComments).apply(Compound.nil, null, globals).cross(Compound.appendFunc, env.lookupVariable(TranslationSymbols.S1).cross(Compound.appendFunc, env.lookupVariable(TranslationSymbols.MethodMarker).apply(env.lookupVariable(TranslationSymbols.Components).cross(Compound.appendFunc, env.lookupVariable(TranslationSymbols.Arrow).apply(env.lookupVariable(TranslationSymbols.GetEmbeddedComments).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.S2).cross(Compound.appendFunc, env.lookupVariable(TranslationSymbols.GetFooterComments).apply(Compound.nil, null, globals).cross(Compound.appendFunc, Compound.nil))))), null, globals);
				}
			}
			else if(!ReferenceEquals((childResult = BindResult2(newRule, PairFrame.nil, env, globals)), KStream.theEmptyStream)) {
				env = env.adjoin((Frame)childResult.getHead());
				{
					return env.lookupVariable(TranslationSymbols.TrueSymbol);
				}
			}
			else return Globals.FALSE;
		}
		public Flowable BindResult2(Sexp expr, Frame cframe, Environment env, Globals globals){
			cframe = cframe.addBinding(new Binding(TranslationSymbols.TrueSymbol, (Flowable)expr));
			return cframe;
		}
		public Flowable MatchConclusion(Sexp exp, Frame cframe, Environment env, Globals globals){
			// wfeFunctorCheckExpression gives null when the form lacks the requested functor;
			// otherwise its cdr is the argument list to scan.
			if(!ReferenceEquals((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)TranslationSymbols.TempBlockMarker)), null)) return MatchTail(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable MatchTail(Compound exp, Frame cframe, Environment env, Globals globals){
			return MatchSequence(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Scans for the first argument that is a MethodMarker form, with S1 bound to the items
		/// skipped so far; for (a (MethodMarker x) b) the first try fails on a, S1 grows to (a),
		/// and the second try matches with Components bound to (x).
		/// </summary>
		public Flowable MatchSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			Frame dframe = cframe;
			Flowable childResult = null;
			// ref4 starts as an empty segment, start and end both at iseg, and is the same object
			// bound to S1, so each setEnd in the loop also widens what S1 holds.
			SegmentAtom ref4 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TranslationSymbols.S1, (Flowable)ref4));
			{
				// exp is advanced before setEnd, so the end of S1 always sits at the item being
				// tried.
				for(;!ReferenceEquals(exp, Compound.nil);exp = exp.cdr, ref4.setEnd(exp)) if(!ReferenceEquals((childResult = MatchElements(exp, cframe, env, globals)), KStream.theEmptyStream)) {
					{
						// The first match is returned at once, interleaved with a GenericPromise
						// carrying the current position, the segment start and dframe, the frame
						// from before S1 was bound.
						return childResult.interleave(new GenericPromise(this, 49, new object[] { exp, iseg, dframe, env, globals }));
					}
				}
			}

			// Reached only when exp is nil, where MatchElements gives the empty stream, so a list
			// with no MethodMarker element fails this pattern.
			return MatchElements(exp, cframe, env, globals);
		}
		public Flowable MatchElements(Compound exp, Frame cframe, Environment env, Globals globals){
			// After the head matches, the part of the list after the matched element goes with env
			// and globals to the flatmap step for each resulting frame.
			if(!ReferenceEquals(exp, Compound.nil)) return MatchElementHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 48, new object[] { exp.cdr, env, globals }));
			else return KStream.theEmptyStream;
		}
		public Flowable MatchPremises(Compound exp, Frame cframe, Environment env, Globals globals){
			return BindPremiseSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindPremiseSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			// S2 takes the whole list from exp to its end, so this step matches any list,
			// including an empty one.
			cframe = cframe.addBinding(new Binding(TranslationSymbols.S2, (Flowable)new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		public Flowable MatchElementHead(Sexp exp, Frame cframe, Environment env, Globals globals){
			// Only an element with the MethodMarker functor matches; any other gives the empty
			// stream and the scan moves to the next item.
			if(!ReferenceEquals((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)TranslationSymbols.MethodMarker)), null)) return MatchElementArgs(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable MatchElementArgs(Compound exp, Frame cframe, Environment env, Globals globals){
			return BindElementSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindElementSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			// Components covers every argument of the MethodMarker element.
			cframe = cframe.addBinding(new Binding(TranslationSymbols.Components, (Flowable)new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		public Flowable MatchRuleHead(Sexp exp, Frame cframe, Environment env, Globals globals){
			// This checks the whole form in SolveClauses rather than one element of it; it binds
			// Components the same way as MatchElementHead, so both rebuilding branches read
			// Components alike.
			if(!ReferenceEquals((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)TranslationSymbols.MethodMarker)), null)) return MatchRuleBody(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable MatchRuleBody(Compound exp, Frame cframe, Environment env, Globals globals){
			return BindRuleBodySegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindRuleBodySegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			cframe = cframe.addBinding(new Binding(TranslationSymbols.Components, (Flowable)new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
	}
}
