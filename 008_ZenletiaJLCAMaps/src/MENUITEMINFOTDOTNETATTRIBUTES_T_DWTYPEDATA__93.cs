/*
 * Three closure atoms share one dispatch scheme and differ only in the constant that ApplyBody
 * places second in its final argument list. A call enters through apply, which binds the incoming
 * arguments to the m12756 variable and hands the extended environment to Evaluate. Evaluate takes
 * the head of that variable and gives it to MatchFunctor, which accepts it only if it is a
 * compound headed by the z112777 functor with exactly two arguments. On a match, those two
 * arguments are bound to z112773 and m12774 in a fresh frame and ApplyBody runs in the extended
 * environment. When MatchFunctor fails, the MatchAny branch yields Compound.nil or Globals.FALSE.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using com_ms_win32_MENUITEMINFO_T333 = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq;

namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Closure atom whose ApplyBody builds its final argument list with xxxxx.m16944 as the
	/// trailing constant; the other two classes differ from it only in that constant.
	/// </summary>
	public class com_ms_win32_MENUITEMINFO_T_dwTypeData : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// The environment is passed to the ClosureAtom base, and apply later reads it through the
		/// inherited env to resolve m12756.
		/// </summary>
		public com_ms_win32_MENUITEMINFO_T_dwTypeData(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
			: base(env)
		{
		}
		
		/// <summary>
		/// The exp parameter is not read here; the work depends only on args and on the environment
		/// this closure was built with.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment boundEnv = null;
			// MUtils.mmpat takes the variable name, the argument compound and the captured
			// environment, and its result is the environment that Evaluate looks m12756 up in.
			boundEnv = MUtils.mmpat(com_ms_win32_MENUITEMINFO_T333.xxxx.m12756, args, env);
			// Evaluate receives the bound environment rather than the captured one, so the lookup
			// of m12756 inside it depends on this binding step.
			return Evaluate(boundEnv, globals);
		}
		
		/// <summary>
		/// Tries the functor pattern first and only falls back to MatchAny when MatchFunctor
		/// returns exactly KStream.theEmptyStream; the comparison is by reference, so another empty
		/// value would count as a match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of the bound value is examined, so any later elements of the m12756
			// value play no part in the match.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(com_ms_win32_MENUITEMINFO_T333.xxxx.m12756).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// Matching starts from the empty PairFrame.nil, so the frame handed to ApplyBody holds
			// only the two bindings made by BindArguments.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame updframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The assignment inside the condition keeps the matched frame in result so the next
			// line can read it without matching again.
			if ((result = MatchFunctor(expr, updframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The frame comes back as the head of result, and adjoining it makes z112773 and
				// m12774 visible to the lookups in ApplyBody.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
				return ApplyBody(env, globals);
			}
			else if ((result = MatchAny(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The environment extended here is not passed on; this branch returns Compound.nil
				// whatever frame MatchAny produced.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
				// Reached when the functor check or the two-argument check fails but MatchAny's
				// result is not the empty stream.
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			else
			{
				// Reached only when both MatchFunctor and MatchAny yield KStream.theEmptyStream.
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Performs no test: the frame it is given is returned unchanged, so the outcome of the
		/// fallback branch depends only on how PairFrame.nil compares with KStream.theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAny(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Runs two calls in order: the first is forced for all its solutions and its value
		/// discarded, and the second produces the returned stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Looks up the function bound to z112761 and applies it to the value of m17030, consed
			// onto Compound.nil through consFunc as a one-element argument list, with a null
			// expression; forceAllSolutions drives the whole result stream before the next call
			// starts.
			env.lookupVariable(com_ms_win32_MENUITEMINFO_T333.xxxx.z112761).apply(env.lookupVariable(com_ms_win32_MENUITEMINFO_T333.xxxx.m17030).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
			// Applies z112779 to a one-element list holding the first matched argument (z112773),
			// then conses that result before a one-element list holding xxxxx.m16944 and passes
			// this two-element list to the function bound to z112763; its stream is the closure's
			// result.
			return env.lookupVariable(com_ms_win32_MENUITEMINFO_T333.xxxx.z112763).apply(env.lookupVariable(com_ms_win32_MENUITEMINFO_T333.xxxx.z112779).apply(env.lookupVariable(com_ms_win32_MENUITEMINFO_T333.xxxx.z112773).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) com_ms_win32_MENUITEMINFO_T333.xxxxx.m16944).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		
		/// <summary>
		/// The functor check runs against the z112777 constant; a null from
		/// WfeHelper.wfeFunctorCheckExpression means no match and maps to KStream.theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// On success the checked expression is cast to Compound and its cdr, the argument list
			// without the functor, is what BindArguments counts and binds.
			if (null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) com_ms_win32_MENUITEMINFO_T333.xxxx.z112777)))
				return BindArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds positionally: for arguments (a b), a goes to z112773 and b goes to m12774, each
		/// cast to Flowable, and the updated frame is returned as the match result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Arity guard: one or three arguments give KStream.theEmptyStream, which sends
			// Evaluate to its MatchAny branch.
			if (exp.Length() == 2)
			{
				// addBinding returns the frame to keep, so it is reassigned each time; the first
				// element is the one later passed to z112779 in ApplyBody.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(com_ms_win32_MENUITEMINFO_T333.xxxx.z112773, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				// The second element is bound under m12774 after advancing one cell.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(com_ms_win32_MENUITEMINFO_T333.xxxx.m12774, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				// The returned frame is what Evaluate reads back through getHead and adjoins to
				// the environment.
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Closure atom that matches and binds calls exactly as the dwTypeData class does; its
	/// ApplyBody appends xxxxx.z13807 as the trailing constant instead.
	/// </summary>
	public class com_ms_win32_MENUITEMINFO_T_fMask : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public com_ms_win32_MENUITEMINFO_T_fMask(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
			: base(env)
		{
		}
		
		/// <summary>
		/// Binds args to m12756 through MUtils.mmpat and evaluates in the resulting environment;
		/// exp is not read.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment boundEnv = null;
			boundEnv = MUtils.mmpat(com_ms_win32_MENUITEMINFO_T333.xxxx.m12756, args, env);
			return Evaluate(boundEnv, globals);
		}
		
		/// <summary>
		/// Same three-way outcome: ApplyBody after a functor match, Compound.nil when MatchAny's
		/// result is not the empty stream, otherwise Globals.FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(com_ms_win32_MENUITEMINFO_T333.xxxx.m12756).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame updframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Matching starts from PairFrame.nil with the head of the m12756 value.
			if ((result = MatchFunctor(expr, updframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
				return ApplyBody(env, globals);
			}
			else if ((result = MatchAny(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Returns its frame argument unchanged without inspecting expr.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAny(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Forces the z112761 call on m17030 first, then builds the returned call to z112763.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(com_ms_win32_MENUITEMINFO_T333.xxxx.z112761).apply(env.lookupVariable(com_ms_win32_MENUITEMINFO_T333.xxxx.m17030).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
			// Here the second element of the z112763 argument list is xxxxx.z13807, consed after
			// the result of z112779 applied to the z112773 argument.
			return env.lookupVariable(com_ms_win32_MENUITEMINFO_T333.xxxx.z112763).apply(env.lookupVariable(com_ms_win32_MENUITEMINFO_T333.xxxx.z112779).apply(env.lookupVariable(com_ms_win32_MENUITEMINFO_T333.xxxx.z112773).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) com_ms_win32_MENUITEMINFO_T333.xxxxx.z13807).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The expected functor is the same z112777 constant used by the other two classes.
			if (null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) com_ms_win32_MENUITEMINFO_T333.xxxx.z112777)))
				return BindArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Exactly two arguments are required; any other count returns KStream.theEmptyStream.
			if (exp.Length() == 2)
			{
				// Binding order matches the other classes: first argument to z112773, second to
				// m12774.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(com_ms_win32_MENUITEMINFO_T333.xxxx.z112773, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(com_ms_win32_MENUITEMINFO_T333.xxxx.m12774, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Closure atom with the same apply, Evaluate and binding steps as the other two classes; the
	/// constant it appends in ApplyBody is xxxxx.z116963.
	/// </summary>
	public class com_ms_win32_MENUITEMINFO_T_fState : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public com_ms_win32_MENUITEMINFO_T_fState(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
			: base(env)
		{
		}
		
		/// <summary>
		/// Arguments are bound to m12756 in the captured environment before Evaluate runs.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment boundEnv = null;
			boundEnv = MUtils.mmpat(com_ms_win32_MENUITEMINFO_T333.xxxx.m12756, args, env);
			return Evaluate(boundEnv, globals);
		}
		
		/// <summary>
		/// Falls back to MatchAny only after MatchFunctor returns KStream.theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(com_ms_win32_MENUITEMINFO_T333.xxxx.m12756).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame updframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The matched frame is kept in result for the adjoin on the next line.
			if ((result = MatchFunctor(expr, updframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
				return ApplyBody(env, globals);
			}
			else if ((result = MatchAny(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Passes its frame argument through untouched.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAny(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// The first statement is run only for its effect and fully forced, so its work is finished
		/// before the returned call is built.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(com_ms_win32_MENUITEMINFO_T333.xxxx.z112761).apply(env.lookupVariable(com_ms_win32_MENUITEMINFO_T333.xxxx.m17030).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
			// The final argument list pairs z112779 applied to the z112773 argument with
			// xxxxx.z116963, and the function bound to z112763 receives that list.
			return env.lookupVariable(com_ms_win32_MENUITEMINFO_T333.xxxx.z112763).apply(env.lookupVariable(com_ms_win32_MENUITEMINFO_T333.xxxx.z112779).apply(env.lookupVariable(com_ms_win32_MENUITEMINFO_T333.xxxx.z112773).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) com_ms_win32_MENUITEMINFO_T333.xxxxx.z116963).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Non-null from the functor check means expr is headed by z112777; its arguments then
			// go to BindArguments.
			if (null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) com_ms_win32_MENUITEMINFO_T333.xxxx.z112777)))
				return BindArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Two arguments bind; any other count gives KStream.theEmptyStream.
			if (exp.Length() == 2)
			{
				// The first argument goes to z112773 and the second, one cell on, to m12774, and
				// the resulting frame is returned.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(com_ms_win32_MENUITEMINFO_T333.xxxx.z112773, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(com_ms_win32_MENUITEMINFO_T333.xxxx.m12774, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
