/*
 * Implements one rule closure that walks a component's event listeners and reports on them through
 * the interpreter's debug and warning functions. Execute logs its inputs, seeds its local
 * variables and hands off to RunQuery. RunQuery matches the head of the ClassRef value and, on the
 * pass-through path, runs ExecuteRule, which builds the listener name and method list and maps
 * closure variants 3 and 8 over them. DispatchFormCore tries an element against three patterns in
 * turn. Every matcher returns a Frame as a Flowable on success or KStream.theEmptyStream on
 * failure, and the caller adjoins the frame's head to the environment.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.AwtEventHandling
{
	public partial class RuleClosure : ClosureAtom	{
		/// <summary>
		/// Entry point for this closure. It writes a debug trace, defines the locals that the later
		/// steps update, and returns whatever RunQuery returns.
		/// </summary>
		public Flowable Execute(Environment env, Globals globals) {
			// The prefix is consed onto nil to form a one-argument list for the debug writer.
			// forceAllSolutions makes each statement's output happen before the next statement
			// runs.
			env.lookupVariable(AwtSymbols.WriteDebugSymbol).apply(((Sexp)EventNameTable.ProcessListenersPrefix).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).forceAllSolutions();
			env.lookupVariable(AwtSymbols.WriteDebugSymbol).apply(env.lookupVariable(AwtSymbols.EvalSymbol).apply(env.lookupVariable(AwtSymbols.ComponentSymbol).cross(Compound.consFunc, ((Sexp)Compound.nil).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).forceAllSolutions();
			env.lookupVariable(AwtSymbols.WriteDebugSymbol).apply(env.lookupVariable(AwtSymbols.EvalSymbol).apply(env.lookupVariable(AwtSymbols.ListenerFuncSymbol).cross(Compound.consFunc, ((Sexp)Compound.nil).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).forceAllSolutions();
			env.lookupVariable(AwtSymbols.WriteDebugSymbol).apply(env.lookupVariable(AwtSymbols.EvalSymbol).apply(env.lookupVariable(AwtSymbols.ClassRefSymbol).cross(Compound.consFunc, ((Sexp)Compound.nil).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).forceAllSolutions();
			((Sexp)env.defineVariable(AwtSymbols.ComponentTypeSymbol, Compound.nil)).forceAllSolutions();
			((Sexp)env.defineVariable(AwtSymbols.MethodNameSymbol, Compound.nil)).forceAllSolutions();
			((Sexp)env.defineVariable(AwtSymbols.MethodsSymbol, env.lookupVariable(AwtSymbols.SegmentSymbol).apply(Compound.nil, (Flowable)null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(AwtSymbols.ThreesomeListSymbol, env.lookupVariable(AwtSymbols.SegmentSymbol).apply(Compound.nil, (Flowable)null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(AwtSymbols.IsAddSymbol, Globals.TRUE)).forceAllSolutions();
			((Sexp)env.defineVariable(AwtSymbols.ListenerNameSymbol, env.lookupVariable(AwtSymbols.StringSymbol).apply(Compound.nil, (Flowable)null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(AwtSymbols.ClassRefNameSymbol, Compound.nil)).forceAllSolutions();
			// The seven definitions above give every later setVariable in ExecuteRule a binding to
			// update. Methods and ThreesomeList start as empty segments, IsAdd starts as true and
			// ListenerName starts as an empty string.
			return RunQuery(env, globals);
		}
		/// <summary>
		/// Pattern dispatch on the head of the ClassRef value. The first matcher that yields a
		/// frame decides the result, and FALSE is returned when neither matches.
		/// </summary>
		public Flowable RunQuery(Environment env, Globals globals) {
			Sexp subject = env.lookupVariable(AwtSymbols.ClassRefSymbol).getHead();
			Flowable ziip_list = null;
			Frame binds = PairFrame.nil;
			if((Object)(ziip_list = MatchFunctorForm(subject, binds, env, globals)) != (Object)KStream.theEmptyStream){
				// The matched bindings are adjoined before NotMap is looked up, so that lookup can
				// see them.
				env = env.adjoin((Frame)ziip_list.getHead());
				return env.lookupVariable(AwtSymbols.NotMapSymbol);
			}
			else if((Object)(ziip_list = PassThroughFrame(subject, PairFrame.nil, env, globals)) != (Object)KStream.theEmptyStream) return(ExecuteRule(env.adjoin((Frame)ziip_list.getHead()), globals));
			else return Globals.FALSE;
		}
		/// <summary>
		/// The steps must run in this order. ListenerName has to be set before GetMethodsOfClass
		/// reads it, Methods before closure 3 is mapped over it, and ThreesomeList before closure 8
		/// is mapped over that.
		/// </summary>
		public Flowable ExecuteRule(Environment env, Globals globals) {
			// ComponentType is the result of GetType applied to the component.
			env.setVariable(AwtSymbols.ComponentTypeSymbol, env.lookupVariable(AwtSymbols.GetTypeSymbol).apply(env.lookupVariable(AwtSymbols.ComponentSymbol).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals)).forceAllSolutions();
			env.setVariable(AwtSymbols.ListenerNameSymbol, ExpandTemplate(env, globals)).forceAllSolutions();
			env.setVariable(AwtSymbols.ClassRefNameSymbol, env.lookupVariable(AwtSymbols.ArrowSymbol).apply(env.lookupVariable(AwtSymbols.ClassRefSymbol).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals)).forceAllSolutions();
			// The argument list is (ListenerName, GetType(ClassRef)).
			env.setVariable(AwtSymbols.MethodsSymbol, env.lookupVariable(AwtSymbols.GetMethodsOfClassSymbol).apply(env.lookupVariable(AwtSymbols.ListenerNameSymbol).cross(Compound.consFunc, env.lookupVariable(AwtSymbols.GetTypeSymbol).apply(env.lookupVariable(AwtSymbols.ClassRefSymbol).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals)).forceAllSolutions();
			// The new RuleClosure captures this env, so each call made by MapSegment sees the
			// variables set above. Its results become ThreesomeList.
			env.setVariable(AwtSymbols.ThreesomeListSymbol, env.lookupVariable(AwtSymbols.MapSegmentSymbol).apply(((Sexp)new RuleClosure(3, env, globals)).cross(Compound.consFunc, env.lookupVariable(AwtSymbols.MethodsSymbol).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals)).forceAllSolutions();
			// IsAdd is replaced by MatchDefinition's result, which CollectCombinations later
			// flatmaps. After this line, defineVariable creates Result in this environment,
			// initialised from ExecuteQuery.
			env.setVariable(AwtSymbols.IsAddSymbol, MatchDefinition(env, globals)).forceAllSolutions();
			((Sexp)env.defineVariable(AwtSymbols.ResultSymbol, ExecuteQuery(env, globals))).forceAllSolutions();
			// Result is overwritten here. The list of closure-8 results is joined with appendFunc
			// onto nil instead of consed, so the mapped results become TempBlock's arguments
			// directly rather than a single nested list.
			env.setVariable(AwtSymbols.ResultSymbol, env.lookupVariable(AwtSymbols.TempBlockSymbol).apply(env.lookupVariable(AwtSymbols.MapSegmentSymbol).apply(((Sexp)new RuleClosure(8, env, globals)).cross(Compound.consFunc, env.lookupVariable(AwtSymbols.ThreesomeListSymbol).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals).cross(Compound.appendFunc, Compound.nil), (Flowable)null, globals)).forceAllSolutions();
			// The trace prefix is written first and the result second, which is the order they
			// appear in the debug output.
			env.lookupVariable(AwtSymbols.WdSymbol).apply(((Sexp)EventNameTable.ResultProcessListenersPrefix).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).forceAllSolutions();
			env.lookupVariable(AwtSymbols.WdSymbol).apply(env.lookupVariable(AwtSymbols.ResultSymbol).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).forceAllSolutions();
			return env.lookupVariable(AwtSymbols.ResultSymbol);
		}
		/// <summary>
		/// Matches only a one-element list. For example, (a) binds Element to a, while nil or (a b)
		/// yields the empty stream.
		/// </summary>
		public Flowable BindUnaryArgument(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if((Object)exp != (Object)Compound.nil && (Object)exp.cdr == (Object)Compound.nil){
				cframe = cframe.addBinding(new Binding(AwtSymbols.ElementSymbol, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable DispatchForm(Environment env, Globals globals) {
			return DispatchFormCore(env, globals);
		}
		/// <summary>
		/// Three alternatives are tried in order. The third one, BindExpression, always returns a
		/// frame, so an element that fails the first two ends up producing an empty TempBlock call.
		/// </summary>
		public Flowable DispatchFormCore(Environment env, Globals globals) {
			Sexp subject = env.lookupVariable(AwtSymbols.ElementSymbol).getHead();
			Flowable ziip_list = null;
			Frame binds = PairFrame.nil;
			// On a rule-head match, CollectCombinations runs with the adjoined bindings.
			if((Object)(ziip_list = EvaluateRuleHead(subject, binds, env, globals)) != (Object)KStream.theEmptyStream) return(CollectCombinations(env.adjoin((Frame)ziip_list.getHead()), globals));
			else if((Object)(ziip_list = MatchFunctorForm2(subject, binds, env, globals)) != (Object)KStream.theEmptyStream){
				env = env.adjoin((Frame)ziip_list.getHead());
				// A form like (EventMissing name) lands here, with CompleteEventName bound to
				// name.
				return(ProcessDefinition(env, globals));
			}
			else if((Object)(ziip_list = BindExpression(subject, PairFrame.nil, env, globals)) != (Object)KStream.theEmptyStream){
				env = env.adjoin((Frame)ziip_list.getHead());
				return env.lookupVariable(AwtSymbols.TempBlockSymbol).apply(Compound.nil, (Flowable)null, globals);
			}
			else return Globals.FALSE;
		}
		/// <summary>
		/// Always succeeds: the whole expression is bound to X and no pattern is checked.
		/// </summary>
		public Flowable BindExpression(Sexp expr, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(AwtSymbols.XSymbol, expr));
			return cframe;
		}
		/// <summary>
		/// The value of CurrentMapCompleteName is swapped out for the duration of the warning and
		/// then restored. It is saved into OldMapCompleteName before the swap.
		/// </summary>
		public Flowable ProcessDefinition(Environment env, Globals globals) {
			((Sexp)env.defineVariable(AwtSymbols.OldMapCompleteNameSymbol, env.lookupVariable(AwtSymbols.CurrentMapCompleteNameSymbol))).forceAllSolutions();
			// The temporary name is built by string-appending CompleteEventName with five
			// EventNameTable pieces. The warning on the next line is then emitted while this name
			// is current.
			env.setVariable(AwtSymbols.CurrentMapCompleteNameSymbol, env.lookupVariable(AwtSymbols.StringAppendSymbol).apply(env.lookupVariable(AwtSymbols.CompleteEventNameSymbol).cross(Compound.consFunc, ((Sexp)EventNameTable.OpenParenString).cross(Compound.consFunc, ((Sexp)EventNameTable.JavaObjectName).cross(Compound.consFunc, ((Sexp)EventNameTable.CommaString).cross(Compound.consFunc, ((Sexp)EventNameTable.JavaEventName).cross(Compound.consFunc, ((Sexp)EventNameTable.CloseParenString).cross(Compound.consFunc, Compound.nil)))))), (Flowable)null, globals)).forceAllSolutions();
			((Sexp)env.defineVariable(AwtSymbols.ResultSymbol, env.lookupVariable(AwtSymbols.PrintWarningSymbol).apply(env.lookupVariable(AwtSymbols.LogmMemberNotSupSymbol).cross(Compound.consFunc, env.lookupVariable(AwtSymbols.IdsEventUpperContextTokenSymbol).cross(Compound.consFunc, env.lookupVariable(AwtSymbols.CompleteEventNameSymbol).cross(Compound.consFunc, Compound.nil))), (Flowable)null, globals))).forceAllSolutions();
			// Restoring the saved value here undoes the change, so callers see
			// CurrentMapCompleteName unchanged.
			env.setVariable(AwtSymbols.CurrentMapCompleteNameSymbol, env.lookupVariable(AwtSymbols.OldMapCompleteNameSymbol)).forceAllSolutions();
			return env.lookupVariable(AwtSymbols.ResultSymbol);
		}
		public Flowable MatchFunctorForm2(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// wfeFunctorCheckExpression returns null when the functor check fails. Otherwise its
			// result is cast to Compound, and only its cdr (the arguments after the functor) goes
			// to BindSingleSymbol.
			if((Object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)AwtSymbols.EventMissingSymbol)) != null) return(BindSingleSymbol(((Compound)exp).cdr, cframe, env, globals));
			else return(KStream.theEmptyStream);
		}
		public Flowable BindSingleSymbol(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Exactly one argument is required. For example, (x) binds CompleteEventName to x, and
			// an empty list or a list of two or more items fails.
			if((Object)exp != (Object)Compound.nil && (Object)exp.cdr == (Object)Compound.nil){
				cframe = cframe.addBinding(new Binding(AwtSymbols.CompleteEventNameSymbol, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// RegMethod is defined before ResolveAlternatives is evaluated, so the flatmap over IsAdd
		/// runs before any warning ResolveAlternatives prints. Both results are then passed to
		/// TempBlock as its two arguments.
		/// </summary>
		public Flowable CollectCombinations(Environment env, Globals globals) {
			((Sexp)env.defineVariable(AwtSymbols.RegMethodSymbol, env.lookupVariable(AwtSymbols.IsAddSymbol).flatmap(new ifinternalfunction(3688, 3687, this, env, globals)))).forceAllSolutions();
			return env.lookupVariable(AwtSymbols.TempBlockSymbol).apply(ResolveAlternatives(env, globals).cross(Compound.consFunc, env.lookupVariable(AwtSymbols.RegMethodSymbol).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals);
		}
		public Flowable ResolveAlternatives(Environment env, Globals globals) {
			// The head of the Method value is compared with equalp against the shown method first
			// and then the hidden method.
			Sexp subject = env.lookupVariable(AwtSymbols.MethodSymbol).getHead();
			Flowable ziip_list = null;
			// MatchEqualsOther tests for ComponentShownMethod, so this branch prints the
			// shown-component warning.
			if((Object)(ziip_list = MatchEqualsOther(subject, PairFrame.nil, env, globals)) != (Object)KStream.theEmptyStream){
				env = env.adjoin((Frame)ziip_list.getHead());
				return env.lookupVariable(AwtSymbols.PrintWarningSymbol).apply(env.lookupVariable(AwtSymbols.LogmShownComponentLogicSymbol).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals);
			}
			else if((Object)(ziip_list = MatchEqualsSymbol(subject, PairFrame.nil, env, globals)) != (Object)KStream.theEmptyStream){
				env = env.adjoin((Frame)ziip_list.getHead());
				return env.lookupVariable(AwtSymbols.PrintWarningSymbol).apply(env.lookupVariable(AwtSymbols.LogmHiddenComponentLogicSymbol).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals);
			}
			else if((Object)(ziip_list = BindExpressionFrame2(subject, PairFrame.nil, env, globals)) != (Object)KStream.theEmptyStream){
				// Any other method falls through to the always-matching binder, and TempBlock is
				// then called with no arguments.
				env = env.adjoin((Frame)ziip_list.getHead());
				return env.lookupVariable(AwtSymbols.TempBlockSymbol).apply(Compound.nil, (Flowable)null, globals);
			}
			else return Globals.FALSE;
		}
		/// <summary>
		/// Like BindExpression: this binds X to the whole expression and never fails.
		/// </summary>
		public Flowable BindExpressionFrame2(Sexp expr, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(AwtSymbols.XSymbol, expr));
			return cframe;
		}
		/// <summary>
		/// Returns the incoming frame unchanged when the expression equals ComponentHiddenMethod,
		/// so a match adds no bindings.
		/// </summary>
		public Flowable MatchEqualsSymbol(Sexp expr, Frame cframe, Environment env, Globals globals) {
			if(!expr.equalp((Sexp)EventNameTable.ComponentHiddenMethod)) return KStream.theEmptyStream;
			else return cframe;
		}
		/// <summary>
		/// Same protocol as MatchEqualsSymbol, but it compares against ComponentShownMethod.
		/// </summary>
		public Flowable MatchEqualsOther(Sexp expr, Frame cframe, Environment env, Globals globals) {
			if(!expr.equalp((Sexp)EventNameTable.ComponentShownMethod)) return KStream.theEmptyStream;
			else return cframe;
		}
	}
}
