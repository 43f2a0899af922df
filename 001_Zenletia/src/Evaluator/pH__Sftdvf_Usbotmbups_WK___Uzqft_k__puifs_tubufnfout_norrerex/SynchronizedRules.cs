/*
 * Registers a statement type constructor that matches two-element compounds, binding them as an
 * expression and a block, and that, when its body runs, installs embedded-comment variables in the
 * environment. Define declares the VjStatementSymbol type and binds the given functor to a new
 * instance, whose constructor also binds VjStatementSymbol to that same instance. execbody calls
 * DefineEmbeddedComments, which passes the segment stream from ComputeSegments to the
 * EmbeddedCommentsDecl value and then adds setter, getter and TransSymbol closure rules.
 * ComputeSegments tries a fixed chain of head matchers and builds a nested Segment call whose
 * shape depends on the first matcher that succeeds. The shared state is the environment: Segment
 * and EmbeddedCommentsDecl are looked up there, so they come from whatever it holds when execbody
 * runs.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__puifs_tubufnfout_norrerex
{
	/// <summary>
	/// Instances keep the env and globals given at construction and report VjStatementSymbol as
	/// their type.
	/// </summary>
	public class SynchronizedRules:TypeConstructor{
		
		public static Flowable Define(SymbolAtom functor,Environment env, Globals globals){
			// The type is declared before the instance is built, because the constructor then
			// binds VjStatementSymbol as a variable too; the Flowable returned from binding
			// functor is not forced here.
			env.declareType(StatementSymbols.VjStatementSymbol);
			return env.defineVariable(functor, new SynchronizedRules(env,globals));}
		
		public override void execbody(Environment env, Globals globals){
			// The getter definition comes back unforced from DefineEmbeddedComments, so
			// forceAllSolutions drives it here before TransSymbol is defined.
			DefineEmbeddedComments(env,globals).forceAllSolutions();
			env.defineVariable(StatementSymbols.TransSymbol, new ClosureRule(2,env,globals));}
		
		public Flowable DefineEmbeddedComments(Environment env, Globals globals){
			// ComputeSegments' stream is cross-combined with appendFunc from Compound.nil. The
			// EmbeddedCommentsDecl value is applied to the result with a null second argument, and
			// the outcome is bound to EmbeddedCommentsSymbol. This definition is forced at once,
			// unlike the getter's below.
			env.defineVariable(StatementSymbols.EmbeddedCommentsSymbol, env .lookupVariable(StatementSymbols.EmbeddedCommentsDeclSymbol).apply(ComputeSegments(env,globals).cross(Compound.appendFunc, Compound.nil), null, globals)).forceAllSolutions();
			env.defineVariable(StatementSymbols.SetEmbeddedCommentsSymbol, new ClosureRule(0,env,globals)).forceAllSolutions();
			// Returned unforced; execbody is the caller that forces it.
			return env.defineVariable(StatementSymbols.GetEmbeddedCommentsSymbol, new ClosureRule(1,env,globals));
			}

		public Flowable ComputeSegments(Environment env, Globals globals){
			// Only the head of SynchronizedBlockDeclSymbol is examined, and the cast assumes that
			// symbol is an Sexp; every matcher below starts from the empty frame PairFrame.nil.
			Sexp head = ((Sexp)StatementSymbols.SynchronizedBlockDeclSymbol).getHead();
			Flowable stream;
			// The first matcher whose result is not KStream.theEmptyStream decides the shape.
			// MatchAny accepts any head, so it has to stay last; moved earlier, it would shadow
			// every branch after it.
			if((stream = MatchWhile(head,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
				// The head of the matcher's stream is the returned Frame; env is rebound to the
				// environment extended with it, so the Segment lookups on the next line resolve
				// there.
				env= env.adjoin((Frame)stream.getHead());
				// Two Segment(nil) results are consed onto nil to form a two-element list, and
				// Segment is applied to that list: Segment(list(Segment(nil), Segment(nil)).
				return env.lookupVariable(StatementSymbols.SegmentSymbol).apply(env .lookupVariable(StatementSymbols.SegmentSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env .lookupVariable(StatementSymbols.SegmentSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);}
			else if((stream = MatchTry(head,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
				env= env.adjoin((Frame)stream.getHead());
				// One nested Segment(nil) in the list, so the result is
				// Segment(list(Segment(nil))).
				return env.lookupVariable(StatementSymbols.SegmentSymbol).apply(env .lookupVariable(StatementSymbols.SegmentSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals);}
			else if((stream = MatchCatch(head,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
				env= env.adjoin((Frame)stream.getHead());
				// Three nested Segment(nil) results are chained with consFunc, giving Segment over
				// a three-element list.
				return env.lookupVariable(StatementSymbols.SegmentSymbol).apply(env .lookupVariable(StatementSymbols.SegmentSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env .lookupVariable(StatementSymbols.SegmentSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env .lookupVariable(StatementSymbols.SegmentSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals);}
			else if((stream = MatchFinally(head,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
				env= env.adjoin((Frame)stream.getHead());
				return env.lookupVariable(StatementSymbols.SegmentSymbol).apply(env .lookupVariable(StatementSymbols.SegmentSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env .lookupVariable(StatementSymbols.SegmentSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);}
			else if((stream = MatchSynchronized(head,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
				env= env.adjoin((Frame)stream.getHead());
				return env.lookupVariable(StatementSymbols.SegmentSymbol).apply(env .lookupVariable(StatementSymbols.SegmentSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env .lookupVariable(StatementSymbols.SegmentSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);}
			else if((stream = MatchIf(head,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
				env= env.adjoin((Frame)stream.getHead());
				// Same three-element shape as the Catch branch.
				return env.lookupVariable(StatementSymbols.SegmentSymbol).apply(env .lookupVariable(StatementSymbols.SegmentSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env .lookupVariable(StatementSymbols.SegmentSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env .lookupVariable(StatementSymbols.SegmentSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals);}
			else if((stream = MatchDo(head,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
				env= env.adjoin((Frame)stream.getHead());
				// Also three nested segments.
				return env.lookupVariable(StatementSymbols.SegmentSymbol).apply(env .lookupVariable(StatementSymbols.SegmentSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env .lookupVariable(StatementSymbols.SegmentSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env .lookupVariable(StatementSymbols.SegmentSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals);}
			else if((stream = MatchFor(head,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
				env= env.adjoin((Frame)stream.getHead());
				return env.lookupVariable(StatementSymbols.SegmentSymbol).apply(env .lookupVariable(StatementSymbols.SegmentSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env .lookupVariable(StatementSymbols.SegmentSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);}
			else if((stream = MatchSwitch(head,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
				env= env.adjoin((Frame)stream.getHead());
				return env.lookupVariable(StatementSymbols.SegmentSymbol).apply(env .lookupVariable(StatementSymbols.SegmentSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env .lookupVariable(StatementSymbols.SegmentSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);}
			else if((stream = MatchCase(head,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
				env= env.adjoin((Frame)stream.getHead());
				// No nested segments: Segment is applied straight to Compound.nil.
				return env.lookupVariable(StatementSymbols.SegmentSymbol).apply(Compound.nil, null, globals);}
			else if((stream = MatchClass(head,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
				env= env.adjoin((Frame)stream.getHead());
				// One nested segment, the same shape as the Try branch; the Interface, Method and
				// Label branches repeat it.
				return env.lookupVariable(StatementSymbols.SegmentSymbol).apply(env .lookupVariable(StatementSymbols.SegmentSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals);}
			else if((stream = MatchInterface(head,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
				env= env.adjoin((Frame)stream.getHead());
				return env.lookupVariable(StatementSymbols.SegmentSymbol).apply(env .lookupVariable(StatementSymbols.SegmentSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals);}
			else if((stream = MatchMethod(head,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
				env= env.adjoin((Frame)stream.getHead());
				return env.lookupVariable(StatementSymbols.SegmentSymbol).apply(env .lookupVariable(StatementSymbols.SegmentSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals);}
			else if((stream = MatchLabel(head,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
				env= env.adjoin((Frame)stream.getHead());
				return env.lookupVariable(StatementSymbols.SegmentSymbol).apply(env .lookupVariable(StatementSymbols.SegmentSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals);}
			else if((stream = MatchAny(head,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
				env= env.adjoin((Frame)stream.getHead());
				// The catch-all shape, which matches the Case branch: a bare Segment(nil).
				return env.lookupVariable(StatementSymbols.SegmentSymbol).apply(Compound.nil, null, globals);}
			else return Globals.FALSE;
		}

		public Flowable MatchAny(Sexp expr,Frame cframe,Environment env, Globals globals) {
			// The incoming frame is returned unchanged with no test on expr, so this matcher never
			// rejects.
			return cframe;
		}

		public Flowable MatchLabel(Sexp expr,Frame cframe,Environment env, Globals globals) {
			// This returns the empty stream only when expr is neither the label symbol itself nor
			// a typed expression wrapping it. On success no bindings are added, so cframe comes
			// back as is. Every MatchX method below follows this pattern with its own symbol.
			if(!expr.equalp(StatementSymbols.LabelStatementSymbol))if(!expr.typedExpressionp()||!expr.getExpression().equalp(StatementSymbols.LabelStatementSymbol))return KStream.theEmptyStream;
			return cframe;
		}

		public Flowable MatchMethod(Sexp expr,Frame cframe,Environment env, Globals globals) {
			if(!expr.equalp(StatementSymbols.MethodDeclSymbol))if(!expr.typedExpressionp()||!expr.getExpression().equalp(StatementSymbols.MethodDeclSymbol))return KStream.theEmptyStream;
			return cframe;
		}

		public Flowable MatchInterface(Sexp expr,Frame cframe,Environment env, Globals globals) {
			if(!expr.equalp(StatementSymbols.InterfaceDeclSymbol))if(!expr.typedExpressionp()||!expr.getExpression().equalp(StatementSymbols.InterfaceDeclSymbol))return KStream.theEmptyStream;
			return cframe;
		}

		public Flowable MatchClass(Sexp expr,Frame cframe,Environment env, Globals globals) {
			if(!expr.equalp(StatementSymbols.ClassDeclSymbol))if(!expr.typedExpressionp()||!expr.getExpression().equalp(StatementSymbols.ClassDeclSymbol))return KStream.theEmptyStream;
			return cframe;
		}

		public Flowable MatchCase(Sexp expr,Frame cframe,Environment env, Globals globals) {
			if(!expr.equalp(StatementSymbols.CaseDeclSymbol))if(!expr.typedExpressionp()||!expr.getExpression().equalp(StatementSymbols.CaseDeclSymbol))return KStream.theEmptyStream;
			return cframe;
		}

		public Flowable MatchSwitch(Sexp expr,Frame cframe,Environment env, Globals globals) {
			if(!expr.equalp(StatementSymbols.SwitchDeclSymbol))if(!expr.typedExpressionp()||!expr.getExpression().equalp(StatementSymbols.SwitchDeclSymbol))return KStream.theEmptyStream;
			return cframe;
		}

		public Flowable MatchFor(Sexp expr,Frame cframe,Environment env, Globals globals) {
			if(!expr.equalp(StatementSymbols.ForDeclSymbol))if(!expr.typedExpressionp()||!expr.getExpression().equalp(StatementSymbols.ForDeclSymbol))return KStream.theEmptyStream;
			return cframe;
		}

		public Flowable MatchDo(Sexp expr,Frame cframe,Environment env, Globals globals) {
			if(!expr.equalp(StatementSymbols.DoDeclSymbol))if(!expr.typedExpressionp()||!expr.getExpression().equalp(StatementSymbols.DoDeclSymbol))return KStream.theEmptyStream;
			return cframe;
		}

		public Flowable MatchIf(Sexp expr,Frame cframe,Environment env, Globals globals) {
			if(!expr.equalp(StatementSymbols.IfDeclSymbol))if(!expr.typedExpressionp()||!expr.getExpression().equalp(StatementSymbols.IfDeclSymbol))return KStream.theEmptyStream;
			return cframe;
		}

		public Flowable MatchSynchronized(Sexp expr,Frame cframe,Environment env, Globals globals) {
			// Matches the same symbol whose head ComputeSegments passes in, checked as a bare
			// symbol or inside a typed expression.
			if(!expr.equalp(StatementSymbols.SynchronizedBlockDeclSymbol))if(!expr.typedExpressionp()||!expr.getExpression().equalp(StatementSymbols.SynchronizedBlockDeclSymbol))return KStream.theEmptyStream;
			return cframe;
		}

		public Flowable MatchFinally(Sexp expr,Frame cframe,Environment env, Globals globals) {
			if(!expr.equalp(StatementSymbols.FinallyDeclSymbol))if(!expr.typedExpressionp()||!expr.getExpression().equalp(StatementSymbols.FinallyDeclSymbol))return KStream.theEmptyStream;
			return cframe;
		}

		public Flowable MatchCatch(Sexp expr,Frame cframe,Environment env, Globals globals) {
			if(!expr.equalp(StatementSymbols.CatchDeclSymbol))if(!expr.typedExpressionp()||!expr.getExpression().equalp(StatementSymbols.CatchDeclSymbol))return KStream.theEmptyStream;
			return cframe;
		}

		public Flowable MatchTry(Sexp expr,Frame cframe,Environment env, Globals globals) {
			if(!expr.equalp(StatementSymbols.TryDeclSymbol))if(!expr.typedExpressionp()||!expr.getExpression().equalp(StatementSymbols.TryDeclSymbol))return KStream.theEmptyStream;
			return cframe;
		}

		public Flowable MatchWhile(Sexp expr,Frame cframe,Environment env, Globals globals) {
			// The first matcher tried in ComputeSegments, so a head that matches here takes the
			// two-segment shape ahead of all other branches.
			if(!expr.equalp(StatementSymbols.WhileDeclSymbol))if(!expr.typedExpressionp()||!expr.getExpression().equalp(StatementSymbols.WhileDeclSymbol))return KStream.theEmptyStream;
			return cframe;
		}

		public override Flowable match(Compound exp, Environment env, Globals globals){
			Frame f = PairFrame.nil;
			// Only length 2 matches. For example, a compound (e b) gives a frame with Expression=e
			// and Block=b, while lengths 1 or 3 give the empty stream, which means no match.
			if(exp.Length()==2){
				// Each car is cast to Flowable, so an element that cannot be converted throws a
				// cast exception instead of failing the match.
				f = f.addBinding(new Binding(StatementSymbols.ExpressionSymbol,(Flowable)exp.car));
				exp=exp.cdr;
				// The frame is grown with addBinding's return value, so f must be reassigned each
				// time for the second binding to be kept.
				f = f.addBinding(new Binding(StatementSymbols.BlockSymbol,(Flowable)exp.car));
				exp=exp.cdr;
				return f;}
			else return KStream.theEmptyStream;}
		/// <summary>
		/// The base is keyed by SynchronizedBlockDeclSymbol; env, globals and type are inherited
		/// fields assigned in this constructor.
		/// </summary>
		public SynchronizedRules(Environment e,Globals g):base(StatementSymbols.SynchronizedBlockDeclSymbol){
			env=e;
			globals = g;
			// This is the type reported for the statement, and the same symbol that Define
			// declares in the environment.
			type = StatementSymbols.VjStatementSymbol;
			// Every construction binds VjStatementSymbol to the new instance in e. After Define,
			// that symbol and functor both refer to the same object.
			e.defineVariable(StatementSymbols.VjStatementSymbol,this);}}
} // Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__puifs_tubufnfout_norrerex
