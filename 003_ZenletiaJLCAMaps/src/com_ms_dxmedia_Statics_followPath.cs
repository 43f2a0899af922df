/*
 * Rewrites one argument expression by trying four structural rules in a fixed order, then a
 * catch-all. apply binds the incoming argument list to the variable z166705, and dispatch reads
 * its first element back. Each matchRuleN walks the expression one argument at a time, recording
 * bindings in a Frame and running a guard after each bound argument. Failure at any step is
 * signalled by KStream.theEmptyStream, and steps that can yield several solutions are chained
 * through flatmap with numbered continuations that call resolves. The first rule whose matcher
 * yields a frame wins, and that frame's bindings are adjoined to the environment before the rule's
 * rewrite runs.
 */
namespace Zenletia.JLCA.Maps
{
	using System;

	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
	using DelayedCallInterface = Zenletia.Kablok.Runtime.utils.DelayedCallInterface;

	/// <summary>
	/// Closure whose apply entry point performs the rule dispatch; every other member is a
	/// matching, guard, check or rewrite step reached from dispatch or from call.
	/// </summary>
	public class com_ms_dxmedia_Statics_followPath:ClosureAtom
	{
		/// <summary>
		/// The captured environment is kept by the base class as this.env, which apply uses as the
		/// scope for binding the arguments.
		/// </summary>
		public com_ms_dxmedia_Statics_followPath(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}

		/// <summary>
		/// exp is not used here; only args and globals reach dispatch.
		/// </summary>
		public override Flowable  apply(Compound args, Flowable  exp, Globals  globals)
		{
			Environment env = null;
			// mmpat binds args under z166705 in an environment extended from this.env, and
			// dispatch relies on that binding being present.
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705, args, this.env);
			return this.dispatch(env, globals);
		}

