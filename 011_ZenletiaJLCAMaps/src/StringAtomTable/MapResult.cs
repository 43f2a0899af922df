/*
 * Defines closure atoms for an s-expression evaluator and gives the partial AtomTable class an
 * empty public constructor. Each closure's apply binds its argument list to the variable z112753
 * with MUtils.mmpat and takes the head of that value as the expression to match. It then tries an
 * argument step that yields a frame; on success the frame is adjoined to the environment and a
 * fixed pipeline of looked-up functions runs. The two QDI closures accept only the functor m12774
 * with exactly two arguments, while com_ms_win32_winq's argument step ignores the expression.
 */
using System;
namespace Zenletia.JLCA.Maps.StringAtomTable
{
	public partial class AtomTable {
		/// <summary>
		/// Takes no arguments and sets no state, so any setup lives in other parts of this partial
		/// class.
		/// </summary>
		public AtomTable() {
		}
	}
}
namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Closure whose match step does not inspect the expression; its result depends only on the nil
	/// frame check and the pipeline.
	/// </summary>
	public class com_ms_win32_winq : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// The environment passed here is kept by ClosureAtom and is what apply extends with the
		/// argument binding.
		/// </summary>
		public com_ms_win32_winq(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp , Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Environment callEnv = null;
			// Binds the whole argument list under z112753 on top of the closure's stored
			// environment, so the evaluate step can read it back by that name.
			callEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.StringAtomTable2.xxxx.z112753, args, env);
			return EvaluateQdiImage(callEnv, globals);
		}
		/// <summary>
		/// Tries the argument match first and the head-frame match second; the first that does not
		/// yield KStream.theEmptyStream decides the result, and Globals.FALSE is returned only when
		/// both fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateQdiImage(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// Only the head of the bound value is matched; anything after the first element of the
			// z112753 value is not examined here.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(Zenletia.JLCA.Maps.StringAtomTable2.xxxx.z112753).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// MatchQdiArgFrame returns the frame it is given, here PairFrame.nil, so this branch
			// is taken whenever that frame compares unequal to KStream.theEmptyStream.
			if((result = MatchQdiArgFrame(expr,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// The head of the match result is cast to Frame and layered onto the environment
				// so the pipeline's lookups see its bindings first.
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()));
				return RunQdiPipeline(env, globals);
			}
			// Reached only when the argument match yielded the empty stream; a success here
			// returns Compound.nil without running the pipeline.
			if((result = MatchQdiHeadFrame(expr,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()));
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Returns the incoming frame unchanged, ignoring the expression and environment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQdiHeadFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return cframe;
		}
		/// <summary>
		/// Runs two calls in order: a first call made only for its effects, then the call whose
		/// value is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunQdiPipeline(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// Looks up m12758 and applies it to the value of z112759 crossed with consFunc onto
			// Compound.nil. forceAllSolutions is called on the result and its return value is
			// discarded, so this step must stay ahead of the return below.
			env.lookupVariable(Zenletia.JLCA.Maps.StringAtomTable2.xxxx.m12758).apply(env.lookupVariable(Zenletia.JLCA.Maps.StringAtomTable2.xxxx.z112759).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).forceAllSolutions();
			// Builds the result from the inside out: m12762 is applied to an empty argument list,
			// that value is consed into a list and passed to z112761, then that result and
			// Placeholder.z112763 are consed into a two-element argument list for m12760.
			return env.lookupVariable(Zenletia.JLCA.Maps.StringAtomTable2.xxxx.m12760).apply(env.lookupVariable(Zenletia.JLCA.Maps.StringAtomTable2.xxxx.z112761).apply(env.lookupVariable(Zenletia.JLCA.Maps.StringAtomTable2.xxxx.m12762).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc),((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.StringAtomTable2.Placeholder.z112763).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
		}
		/// <summary>
		/// Returns the incoming frame unchanged, so in EvaluateQdiImage it always hands back
		/// PairFrame.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQdiArgFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return cframe;
		}
	}
	/// <summary>
	/// Closure that binds exactly two arguments of an m12774 expression and feeds the first one
	/// through an extra pipeline step.
	/// </summary>
	public class com_ms_win32_winq_QDI_DIBTOSCREEN : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		public com_ms_win32_winq_QDI_DIBTOSCREEN(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp , Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Environment callEnv = null;
			callEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.StringAtomTable2.xxxx.z112753, args, env);
			// Everything after the binding of z112753 happens in EvaluateDibToScreen, which works
			// on callEnv rather than the closure's own environment.
			return EvaluateDibToScreen(callEnv, globals);
		}
		/// <summary>
		/// Same two-branch dispatch as the other closures, but the first branch succeeds only when
		/// MatchDibArgs finds the m12774 functor with two arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDibToScreen(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(Zenletia.JLCA.Maps.StringAtomTable2.xxxx.z112753).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// For input shaped (m12774 a b), the result holds a frame binding m12770 to a and
			// z112771 to b, and that frame is adjoined before the pipeline runs.
			if((result = MatchDibArgs(expr,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()));
				return RunDibToScreenPipeline(env, globals);
			}
			// Covers expressions that fail the functor or argument-count check, for example
			// (m12774 a) or (m12774 a b c). The fallback receives PairFrame.nil and returns it
			// unchanged, so Compound.nil is returned when that frame is unequal to the empty
			// stream and Globals.FALSE otherwise.
			if((result = MatchDibHeadFrame(expr,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()));
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Returns the incoming frame unchanged and never inspects the expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDibHeadFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return cframe;
		}
		/// <summary>
		/// Runs three calls in sequence; the first two are evaluated only for their effects, and
		/// their order relative to the return call is kept by statement order.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunDibToScreenPipeline(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// Same opening call as the other pipelines: m12758 applied to the one-element list
			// built from z112759.
			env.lookupVariable(Zenletia.JLCA.Maps.StringAtomTable2.xxxx.m12758).apply(env.lookupVariable(Zenletia.JLCA.Maps.StringAtomTable2.xxxx.z112759).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).forceAllSolutions();
			// Uses the first argument bound by BindDibArgs: m12770 is looked up in the adjoined
			// frame, wrapped in a one-element list and passed to m12776.
			env.lookupVariable(Zenletia.JLCA.Maps.StringAtomTable2.xxxx.m12776).apply(env.lookupVariable(Zenletia.JLCA.Maps.StringAtomTable2.xxxx.m12770).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).forceAllSolutions();
			// Same result construction as in com_ms_win32_winq, but the second element of m12760's
			// argument list is Placeholder.z112777.
			return env.lookupVariable(Zenletia.JLCA.Maps.StringAtomTable2.xxxx.m12760).apply(env.lookupVariable(Zenletia.JLCA.Maps.StringAtomTable2.xxxx.z112761).apply(env.lookupVariable(Zenletia.JLCA.Maps.StringAtomTable2.xxxx.m12762).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc),((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.StringAtomTable2.Placeholder.z112777).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
		}
		/// <summary>
		/// Two-stage match: WfeHelper checks the functor, and BindDibArgs checks the arity and
		/// binds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDibArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// WfeHelper returns null when the check against m12774 fails; a non-null result
			// replaces exp and is treated as a Compound below.
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.StringAtomTable2.xxxx.m12774)) != null) {
				// The cdr drops the first element, so only the arguments after the functor are
				// counted and bound.
				return BindDibArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
			} else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts exactly two elements and returns the frame itself as the Flowable on success,
		/// which is why the caller can take getHead() of it as a Frame. Any other length, including
		/// zero, yields KStream.theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDibArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(exp.Length() == 2) {
				// The first argument is bound under m12770, which the pipeline's m12776 call reads
				// back.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.StringAtomTable2.xxxx.m12770, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				// The second argument is bound under z112771 on the frame returned by the previous
				// addBinding, so both bindings accumulate in one frame.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.StringAtomTable2.xxxx.z112771, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				return cframe;
			} else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Same structure and names as com_ms_win32_winq_QDI_DIBTOSCREEN: it matches functor m12774
	/// with two arguments and runs an identical pipeline, except for the placeholder in its final
	/// call.
	/// </summary>
	public class com_ms_win32_winq_QDI_GETDIBITS : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		public com_ms_win32_winq_QDI_GETDIBITS(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp , Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Environment callEnv = null;
			callEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.StringAtomTable2.xxxx.z112753, args, env);
			return EvaluateGetDibits(callEnv, globals);
		}
		/// <summary>
		/// If the expression is not m12774 with two arguments, control falls to the head-frame
		/// check, which ignores the expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGetDibits(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(Zenletia.JLCA.Maps.StringAtomTable2.xxxx.z112753).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if((result = MatchGetDibitsArgs(expr,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()));
				return RunGetDibitsPipeline(env, globals);
			}
			if((result = MatchGetDibitsHeadFrame(expr,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()));
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGetDibitsHeadFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return cframe;
		}
		/// <summary>
		/// Calls m12758, then m12776 with the first bound argument, then returns the m12760 call;
		/// only the last value reaches the caller.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunGetDibitsPipeline(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			env.lookupVariable(Zenletia.JLCA.Maps.StringAtomTable2.xxxx.m12758).apply(env.lookupVariable(Zenletia.JLCA.Maps.StringAtomTable2.xxxx.z112759).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).forceAllSolutions();
			// m12770 must already be bound by BindGetDibitsArgs, so this pipeline is reached only
			// through the first branch of EvaluateGetDibits.
			env.lookupVariable(Zenletia.JLCA.Maps.StringAtomTable2.xxxx.m12776).apply(env.lookupVariable(Zenletia.JLCA.Maps.StringAtomTable2.xxxx.m12770).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).forceAllSolutions();
			// Differs from the DIBTOSCREEN return only in passing Placeholder.z112787 as the
			// second element of m12760's argument list.
			return env.lookupVariable(Zenletia.JLCA.Maps.StringAtomTable2.xxxx.m12760).apply(env.lookupVariable(Zenletia.JLCA.Maps.StringAtomTable2.xxxx.z112761).apply(env.lookupVariable(Zenletia.JLCA.Maps.StringAtomTable2.xxxx.m12762).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc),((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.StringAtomTable2.Placeholder.z112787).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
		}
		/// <summary>
		/// A failed functor check returns KStream.theEmptyStream without calling BindGetDibitsArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGetDibitsArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.StringAtomTable2.xxxx.m12774)) != null) {
				return BindGetDibitsArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
			} else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// For (a b) this returns a frame with m12770 bound to a and z112771 bound to b; for (a) or
		/// (a b c) it returns KStream.theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGetDibitsArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(exp.Length() == 2) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.StringAtomTable2.xxxx.m12770, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.StringAtomTable2.xxxx.z112771, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				return cframe;
			} else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
