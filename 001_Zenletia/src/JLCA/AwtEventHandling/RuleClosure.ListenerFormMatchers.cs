/*
 * Turns listener forms into method-name and event-name lists by pattern matching on s-expressions
 * bound in the environment. Each entry point reads the head of a bound variable, tries matchers in
 * a fixed order and stops at the first whose result differs from KStream.theEmptyStream. A matcher
 * signals success by returning a frame, possibly with new bindings, and the head of that result is
 * adjoined to the environment before the rule's value is built from looked-up functions. Execute2
 * relies on MatchExpression and BindTwoArguments3 to split a two-argument listener form, while
 * DispatchQuery maps a listener name to its method names and event name. When no matcher succeeds,
 * each entry point returns Globals.FALSE.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.AwtEventHandling
{
public partial class RuleClosure  : ClosureAtom
{
/// <summary>
/// Reads the head of the MethodsSymbol value and tries two cases in order. The first is a listener
/// form with exactly two arguments, whose first argument is returned through MethodListSymbol. The
/// second is a fallback that calls the SegmentSymbol function with no arguments.
/// </summary>
public  Flowable Execute2(Environment env, Globals globals)
	{
		Sexp v_expr = (Sexp) env.lookupVariable(AwtSymbols.MethodsSymbol).getHead();
		Flowable v_temp = null;
		Frame v_cframe = PairFrame.nil;
		// Matching starts from the empty frame PairFrame.nil, so the only bindings seen afterwards
		// are those added by BindTwoArguments3.
		if ((v_temp = MatchExpression(v_expr, v_cframe, env, globals)) != KStream.theEmptyStream)
		{
			// env is replaced by the extended environment so that the lookup below sees the
			// binding made during matching. For a listener form whose two arguments are m and a,
			// the returned value is m.
			env = env.adjoin((Frame) (v_temp.getHead()));
			return env.lookupVariable(AwtSymbols.MethodListSymbol);
		}
		else if ((v_temp = PassFrame(v_expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
		{
			// PassFrame hands back PairFrame.nil unchanged, so whether this fallback runs depends
			// only on that frame differing from KStream.theEmptyStream. It adds no bindings.
			env = env.adjoin((Frame) (v_temp.getHead()));
			// Compound.nil serves as the empty argument list for the SegmentSymbol function.
			return env.lookupVariable(AwtSymbols.SegmentSymbol).apply(Compound.nil, (Flowable) (null), globals);
		}
		// Reached only when both tests yield the empty stream.
		return Globals.FALSE;
	}

		/// <summary>
		/// Accepts any expression and returns the given frame without adding bindings.
		/// </summary>
		public  Flowable PassFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		 { return cframe; }	

		/// <summary>
		/// Succeeds only when WfeHelper.wfeFunctorCheckExpression returns a non-null expression for
		/// ListenerSymbol. That result is treated as a Compound, and its cdr, the part after the
		/// functor, is passed on for binding.
		/// </summary>
		public  Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, AwtSymbols.ListenerSymbol)) != null) return BindTwoArguments3(((Compound) (exp)).cdr, cframe, env, globals); else return KStream.theEmptyStream;} 
 /// <summary>
 /// Requires exactly two arguments. For arguments m and a it binds MethodListSymbol to m and
 /// ArgumentSymbol to a on top of cframe, then returns the extended frame. A list of any other
 /// length, such as one or three items, fails with the empty stream and binds nothing.
 /// </summary>
 public  Flowable BindTwoArguments3(Compound exp, Frame cframe, Environment env, Globals globals)
		 { if (exp.Length() == 2) { cframe = cframe.addBinding(new Binding(AwtSymbols.MethodListSymbol, (Flowable) (exp.car))); 
		exp = exp.cdr; 
		cframe = cframe.addBinding(new Binding(AwtSymbols.ArgumentSymbol, (Flowable) (exp.car))); 
		exp = exp.cdr; 
		return cframe; } else return KStream.theEmptyStream; }	

	/// <summary>
	/// Tests the head of the ListenerNameSymbol value against eleven matchers in fixed order:
	/// MatchKeywordSix down to MatchKeywordOne, then RequireLiteralFive down to RequireLiteralOne.
	/// The first success decides which method names and event name are used, and each matcher
	/// starts from PairFrame.nil.
	/// </summary>
	public  Flowable DispatchQuery(Environment env, Globals globals)
	{
		Sexp v_expr = (Sexp) env.lookupVariable(AwtSymbols.ListenerNameSymbol).getHead();
		Flowable v_temp = null;
		Frame v_cframe = PairFrame.nil;
		if ((v_temp = MatchKeywordSix(v_expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame) (v_temp.getHead()));
			// Every branch has one shape. Nested cross calls with Compound.consFunc, ending at
			// Compound.nil, build a list of method names, and the SegmentSymbol function is
			// applied to it. Its result is placed before a one-item list holding the event name,
			// which gives a two-item argument list for the ListenerSymbol function. Here the
			// method list has the single item ActionPerformedMethod, paired with
			// JavaActionEventName.
			return env.lookupVariable(AwtSymbols.ListenerSymbol).apply(env.lookupVariable(AwtSymbols.SegmentSymbol).apply(((Sexp) (EventNameTable.ActionPerformedMethod)).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) (null), globals).cross((InternalFunction) Compound.consFunc, ((Sexp) (EventNameTable.JavaActionEventName)).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) (null), globals);
		}
		else if ((v_temp = MatchKeywordFive(v_expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame) (v_temp.getHead()));
			// One method, AdjustmentValueChangedMethod, paired with JavaAdjustmentEventName.
			return env.lookupVariable(AwtSymbols.ListenerSymbol).apply(env.lookupVariable(AwtSymbols.SegmentSymbol).apply(((Sexp) (EventNameTable.AdjustmentValueChangedMethod)).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) (null), globals).cross((InternalFunction) Compound.consFunc, ((Sexp) (EventNameTable.JavaAdjustmentEventName)).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) (null), globals);
		}
		else if ((v_temp = MatchKeywordFour(v_expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame) (v_temp.getHead()));
			// Four component methods, in the list order hidden, moved, resized, shown, paired with
			// JavaComponentEventName.
			return env.lookupVariable(AwtSymbols.ListenerSymbol).apply(env.lookupVariable(AwtSymbols.SegmentSymbol).apply(((Sexp) (EventNameTable.ComponentHiddenMethod)).cross((InternalFunction) Compound.consFunc, ((Sexp) (EventNameTable.ComponentMovedMethod)).cross((InternalFunction) Compound.consFunc, ((Sexp) (EventNameTable.ComponentResizedMethod)).cross((InternalFunction) Compound.consFunc, ((Sexp) (EventNameTable.ComponentShownMethod)).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)))), (Flowable) (null), globals).cross((InternalFunction) Compound.consFunc, ((Sexp) (EventNameTable.JavaComponentEventName)).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) (null), globals);
		}
		else if ((v_temp = MatchKeywordThree(v_expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame) (v_temp.getHead()));
			// Two container methods, added then removed, paired with JavaContainerEventName.
			return env.lookupVariable(AwtSymbols.ListenerSymbol).apply(env.lookupVariable(AwtSymbols.SegmentSymbol).apply(((Sexp) (EventNameTable.ComponentAddedMethod)).cross((InternalFunction) Compound.consFunc, ((Sexp) (EventNameTable.ComponentRemovedMethod)).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) (null), globals).cross((InternalFunction) Compound.consFunc, ((Sexp) (EventNameTable.JavaContainerEventName)).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) (null), globals);
		}
		else if ((v_temp = MatchKeywordTwo(v_expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame) (v_temp.getHead()));
			// Two focus methods, gained then lost, paired with JavaFocusEventName.
			return env.lookupVariable(AwtSymbols.ListenerSymbol).apply(env.lookupVariable(AwtSymbols.SegmentSymbol).apply(((Sexp) (EventNameTable.FocusGainedMethod)).cross((InternalFunction) Compound.consFunc, ((Sexp) (EventNameTable.FocusLostMethod)).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) (null), globals).cross((InternalFunction) Compound.consFunc, ((Sexp) (EventNameTable.JavaFocusEventName)).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) (null), globals);
		}
		else if ((v_temp = MatchKeywordOne(v_expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame) (v_temp.getHead()));
			// One method, ItemStateChangedMethod, paired with JavaItemEventName.
			return env.lookupVariable(AwtSymbols.ListenerSymbol).apply(env.lookupVariable(AwtSymbols.SegmentSymbol).apply(((Sexp) (EventNameTable.ItemStateChangedMethod)).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) (null), globals).cross((InternalFunction) Compound.consFunc, ((Sexp) (EventNameTable.JavaItemEventName)).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) (null), globals);
		}
		else if ((v_temp = RequireLiteralFive(v_expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame) (v_temp.getHead()));
			// Reached through KeyListenerName: three key methods, pressed, released and typed,
			// paired with JavaKeyEventName.
			return env.lookupVariable(AwtSymbols.ListenerSymbol).apply(env.lookupVariable(AwtSymbols.SegmentSymbol).apply(((Sexp) (EventNameTable.KeyPressedMethod)).cross((InternalFunction) Compound.consFunc, ((Sexp) (EventNameTable.KeyReleasedMethod)).cross((InternalFunction) Compound.consFunc, ((Sexp) (EventNameTable.KeyTypedMethod)).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil))), (Flowable) (null), globals).cross((InternalFunction) Compound.consFunc, ((Sexp) (EventNameTable.JavaKeyEventName)).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) (null), globals);
		}
		else if ((v_temp = RequireLiteralFour(v_expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame) (v_temp.getHead()));
			// Reached through MouseListenerName: five mouse methods, from clicked to released,
			// paired with JavaMouseEventName.
			return env.lookupVariable(AwtSymbols.ListenerSymbol).apply(env.lookupVariable(AwtSymbols.SegmentSymbol).apply(((Sexp) (EventNameTable.MouseClickedMethod)).cross((InternalFunction) Compound.consFunc, ((Sexp) (EventNameTable.MouseEnteredMethod)).cross((InternalFunction) Compound.consFunc, ((Sexp) (EventNameTable.MouseExitedMethod)).cross((InternalFunction) Compound.consFunc, ((Sexp) (EventNameTable.MousePressedMethod)).cross((InternalFunction) Compound.consFunc, ((Sexp) (EventNameTable.MouseReleasedMethod)).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil))))), (Flowable) (null), globals).cross((InternalFunction) Compound.consFunc, ((Sexp) (EventNameTable.JavaMouseEventName)).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) (null), globals);
		}
		else if ((v_temp = RequireLiteralThree(v_expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame) (v_temp.getHead()));
			// Reached through MouseMotionListenerName: dragged and moved share JavaMouseEventName
			// with the branch above, so only the method list tells the two results apart.
			return env.lookupVariable(AwtSymbols.ListenerSymbol).apply(env.lookupVariable(AwtSymbols.SegmentSymbol).apply(((Sexp) (EventNameTable.MouseDraggedMethod)).cross((InternalFunction) Compound.consFunc, ((Sexp) (EventNameTable.MouseMovedMethod)).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) (null), globals).cross((InternalFunction) Compound.consFunc, ((Sexp) (EventNameTable.JavaMouseEventName)).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) (null), globals);
		}
		else if ((v_temp = RequireLiteralTwo(v_expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame) (v_temp.getHead()));
			// Reached through TextListenerName: TextValueChangedMethod paired with
			// JavaTextEventName.
			return env.lookupVariable(AwtSymbols.ListenerSymbol).apply(env.lookupVariable(AwtSymbols.SegmentSymbol).apply(((Sexp) (EventNameTable.TextValueChangedMethod)).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) (null), globals).cross((InternalFunction) Compound.consFunc, ((Sexp) (EventNameTable.JavaTextEventName)).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) (null), globals);
		}
		else if ((v_temp = RequireLiteralOne(v_expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame) (v_temp.getHead()));
			// Reached through WindowListenerName: a seven-item list, from activated to opened,
			// goes to the SegmentSymbol function, and its result is paired with
			// JavaWindowEventName.
			return env.lookupVariable(AwtSymbols.ListenerSymbol).apply(env.lookupVariable(AwtSymbols.SegmentSymbol).apply(((Sexp) (EventNameTable.WindowActivatedMethod)).cross((InternalFunction) Compound.consFunc, ((Sexp) (EventNameTable.WindowClosedMethod)).cross((InternalFunction) Compound.consFunc, ((Sexp) (EventNameTable.WindowClosingMethod)).cross((InternalFunction) Compound.consFunc, ((Sexp) (EventNameTable.WindowDeactivatedMethod)).cross((InternalFunction) Compound.consFunc, ((Sexp) (EventNameTable.WindowDeiconifiedMethod)).cross((InternalFunction) Compound.consFunc, ((Sexp) (EventNameTable.WindowIconifiedMethod)).cross((InternalFunction) Compound.consFunc, ((Sexp) (EventNameTable.WindowOpenedMethod)).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil))))))), (Flowable) (null), globals).cross((InternalFunction) Compound.consFunc, ((Sexp) (EventNameTable.JavaWindowEventName)).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) (null), globals);
		}
		// No matcher accepted the name.
		return Globals.FALSE;
	}

		/// <summary>
		/// Each RequireLiteral matcher compares the expression by equalp with one fixed listener
		/// name. On a match it returns cframe unchanged, otherwise the empty stream. None of them
		/// adds bindings.
		/// </summary>
		public  Flowable RequireLiteralOne(Sexp expr, Frame cframe, Environment env, Globals globals)
		{ if (!expr.equalp(EventNameTable.WindowListenerName)) return KStream.theEmptyStream; else return cframe; }	

		/// <summary>
		/// Matches only TextListenerName.
		/// </summary>
		public  Flowable RequireLiteralTwo(Sexp expr, Frame cframe, Environment env, Globals globals)
		{ if (!expr.equalp(EventNameTable.TextListenerName)) return KStream.theEmptyStream; else return cframe; }	

		/// <summary>
		/// Matches only MouseMotionListenerName. It is tested after the MouseListenerName check.
		/// </summary>
		public  Flowable RequireLiteralThree(Sexp expr, Frame cframe, Environment env, Globals globals)
		{ if (!expr.equalp(EventNameTable.MouseMotionListenerName)) return KStream.theEmptyStream; else return cframe; }	

		/// <summary>
		/// Matches only MouseListenerName.
		/// </summary>
		public  Flowable RequireLiteralFour(Sexp expr, Frame cframe, Environment env, Globals globals)
		{ if (!expr.equalp(EventNameTable.MouseListenerName)) return KStream.theEmptyStream; else return cframe; }	

		/// <summary>
		/// Matches only KeyListenerName. It is the first literal check DispatchQuery tries.
		/// </summary>
		public  Flowable RequireLiteralFive(Sexp expr, Frame cframe, Environment env, Globals globals)
		{ if (!expr.equalp(EventNameTable.KeyListenerName)) return KStream.theEmptyStream; else return cframe; }}}