		/// <summary>
		/// The rules are tried strictly in the order 1, 2, 3, 4, then fallback, and the order
		/// matters. Rules 1 and 3 test the same functor m66754 and use the same checks on their
		/// first two arguments, so rule 3 can succeed only where rule 1 failed on its
		/// third-argument guard. Rules 2 and 4 relate the same way through functor z166783. Only
		/// the head of a matcher's stream is used, so when several frames satisfy a rule, the first
		/// one decides.
		/// </summary>
		public Flowable  dispatch(Environment env, Globals  globals)
		{
			// getHead takes the first element of the bound argument list; any later arguments are
			// ignored.
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705).getHead();
			Flowable result = null;
			// Every rule attempt starts from this empty frame, so no bindings leak from one rule
			// into the next.
			Frame cframe = PairFrame.nil;
			// The assignment inside the test keeps the matcher's stream for use in the body; a
			// non-empty stream means the rule matched.
			if ((result = matchRule1(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoining the frame makes the pattern variables z166775, z166751, m67124 and
				// z167125 visible to rewriteRule1 through lookupVariable.
				env = env.adjoin((Frame)result.getHead());
				return this.rewriteRule1(env, globals);
			}
			else if ((result = matchRule2(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				// Rules 2 and 4 end the same way: the value looked up under m66784 is applied to
				// an empty argument list, and its result is returned unchanged.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil, null, globals);
			}
			else if ((result = matchRule3(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				// rewriteRule3 differs from rewriteRule1 only in one constant of the returned
				// expression.
				return this.rewriteRule3(env, globals);
			}
			else if ((result = matchRule4(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Same outcome as rule 2; only the guard on the second argument led here instead.
				env = env.adjoin((Frame)result.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil, null, globals);
			}
			else if ((result = matchFallback(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// matchFallback returns the frame it receives, PairFrame.nil, so this branch is
				// taken whenever that object is not the empty-stream sentinel; Globals.FALSE is
				// returned only otherwise.
				env = env.adjoin((Frame)result.getHead());
				// The adjoined frame is empty and adds no bindings; the result is the empty list.
				return Compound.nil;
			}
			else 
				return Globals.FALSE;
		}

		/// <summary>
		/// Catch-all matcher: accepts any expression and adds no bindings of its own.
		/// </summary>
		public Flowable  matchFallback(Sexp expr, Frame cframe, Environment env, Globals  globals)
		{
			return cframe;
		}

		/// <summary>
		/// Rule 4 shape: the functor z166783 with exactly two arguments. It has the same shape and
		/// first guard as rule 2 and differs only in what the second argument is compared with.
		/// </summary>
		public Flowable  matchRule4(Sexp exp, Frame cframe, Environment env, Globals  globals)
		{
			// wfeFunctorCheckExpression gives null when exp does not carry the given functor;
			// otherwise the cdr of the result is the argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null)
				return matchRule4Args(((Compound)exp).cdr, cframe, env, globals);
			else 
				return KStream.theEmptyStream;
		}

		public Flowable  matchRule4Args(Compound exp, Frame cframe, Environment env, Globals  globals)
		{
			// An empty argument list fails at once, before bindRule4First could read a missing
			// car.
			if (exp != Compound.nil)
			{
				object[] tempObject;
				tempObject = new object[]{exp.cdr, env, globals};
				// The first argument is bound and guarded. Each frame that survives is handed
				// through continuation label 13 in call to matchRule4Second, with the remaining
				// arguments, env and globals captured in the state array in that order.
				return guardRule4First(bindRule4First(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface) this, 13, tempObject));
			}
			else 
				return KStream.theEmptyStream;
		}

		public Flowable  matchRule4Second(Compound exp, Frame cframe, Environment env, Globals  globals)
		{
			// Requiring a nil cdr makes this argument the last one, so a third argument makes the
			// whole rule fail.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return guardRule4Second(bindRule4Second(exp.car, cframe, env, globals), env, globals);
			else 
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Filters a candidate frame by running checkRule4Second with the frame's bindings in
		/// scope. A guard that yields no solutions, or a single FALSE, rejects the frame; a single
		/// non-FALSE value keeps the frame as it is.
		/// </summary>
		public Flowable  guardRule4Second(Flowable matchresult, Environment env, Globals  globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable safeguard_link = null;
				// Adjoining the candidate frame lets the check look up z167125, which the
				// preceding bind step has just added.
				safeguard_link = checkRule4Second(env.adjoin((Frame)matchresult), globals);
				if (safeguard_link == KStream.theEmptyStream)
					safeguard_link = KStream.theEmptyStream;
				else if (safeguard_link.isSingletonStream())
					if (safeguard_link != Globals.FALSE)
						safeguard_link = matchresult;
					else
						safeguard_link = KStream.theEmptyStream;
				else
				{
					object[] tempObject2;
					tempObject2 = new object[]{matchresult};
					// With several guard solutions, label 12 in call turns each non-FALSE solution
					// into matchresult and each FALSE one into the empty stream, so the frame is
					// emitted once per true solution. Example: solutions (true, FALSE, true) yield
					// the frame twice.
					safeguard_link = safeguard_link.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 12, tempObject2));
				}
				return safeguard_link;
			}
		}

		/// <summary>
		/// Applies m66744 to a two-element list: the value bound to z167125, and the result of
		/// applying z166745 to the constant m67160. Names under xxxx are looked up in the
		/// environment, while names under xxxxx are used directly as values.
		/// </summary>
		public Flowable  checkRule4Second(Environment env, Globals  globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Binds the second argument to z167125 without inspecting it; every constraint on it comes
		/// from the guard.
		/// </summary>
		public Flowable  bindRule4Second(Sexp exp, Frame cframe, Environment env, Globals  globals)
		{
			// addBinding's result is what is returned, so the caller receives the extended frame,
			// not the one passed in.
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, exp));
			return cframe;
		}

		/// <summary>
		/// Same filtering as guardRule4Second, but it runs checkRule4First and sends multi-solution
		/// results through label 11.
		/// </summary>
		public Flowable  guardRule4First(Flowable matchresult, Environment env, Globals  globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable safeguard_link = null;
				safeguard_link = checkRule4First(env.adjoin((Frame)matchresult), globals);
				if (safeguard_link == KStream.theEmptyStream)
					safeguard_link = KStream.theEmptyStream;
				else if (safeguard_link.isSingletonStream())
					if (safeguard_link != Globals.FALSE)
						safeguard_link = matchresult;
					else
						safeguard_link = KStream.theEmptyStream;
				else
				{
					object[] tempObject4;
					tempObject4 = new object[]{matchresult};
					safeguard_link = safeguard_link.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 11, tempObject4));
				}
				return safeguard_link;
			}
		}

		/// <summary>
		/// Like checkRule4Second, but compares the value bound to m67124 with z166745 applied to
		/// z171967.
		/// </summary>
		public Flowable  checkRule4First(Environment env, Globals  globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z171967.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Binds the first argument to m67124 unconditionally.
		/// </summary>
		public Flowable  bindRule4First(Sexp exp, Frame cframe, Environment env, Globals  globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, exp));
			return cframe;
		}

		/// <summary>
		/// Rewrite for rule 3. It is identical to rewriteRule1 except that the outermost z166731
		/// call receives z172667 instead of m72640.
		/// </summary>
		public Flowable  rewriteRule3(Environment env, Globals  globals)
		{
			// forceAllSolutions evaluates every solution of the stream and the results are
			// discarded, so these two calls count only for the effects of evaluating them. Both
			// finish before the returned expression is built.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// z166775 is the first sub-argument of the m66778 head, bound by bindRule3HeadArgs.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Returns m66766 applied to two arguments. The first is built by three nested z166731
			// calls over m66732 applied to the result of z166821, adding the constants m66822,
			// z166823 and z172667 in that order. The second is m66768 applied to z166795 of the
			// value bound to m67124 and z166795 of the value bound to z167125.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z172667.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Rule 3 shape: functor m66754 with exactly three arguments, the first of which must
		/// itself be an m66778 term with two arguments. Its guards on the first two arguments match
		/// rule 1's, and it differs only in the third argument's guard.
		/// </summary>
		public Flowable  matchRule3(Sexp exp, Frame cframe, Environment env, Globals  globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null)
				return matchRule3Args(((Compound)exp).cdr, cframe, env, globals);
			else 
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// The head argument needs no guard; its frame feeds matchRule3Second through label 10.
		/// </summary>
		public Flowable  matchRule3Args(Compound exp, Frame cframe, Environment env, Globals  globals)
		{
			if (exp != Compound.nil)
			{
				object[] tempObject6;
				tempObject6 = new object[]{exp.cdr, env, globals};
				return matchRule3Head(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface) this, 10, tempObject6));
			}
			else 
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Frames from matchRule3Head arrive here as cframe. At least one more argument is
		/// required; it is bound and guarded, and each surviving frame continues through label 9 to
		/// the third argument.
		/// </summary>
		public Flowable  matchRule3Second(Compound exp, Frame cframe, Environment env, Globals  globals)
		{
			if (exp != Compound.nil)
			{
				object[] tempObject8;
				tempObject8 = new object[]{exp.cdr, env, globals};
				return guardRule3Second(bindRule3Second(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface) this, 9, tempObject8));
			}
			else 
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Third and last argument; any argument beyond it makes the rule fail.
		/// </summary>
		public Flowable  matchRule3Third(Compound exp, Frame cframe, Environment env, Globals  globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return guardRule3Third(bindRule3Third(exp.car, cframe, env, globals), env, globals);
			else 
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same guard logic as guardRule4Second, driven by checkRule3Third and label 8.
		/// </summary>
		public Flowable  guardRule3Third(Flowable matchresult, Environment env, Globals  globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable safeguard_link = null;
				safeguard_link = checkRule3Third(env.adjoin((Frame)matchresult), globals);
				if (safeguard_link == KStream.theEmptyStream)
					safeguard_link = KStream.theEmptyStream;
				else if (safeguard_link.isSingletonStream())
					if (safeguard_link != Globals.FALSE)
						safeguard_link = matchresult;
					else
						safeguard_link = KStream.theEmptyStream;
				else
				{
					object[] tempObject10;
					tempObject10 = new object[]{matchresult};
					safeguard_link = safeguard_link.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 8, tempObject10));
				}
				return safeguard_link;
			}
		}

		/// <summary>
		/// Compares the value bound to z167125 with z166745 applied to m67160, the same test as
		/// checkRule4Second; rule 1 uses z167177 at this point instead.
		/// </summary>
		public Flowable  checkRule3Third(Environment env, Globals  globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Binds the third argument to z167125.
		/// </summary>
		public Flowable  bindRule3Third(Sexp exp, Frame cframe, Environment env, Globals  globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, exp));
			return cframe;
		}

		/// <summary>
		/// Guards the second argument using checkRule3Second; multi-solution results go through
		/// label 7.
		/// </summary>
		public Flowable  guardRule3Second(Flowable matchresult, Environment env, Globals  globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable safeguard_link = null;
				safeguard_link = checkRule3Second(env.adjoin((Frame)matchresult), globals);
				if (safeguard_link == KStream.theEmptyStream)
					safeguard_link = KStream.theEmptyStream;
				else if (safeguard_link.isSingletonStream())
					if (safeguard_link != Globals.FALSE)
						safeguard_link = matchresult;
					else
						safeguard_link = KStream.theEmptyStream;
				else
				{
					object[] tempObject12;
					tempObject12 = new object[]{matchresult};
					safeguard_link = safeguard_link.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 7, tempObject12));
				}
				return safeguard_link;
			}
		}

		/// <summary>
		/// Compares the value bound to m67124 with z166745 applied to z171967, the same test as
		/// checkRule1Second, checkRule2First and checkRule4First.
		/// </summary>
		public Flowable  checkRule3Second(Environment env, Globals  globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z171967.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Binds the second argument to m67124.
		/// </summary>
		public Flowable  bindRule3Second(Sexp exp, Frame cframe, Environment env, Globals  globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, exp));
			return cframe;
		}

		/// <summary>
		/// The first argument must itself carry functor m66778; otherwise the rule fails with the
		/// empty stream.
		/// </summary>
		public Flowable  matchRule3Head(Sexp exp, Frame cframe, Environment env, Globals  globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null)
				return bindRule3HeadArgs(((Compound)exp).cdr, cframe, env, globals);
			else 
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Exactly two sub-arguments are required; one or three give the empty stream. Example:
		/// (m66778 a b) binds z166775 to a and then z166751 to b.
		/// </summary>
		public Flowable  bindRule3HeadArgs(Compound exp, Frame cframe, Environment env, Globals  globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else 
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Rule 2 shape: functor z166783 with exactly two arguments, the first guarded by
		/// checkRule2First and the second by checkRule2Second.
		/// </summary>
		public Flowable  matchRule2(Sexp exp, Frame cframe, Environment env, Globals  globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null)
				return matchRule2Args(((Compound)exp).cdr, cframe, env, globals);
			else 
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Frames for the first argument that survive the guard go to matchRule2Second through
		/// label 6.
		/// </summary>
		public Flowable  matchRule2Args(Compound exp, Frame cframe, Environment env, Globals  globals)
		{
			if (exp != Compound.nil)
			{
				object[] tempObject14;
				tempObject14 = new object[]{exp.cdr, env, globals};
				return guardRule2First(bindRule2First(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface) this, 6, tempObject14));
			}
			else 
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Exactly one argument may remain, so rule 2 matches only two-argument terms.
		/// </summary>
		public Flowable  matchRule2Second(Compound exp, Frame cframe, Environment env, Globals  globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return guardRule2Second(bindRule2Second(exp.car, cframe, env, globals), env, globals);
			else 
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Guards the second argument using checkRule2Second; label 5 handles multiple solutions.
		/// </summary>
		public Flowable  guardRule2Second(Flowable matchresult, Environment env, Globals  globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable safeguard_link = null;
				safeguard_link = checkRule2Second(env.adjoin((Frame)matchresult), globals);
				if (safeguard_link == KStream.theEmptyStream)
					safeguard_link = KStream.theEmptyStream;
				else if (safeguard_link.isSingletonStream())
					if (safeguard_link != Globals.FALSE)
						safeguard_link = matchresult;
					else
						safeguard_link = KStream.theEmptyStream;
				else
				{
					object[] tempObject16;
					tempObject16 = new object[]{matchresult};
					safeguard_link = safeguard_link.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 5, tempObject16));
				}
				return safeguard_link;
			}
		}

		/// <summary>
		/// Compares the value bound to z167125 with the result of applying z167177 to no arguments;
		/// this is the test that separates rule 2 from rule 4.
		/// </summary>
		public Flowable  checkRule2Second(Environment env, Globals  globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Binds the second argument to z167125.
		/// </summary>
		public Flowable  bindRule2Second(Sexp exp, Frame cframe, Environment env, Globals  globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, exp));
			return cframe;
		}

		/// <summary>
		/// Guards the first argument using checkRule2First; label 4 handles multiple solutions.
		/// </summary>
		public Flowable  guardRule2First(Flowable matchresult, Environment env, Globals  globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable safeguard_link = null;
				safeguard_link = checkRule2First(env.adjoin((Frame)matchresult), globals);
				if (safeguard_link == KStream.theEmptyStream)
					safeguard_link = KStream.theEmptyStream;
				else if (safeguard_link.isSingletonStream())
					if (safeguard_link != Globals.FALSE)
						safeguard_link = matchresult;
					else
						safeguard_link = KStream.theEmptyStream;
				else
				{
					object[] tempObject18;
					tempObject18 = new object[]{matchresult};
					safeguard_link = safeguard_link.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 4, tempObject18));
				}
				return safeguard_link;
			}
		}

		/// <summary>
		/// Same comparison as checkRule1Second: the value of m67124 against z166745 applied to
		/// z171967.
		/// </summary>
		public Flowable  checkRule2First(Environment env, Globals  globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z171967.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Binds the first argument to m67124.
		/// </summary>
		public Flowable  bindRule2First(Sexp exp, Frame cframe, Environment env, Globals  globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, exp));
			return cframe;
		}

		/// <summary>
		/// Rewrite for rule 1; it runs the same two preparatory calls as rewriteRule3 before
		/// building its result.
		/// </summary>
		public Flowable  rewriteRule1(Environment env, Globals  globals)
		{
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// z166775 here is the first sub-argument of the m66778 head, bound by
			// bindRule1HeadArgs.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The outermost z166731 receives m72640; this constant is the only difference from the
			// result of rewriteRule3.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m72640.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Rule 1 shape: functor m66754 with three arguments. Example: (m66754 (m66778 a b) p q)
		/// binds z166775=a, z166751=b, m67124=p and z167125=q, provided p passes checkRule1Second
		/// and q passes checkRule1Third.
		/// </summary>
		public Flowable  matchRule1(Sexp exp, Frame cframe, Environment env, Globals  globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null)
				return matchRule1Args(((Compound)exp).cdr, cframe, env, globals);
			else 
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// The head frame continues to matchRule1Second through label 3.
		/// </summary>
		public Flowable  matchRule1Args(Compound exp, Frame cframe, Environment env, Globals  globals)
		{
			if (exp != Compound.nil)
			{
				object[] tempObject20;
				tempObject20 = new object[]{exp.cdr, env, globals};
				return matchRule1Head(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface) this, 3, tempObject20));
			}
			else 
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds and guards the second argument, then continues through label 2 to matchRule1Third.
		/// </summary>
		public Flowable  matchRule1Second(Compound exp, Frame cframe, Environment env, Globals  globals)
		{
			if (exp != Compound.nil)
			{
				object[] tempObject22;
				tempObject22 = new object[]{exp.cdr, env, globals};
				return guardRule1Second(bindRule1Second(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface) this, 2, tempObject22));
			}
			else 
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// This check, together with the refusal of any fourth argument, fixes the arity of rule 1
		/// at three.
		/// </summary>
		public Flowable  matchRule1Third(Compound exp, Frame cframe, Environment env, Globals  globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return guardRule1Third(bindRule1Third(exp.car, cframe, env, globals), env, globals);
			else 
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Guards the third argument with checkRule1Third; label 1 handles multiple solutions.
		/// </summary>
		public Flowable  guardRule1Third(Flowable matchresult, Environment env, Globals  globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable safeguard_link = null;
				safeguard_link = checkRule1Third(env.adjoin((Frame)matchresult), globals);
				if (safeguard_link == KStream.theEmptyStream)
					safeguard_link = KStream.theEmptyStream;
				else if (safeguard_link.isSingletonStream())
					if (safeguard_link != Globals.FALSE)
						safeguard_link = matchresult;
					else
						safeguard_link = KStream.theEmptyStream;
				else
				{
					object[] tempObject24;
					tempObject24 = new object[]{matchresult};
					safeguard_link = safeguard_link.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 1, tempObject24));
				}
				return safeguard_link;
			}
		}

		/// <summary>
		/// Compares the value of z167125 with z167177 applied to no arguments, the same test as
		/// checkRule2Second; rule 3 uses z166745 of m67160 instead.
		/// </summary>
		public Flowable  checkRule1Third(Environment env, Globals  globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Binds the third argument to z167125.
		/// </summary>
		public Flowable  bindRule1Third(Sexp exp, Frame cframe, Environment env, Globals  globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, exp));
			return cframe;
		}

		/// <summary>
		/// Guards the second argument with checkRule1Second; label 0 handles multiple solutions.
		/// </summary>
		public Flowable  guardRule1Second(Flowable matchresult, Environment env, Globals  globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable safeguard_link = null;
				safeguard_link = checkRule1Second(env.adjoin((Frame)matchresult), globals);
				if (safeguard_link == KStream.theEmptyStream)
					safeguard_link = KStream.theEmptyStream;
				else if (safeguard_link.isSingletonStream())
					if (safeguard_link != Globals.FALSE)
						safeguard_link = matchresult;
					else
						safeguard_link = KStream.theEmptyStream;
				else
				{
					object[] tempObject26;
					tempObject26 = new object[]{matchresult};
					safeguard_link = safeguard_link.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 0, tempObject26));
				}
				return safeguard_link;
			}
		}

		/// <summary>
		/// Same test as checkRule3Second, so rules 1 and 3 agree on their second argument.
		/// </summary>
		public Flowable  checkRule1Second(Environment env, Globals  globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z171967.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Binds the second argument to m67124.
		/// </summary>
		public Flowable  bindRule1Second(Sexp exp, Frame cframe, Environment env, Globals  globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, exp));
			return cframe;
		}

		/// <summary>
		/// Same head check as matchRule3Head.
		/// </summary>
		public Flowable  matchRule1Head(Sexp exp, Frame cframe, Environment env, Globals  globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null)
				return bindRule1HeadArgs(((Compound)exp).cdr, cframe, env, globals);
			else 
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same as bindRule3HeadArgs: exactly two sub-arguments, bound to z166775 and then z166751.
		/// </summary>
		public Flowable  bindRule1HeadArgs(Compound exp, Frame cframe, Environment env, Globals  globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else 
				return KStream.theEmptyStream;
		}

		/// <summary>autogenerated to support recombination during backtracking</summary>
		public override Flowable  call(int label, object[] state, Sexp arg)
		{
			// Each label belongs to one GenericInternalFunction created in this class, and arg is
			// one element of the stream being flatmapped; a label changed here must also be
			// changed at its creation site. Labels 0, 1, 4, 5, 7, 8, 11 and 12 are guard filters
			// whose state holds only the frame. The other labels resume matching, with state
			// holding the remaining arguments, env and globals.
			Flowable result = null;
			switch (label)
			{
				
				// From guardRule1Second: passes the saved frame through for any non-FALSE check
				// solution.
				case 0: 
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				// From guardRule1Third.
				case 1: 
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				// From matchRule1Second: arg is a frame that has passed the second-argument guard.
				case 2: 
					result = matchRule1Third((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				// From matchRule1Args: arg is a frame produced by matchRule1Head.
				case 3: 
					result = matchRule1Second((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				// From guardRule2First.
				case 4: 
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				// From guardRule2Second.
				case 5: 
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				// From matchRule2Args: continues to the second argument.
				case 6: 
					result = matchRule2Second((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				// From guardRule3Second.
				case 7: 
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				// From guardRule3Third.
				case 8: 
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				// From matchRule3Second.
				case 9: 
					result = matchRule3Third((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				// From matchRule3Args.
				case 10: 
					result = matchRule3Second((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				// From guardRule4First.
				case 11: 
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				// From guardRule4Second.
				case 12: 
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				// From matchRule4Args.
				case 13: 
					result = matchRule4Second((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
			// A label outside 0 to 13 leaves result null.
			return result;
		}
	}
}
