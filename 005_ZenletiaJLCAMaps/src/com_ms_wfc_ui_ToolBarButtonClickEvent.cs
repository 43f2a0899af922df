/*
 * Two closure atoms each rewrite a term by pattern matching. apply binds the call's arguments to
 * one variable, and the handler takes the head of that binding as the expression to match. The
 * handler then tries its matchers in a fixed order, and the first one whose result is not the
 * empty stream wins. That match's first frame is adjoined to the environment, and the branch
 * builds its result from functions looked up there; if no matcher succeeds, the handler returns
 * Globals.FALSE. In the button variant, a nested match chains a head matcher to a tail matcher
 * through flatmap, which re-enters the class through call.
 */
using System;

namespace Zenletia.JLCA.Maps
{
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using SymbolKeys = Zenletia.JLCA.Maps.SymbolTable.SymbolKeys;
	using SymbolTable2 = Zenletia.JLCA.Maps.SymbolTable.SymbolTable2;
	/// <summary>
	/// Closure whose matchers add no bindings; its result is either a looked-up function applied to
	/// a fixed symbol, or Compound.nil.
	/// </summary>
	public class com_ms_wfc_ui_ToolBarButtonClickEvent : ClosureAtom
	{
		
		public com_ms_wfc_ui_ToolBarButtonClickEvent(Environment env):base(env)
		{
		}

		public  override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			// mmpat binds the incoming argument list under z152637, in an environment built from
			// the closure's captured env; HandleClick reads that binding back.
			env=MUtils.mmpat(SymbolKeys.z152637, args, this.env);
			return HandleClick(env, globals);
		}


		public  Flowable HandleClick(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(SymbolKeys.z152637).getHead();
			Flowable response = null;
			Frame cframe = PairFrame.nil;
			// Each test assigns response before comparing it, so the branch body can take its
			// first frame with getHead.
			if ((response = TryFirstFrame(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) response.getHead());
				// The function bound to z152641 receives a one-element list holding
				// SymbolTable2.z151873, built by crossing with consFunc onto Compound.nil.
				return (Flowable) env.lookupVariable(SymbolKeys.z152641).apply(((Sexp)SymbolTable2.z151873).cross(Compound.consFunc,Compound.nil), default(Flowable), globals);
			}
			else if ((response = TrySecondFrame(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) response.getHead());
				return (Flowable) Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		/// <summary>
		/// Both matchers here hand back the frame they were given, PairFrame.nil, unchanged, so
		/// they bind nothing.
		/// </summary>
		public  Flowable TrySecondFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}


		public  Flowable TryFirstFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	}
	public class com_ms_wfc_ui_ToolBarButtonClickEvent_button : ClosureAtom
	{
		
		public com_ms_wfc_ui_ToolBarButtonClickEvent_button(Environment env):base(env)
		{
		}

		public  override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env=MUtils.mmpat(SymbolKeys.z152637, args, this.env);
			return HandleButtonClick(env, globals);
		}


		/// <summary>
		/// Tries three shapes in order: m52652 with two arguments, then z152661 wrapping such a
		/// term plus one more argument, then a matcher that binds nothing.
		/// </summary>
		public  Flowable HandleButtonClick(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(SymbolKeys.z152637).getHead();
			Flowable response = null;
			Frame cframe = PairFrame.nil;
			if ((response = ParseTailArgs(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) response.getHead());
				// With x bound to m52648, this computes z152653 applied to the list (m52654
				// applied to (x), m4828).
				return (Flowable) env.lookupVariable(SymbolKeys.z152653).apply(env.lookupVariable(SymbolKeys.m52654).apply(env.lookupVariable(SymbolKeys.m52648).cross(Compound.consFunc,Compound.nil), default(Flowable), globals).cross(Compound.consFunc, ((Sexp)SymbolTable2.m4828).cross(Compound.consFunc,Compound.nil)), default(Flowable), globals);
			}
			else if ((response = ParseButtonArgs(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) response.getHead());
				// Builds the same inner value as the first branch, then passes m52662 the list of
				// that value and m52654 applied to the m52658 binding.
				return (Flowable) env.lookupVariable(SymbolKeys.m52662).apply(env.lookupVariable(SymbolKeys.z152653).apply(env.lookupVariable(SymbolKeys.m52654).apply(env.lookupVariable(SymbolKeys.m52648).cross(Compound.consFunc,Compound.nil), default(Flowable), globals).cross(Compound.consFunc, ((Sexp)SymbolTable2.m4828).cross(Compound.consFunc,Compound.nil)), default(Flowable), globals).cross(Compound.consFunc, env.lookupVariable(SymbolKeys.m52654).apply(env.lookupVariable(SymbolKeys.m52658).cross(Compound.consFunc,Compound.nil), default(Flowable), globals).cross(Compound.consFunc,Compound.nil)), default(Flowable), globals);
			}
			else if ((response = TryThirdFrame(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) response.getHead());
				return (Flowable) Compound.nil;
			}
			else
				return Globals.FALSE;
		}


		/// <summary>
		/// Matches a term whose functor is z152661; a null from wfeFunctorCheckExpression means no
		/// match and yields the empty stream.
		/// </summary>
		public  Flowable ParseButtonArgs(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if ((expr=WfeHelper.wfeFunctorCheckExpression(expr,SymbolKeys.z152661)) != null)
				return ApplyEachArg(((Compound)expr).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The first element must match ParseHeadArg, and each frame that match yields goes, with
		/// the remaining arguments, to BindSingleArg through call label 0. An empty list fails.
		/// </summary>
		public  Flowable ApplyEachArg(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable response13 = ParseHeadArg(exp.car, cframe, env, globals);
				// The state array order (rest of list, env, globals) must stay in step with the
				// casts in call.
				return response13.flatmap(new GenericInternalFunction(this, 0, new Object[]{exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Succeeds only when exactly one argument remains and binds it to m52658 on top of the
		/// head match's frame. For example, z152661(m52652(x, y), z) binds x, y and z, but any
		/// other number of trailing arguments fails.
		/// </summary>
		public  Flowable BindSingleArg(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolKeys.m52658, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public  Flowable ParseHeadArg(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if ((expr=WfeHelper.wfeFunctorCheckExpression(expr,SymbolKeys.m52652)) != null)
				return BindTwoArgs(((Compound)expr).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}


		public  Flowable BindTwoArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For exactly two arguments (x, y), x binds to m52648 and y to z152649; any other
			// length gives the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolKeys.m52648, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolKeys.z152649, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}


		public  Flowable ParseTailArgs(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if ((expr=WfeHelper.wfeFunctorCheckExpression(expr,SymbolKeys.m52652)) != null)
				return BindNamedPair(((Compound)expr).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}


		public  Flowable TryThirdFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}


		/// <summary>
		/// Same binding rule as BindTwoArgs, applied to the top-level m52652 shape rather than the
		/// nested one.
		/// </summary>
		public  Flowable BindNamedPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolKeys.m52648, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolKeys.z152649, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Callback entry for GenericInternalFunction: label selects the continuation, state
		/// carries what ApplyEachArg captured, and arg is one frame from the head match.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable response = null;
			switch (label)
			{
				case 0:
					response = BindSingleArg((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				// Unknown labels return null rather than a stream.
				default:
					break;
			}
			return response;
		}
	}
}
