/*
 * Implements a callable closure that pattern-matches its argument against five clauses in a fixed
 * order and returns the body result of the first clause that matches. apply binds the incoming
 * args through MUtils.mmpat, and m74386 takes the head of the bound z166705 value and tries the
 * matchers m74410, z174433, z174457, m74480 and z174481 in turn. It adjoins the first frame of the
 * first non-empty match to the environment before running that clause's body. Clauses one to four
 * check a functor, then walk the argument list one element at a time, binding a variable and
 * filtering it through a guard, and they resume through numbered labels handled in call(). Guards
 * and bodies find their callees in the environment under the xxxx symbols, so results depend on
 * what the surrounding environment binds to those names.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Function = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Closure atom whose matching state travels entirely in the Frame and Environment values
	/// passed between its methods; the class declares no fields of its own, and each apply call
	/// builds fresh frames from PairFrame.nil.
	/// </summary>
	public  class com_ms_dxmedia_Statics_pie:ClosureAtom
	{
		/// <summary>
		/// Hands the captured environment to ClosureAtom; apply later reads it as env when binding
		/// the incoming arguments.
		/// </summary>
		public com_ms_dxmedia_Statics_pie(Environment env):base(env)
		{
		}
		/// <summary>
		/// Ignores exp; binds args against the z166705 pattern in the captured environment and
		/// passes the resulting environment to m74386. Whatever the dispatch yields, including
		/// Globals.FALSE from the final branch, is returned unchanged.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Compound args, Function exp, Globals globals)
		{
			Environment env_0 = null;
			// mmpat returns the environment in which z166705 names the matched arguments; m74386
			// depends on that binding, since its first step looks z166705 up.
			env_0 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705, args, env);
			return m74386(env_0, globals);
		}
		/// <summary>
		/// Tries the clauses strictly in order and commits to the first whose matcher returns
		/// anything other than the empty stream, so an input that satisfies two clauses always
		/// takes the earlier one. Each matcher starts from the empty PairFrame, and only the first
		/// frame of its result is adjoined; any further solutions the guards produce are dropped
		/// here.
		/// </summary>
		public Function m74386(Environment env, Globals globals)
		{
			// getHead takes the first element of the bound value; that single expression is what
			// every clause matcher below inspects.
			Sexp expr_1 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705).getHead();
			Function env_left_2 = null;
			Frame cframe_3 = PairFrame.nil;
			// Clause one: functor m66754, a two-argument m66778 term, then four elements that each
			// pass a guard built on z167177(). If any part fails, the next clause is tried with
			// the same expr_1 and a fresh empty frame.
			if ((env_left_2 = m74410(expr_1, cframe_3, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoining puts z166775, z166751, m67124, z167125, m67126 and z167421 in scope,
				// and the body z174411 reads several of them through lookupVariable.
				env = env.adjoin((Frame) (object) env_left_2.getHead());
				
				return z174411(env, globals);
			}
			else if ((env_left_2 = z174433(expr_1, cframe_3, env, globals)) != KStream.theEmptyStream)
			{
				// Clause two matched: a z166783 term with exactly four elements, each passing its
				// z167177-based guard.
				env = env.adjoin((Frame) (object) env_left_2.getHead());
				// The body calls m66784 with an empty argument list and returns its stream
				// directly.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil, null, globals);
			}
			else if ((env_left_2 = z174457(expr_1, cframe_3, env, globals)) != KStream.theEmptyStream)
			{
				// Clause three matched: the same shape as clause one, but its guards use z166745
				// applied to (m67160). Because clause one is tried first, this runs only after
				// clause one's matcher failed. m74458 differs from z174411 only in passing z174459
				// where z174411 passes m74412.
				env = env.adjoin((Frame) (object) env_left_2.getHead());
				return m74458(env, globals);
			}
			else if ((env_left_2 = m74480(expr_1, cframe_3, env, globals)) != KStream.theEmptyStream)
			{
				// Clause four matched: the same shape as clause two with the z166745 guards,
				// reached only when clause two failed; it shares clause two's body.
				env = env.adjoin((Frame) (object) env_left_2.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil, null, globals);
			}
			else if ((env_left_2 = z174481(expr_1, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// Clause five: z174481 tests nothing and returns the frame it is given, here
				// PairFrame.nil, as its match; the body returns the empty Compound.
				env = env.adjoin((Frame) (object) env_left_2.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		/// <summary>
		/// Catch-all matcher: performs no test on expr, adds no binding and returns cframe itself
		/// as the match result.
		/// </summary>
		public Function z174481(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			
			return cframe;
		}
		/// <summary>
		/// A non-null result from wfeFunctorCheckExpression means the functor check against z166783
		/// passed; that result is cast to Compound and its cdr, the argument list, is matched by
		/// z174479. A null result yields the empty stream, so clause four fails.
		/// </summary>
		public Function m74480(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = ((Sexp) WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783))) != null))
				return z174479(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// First element step of clause four: binds the head to m67124 (m74462), filters it with
		/// guard z174461 through m74464, and for every surviving frame resumes at label 29 with the
		/// remaining list. An empty list fails, so a bare (z166783) never matches.
		/// </summary>
		public Function z174479(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return m74464(m74462(((Sexp) exp.car), cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 29, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Second step, entered from call label 29 with the frame that already holds m67124: binds
		/// z167125, filters through guard m74466 and continues at label 28.
		/// </summary>
		public Function m74460(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return z174469(z174467(((Sexp) exp.car), cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 28, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Third step (label 28): binds m67126, filters through guard z174471 and continues at
		/// label 27.
		/// </summary>
		public Function z174465(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return m74474(m74472(((Sexp) exp.car), cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 27, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Last step (label 27): accepts only a one-element remainder, so the whole argument list
		/// must have exactly four elements. For (z166783 a b c) this receives nil and fails; for
		/// (z166783 a b c d e) it receives (d e), whose cdr is not nil, and fails too.
		/// </summary>
		public Function m74470(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return m74478(m74476(((Sexp) exp.car), cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Turns guard z174475 into a filter on the match frame. The guard runs in env extended by
		/// the frame, and an empty guard result fails the match. A singleton result keeps the frame
		/// unless that result is Globals.FALSE itself. A multi-result stream is flatmapped through
		/// label 26, which yields the frame once for each non-FALSE result.
		/// </summary>
		public Function m74478(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Environment env, Globals globals)
		{
			// An empty match from the binder short-circuits here, so the guard is never evaluated
			// for a failed binding.
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Function tempState30 = null;
			// The cast treats the match stream as a Frame so the guard sees the new binding
			// through env lookups.
			tempState30 = z174475(env.adjoin((Frame) (object) matchresult), globals);
			if (tempState30 == KStream.theEmptyStream)
				tempState30 = KStream.theEmptyStream;
			else if (tempState30.isSingletonStream())
			{
				// Identity comparison with Globals.FALSE: only that exact object rejects the
				// frame, and any other single value accepts it.
				if (tempState30 != Globals.FALSE)
					tempState30 = matchresult;
				else
					tempState30 = KStream.theEmptyStream;
			}
			else
				tempState30 = tempState30.flatmap(new GenericInternalFunction(this, 26, new object[]{matchresult}));
			return tempState30;
		}
		/// <summary>
		/// Guard for z167421 in clause four: applies m66744 to the list (value of z167421, result
		/// of z166745 applied to the one-element list (m67160)). Any result other than
		/// Globals.FALSE passes.
		/// </summary>
		public Function z174475(Environment env, Globals globals)
		{
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167421).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds the final element to z167421; addBinding returns the extended frame, which is
		/// reassigned and then returned as a one-frame match.
		/// </summary>
		public Function m74476(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167421, exp));
			return cframe;
		}
		/// <summary>
		/// Same filter as m74478, for guard z174471 on m67126; multi-result guard streams resume at
		/// label 25.
		/// </summary>
		public Function m74474(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Function tempState31 = null;
			tempState31 = z174471(env.adjoin((Frame) (object) matchresult), globals);
			if (tempState31 == KStream.theEmptyStream)
				tempState31 = KStream.theEmptyStream;
			else if (tempState31.isSingletonStream())
			{
				if (tempState31 != Globals.FALSE)
					tempState31 = matchresult;
				else
					tempState31 = KStream.theEmptyStream;
			}
			else
				tempState31 = tempState31.flatmap(new GenericInternalFunction(this, 25, new object[]{matchresult}));
			return tempState31;
		}
		/// <summary>
		/// Guard for m67126 in clause four, with the same z166745 (m67160) second argument as
		/// z174475.
		/// </summary>
		public Function z174471(Environment env, Globals globals)
		{
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds the third element of the clause four list to m67126.
		/// </summary>
		public Function m74472(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126, exp));
			return cframe;
		}
		/// <summary>
		/// Filter for guard m74466 on z167125; multi-result guard streams resume at label 24.
		/// </summary>
		public Function z174469(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Function tempState32 = null;
			tempState32 = m74466(env.adjoin((Frame) (object) matchresult), globals);
			if (tempState32 == KStream.theEmptyStream)
				tempState32 = KStream.theEmptyStream;
			else if (tempState32.isSingletonStream())
			{
				if (tempState32 != Globals.FALSE)
					tempState32 = matchresult;
				else
					tempState32 = KStream.theEmptyStream;
			}
			else
				tempState32 = tempState32.flatmap(new GenericInternalFunction(this, 24, new object[]{matchresult}));
			return tempState32;
		}
		/// <summary>
		/// Guard for z167125 in clause four: m66744 on the bound value and z166745 applied to
		/// (m67160).
		/// </summary>
		public Function m74466(Environment env, Globals globals)
		{
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds the second element of the clause four list to z167125.
		/// </summary>
		public Function z174467(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, exp));
			return cframe;
		}
		/// <summary>
		/// Filter for guard z174461 on m67124; multi-result guard streams resume at label 23.
		/// </summary>
		public Function m74464(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Function tempState33 = null;
			tempState33 = z174461(env.adjoin((Frame) (object) matchresult), globals);
			if (tempState33 == KStream.theEmptyStream)
				tempState33 = KStream.theEmptyStream;
			else if (tempState33.isSingletonStream())
			{
				if (tempState33 != Globals.FALSE)
					tempState33 = matchresult;
				else
					tempState33 = KStream.theEmptyStream;
			}
			else
				tempState33 = tempState33.flatmap(new GenericInternalFunction(this, 23, new object[]{matchresult}));
			return tempState33;
		}
		/// <summary>
		/// Guard for m67124 in clause four, the first guard evaluated for that clause.
		/// </summary>
		public Function z174461(Environment env, Globals globals)
		{
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds the first element of the clause four list to m67124 in the empty starting frame.
		/// </summary>
		public Function m74462(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, exp));
			return cframe;
		}
		/// <summary>
		/// Body of clause three. It first runs m66816 on z166817 and z171483 on z166775, the first
		/// argument of the m66778 term, then returns m66766 applied to two arguments. The first is
		/// a z166731 chain built from z166821() and the constants m66822, z166823 and z174459. The
		/// second is m66768 applied to the z166795 results for m67124, z167125, m67126 and z167421,
		/// in element order.
		/// </summary>
		public Function m74458(Environment env, Globals globals)
		{
			
			// forceAllSolutions drives this call's stream to completion before the return
			// expression is built; its value is discarded.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Also forced and discarded; it receives the z166775 value bound from the m66778
			// term's first argument.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Read from the inside out: z166821() is wrapped by m66732, then folded through
			// z166731 three times with m66822, z166823 and z174459 as second arguments; that value
			// and the m66768 list are the two arguments of m66766.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z174459).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167421).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Clause three matcher: requires the same functor m66754 as clause one and passes the
		/// argument list to m74456.
		/// </summary>
		public Function z174457(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = ((Sexp) WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754))) != null))
				return m74456(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// The first element must be a two-argument m66778 term (m74436), and each frame it yields
		/// resumes at label 22 with the rest of the list. Unlike the plain elements, this step has
		/// no guard.
		/// </summary>
		public Function m74456(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return m74436(((Sexp) exp.car), cframe, env, globals).flatmap(new GenericInternalFunction(this, 22, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Label 22: binds m67124 under guard m74438, then continues at label 21.
		/// </summary>
		public Function m74434(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return z174441(z174439(((Sexp) exp.car), cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 21, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Label 21: binds z167125 under guard z174443, then continues at label 20.
		/// </summary>
		public Function z174437(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return m74446(m74444(((Sexp) exp.car), cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 20, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Label 20: binds m67126 under guard m74448, then continues at label 19.
		/// </summary>
		public Function m74442(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return z174451(z174449(((Sexp) exp.car), cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 19, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Label 19: the last element must stand alone and is bound to z167421 under guard m74452.
		/// With the m66778 head, the list has exactly five elements, for example (m66754 (m66778 p
		/// q) a b c d).
		/// </summary>
		public Function z174447(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return z174455(z174453(((Sexp) exp.car), cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Filter for guard m74452 on z167421; multi-result guard streams resume at label 18.
		/// </summary>
		public Function z174455(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Function tempState34 = null;
			tempState34 = m74452(env.adjoin((Frame) (object) matchresult), globals);
			if (tempState34 == KStream.theEmptyStream)
				tempState34 = KStream.theEmptyStream;
			else if (tempState34.isSingletonStream())
			{
				if (tempState34 != Globals.FALSE)
					tempState34 = matchresult;
				else
					tempState34 = KStream.theEmptyStream;
			}
			else
				tempState34 = tempState34.flatmap(new GenericInternalFunction(this, 18, new object[]{matchresult}));
			return tempState34;
		}
		/// <summary>
		/// Guard for z167421 in clause three: m66744 on the value and z166745 applied to (m67160).
		/// </summary>
		public Function m74452(Environment env, Globals globals)
		{
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167421).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds the last element of the clause three list to z167421.
		/// </summary>
		public Function z174453(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167421, exp));
			return cframe;
		}
		/// <summary>
		/// Filter for guard m74448 on m67126; multi-result guard streams resume at label 17.
		/// </summary>
		public Function z174451(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Function tempState35 = null;
			tempState35 = m74448(env.adjoin((Frame) (object) matchresult), globals);
			if (tempState35 == KStream.theEmptyStream)
				tempState35 = KStream.theEmptyStream;
			else if (tempState35.isSingletonStream())
			{
				if (tempState35 != Globals.FALSE)
					tempState35 = matchresult;
				else
					tempState35 = KStream.theEmptyStream;
			}
			else
				tempState35 = tempState35.flatmap(new GenericInternalFunction(this, 17, new object[]{matchresult}));
			return tempState35;
		}
		/// <summary>
		/// Guard for m67126 in clause three.
		/// </summary>
		public Function m74448(Environment env, Globals globals)
		{
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds the fourth element of the clause three list to m67126.
		/// </summary>
		public Function z174449(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126, exp));
			return cframe;
		}
		/// <summary>
		/// Filter for guard z174443 on z167125; multi-result guard streams resume at label 16.
		/// </summary>
		public Function m74446(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Function tempState36 = null;
			tempState36 = z174443(env.adjoin((Frame) (object) matchresult), globals);
			if (tempState36 == KStream.theEmptyStream)
				tempState36 = KStream.theEmptyStream;
			else if (tempState36.isSingletonStream())
			{
				if (tempState36 != Globals.FALSE)
					tempState36 = matchresult;
				else
					tempState36 = KStream.theEmptyStream;
			}
			else
				tempState36 = tempState36.flatmap(new GenericInternalFunction(this, 16, new object[]{matchresult}));
			return tempState36;
		}
		/// <summary>
		/// Guard for z167125 in clause three.
		/// </summary>
		public Function z174443(Environment env, Globals globals)
		{
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds the third element of the clause three list to z167125.
		/// </summary>
		public Function m74444(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, exp));
			return cframe;
		}
		/// <summary>
		/// Filter for guard m74438 on m67124; multi-result guard streams resume at label 15.
		/// </summary>
		public Function z174441(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Function tempState37 = null;
			tempState37 = m74438(env.adjoin((Frame) (object) matchresult), globals);
			if (tempState37 == KStream.theEmptyStream)
				tempState37 = KStream.theEmptyStream;
			else if (tempState37.isSingletonStream())
			{
				if (tempState37 != Globals.FALSE)
					tempState37 = matchresult;
				else
					tempState37 = KStream.theEmptyStream;
			}
			else
				tempState37 = tempState37.flatmap(new GenericInternalFunction(this, 15, new object[]{matchresult}));
			return tempState37;
		}
		/// <summary>
		/// Guard for m67124 in clause three, the first guard that clause evaluates.
		/// </summary>
		public Function m74438(Environment env, Globals globals)
		{
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds the second element of the clause three list, the first after the m66778 term, to
		/// m67124.
		/// </summary>
		public Function z174439(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, exp));
			return cframe;
		}
		/// <summary>
		/// Checks the first list element for functor m66778; a non-null result passes that term's
		/// argument list to z174435.
		/// </summary>
		public Function m74436(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = ((Sexp) WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778))) != null))
				return z174435(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly two arguments: (m66778 p q) binds z166775 to p and z166751 to q, while
		/// (m66778 p) or (m66778 p q r) fails with the empty stream. Both bindings go into the same
		/// frame that the later steps extend.
		/// </summary>
		public Function z174435(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, (Sexp) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, (Sexp) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Clause two matcher: a non-null check against functor z166783 sends the argument list to
		/// m74432.
		/// </summary>
		public Function z174433(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = ((Sexp) WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783))) != null))
				return m74432(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Clause two starts directly on plain elements with no nested term: binds m67124 under
		/// guard m74414, then continues at label 14.
		/// </summary>
		public Function m74432(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return z174417(z174415(((Sexp) exp.car), cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 14, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Label 14: binds z167125 under guard z174419, then continues at label 13.
		/// </summary>
		public Function z174413(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return m74422(m74420(((Sexp) exp.car), cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 13, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Label 13: binds m67126 under guard m74424, then continues at label 12.
		/// </summary>
		public Function m74418(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return z174427(z174425(((Sexp) exp.car), cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 12, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Label 12: the single remaining element is bound to z167421 under guard m74428; any other
		/// remainder length fails, so clause two needs exactly four elements.
		/// </summary>
		public Function z174423(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return z174431(z174429(((Sexp) exp.car), cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Filter for guard m74428 on z167421; multi-result guard streams resume at label 11.
		/// </summary>
		public Function z174431(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Function tempState38 = null;
			tempState38 = m74428(env.adjoin((Frame) (object) matchresult), globals);
			if (tempState38 == KStream.theEmptyStream)
				tempState38 = KStream.theEmptyStream;
			else if (tempState38.isSingletonStream())
			{
				if (tempState38 != Globals.FALSE)
					tempState38 = matchresult;
				else
					tempState38 = KStream.theEmptyStream;
			}
			else
				tempState38 = tempState38.flatmap(new GenericInternalFunction(this, 11, new object[]{matchresult}));
			return tempState38;
		}
		/// <summary>
		/// Guard for z167421 in clause two: m66744 on the value and the result of calling z167177
		/// with no arguments. This differs from the clause four guard only in that second argument.
		/// </summary>
		public Function m74428(Environment env, Globals globals)
		{
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167421).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds the last element of the clause two list to z167421.
		/// </summary>
		public Function z174429(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167421, exp));
			return cframe;
		}
		/// <summary>
		/// Filter for guard m74424 on m67126; multi-result guard streams resume at label 10.
		/// </summary>
		public Function z174427(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Function tempState39 = null;
			tempState39 = m74424(env.adjoin((Frame) (object) matchresult), globals);
			if (tempState39 == KStream.theEmptyStream)
				tempState39 = KStream.theEmptyStream;
			else if (tempState39.isSingletonStream())
			{
				if (tempState39 != Globals.FALSE)
					tempState39 = matchresult;
				else
					tempState39 = KStream.theEmptyStream;
			}
			else
				tempState39 = tempState39.flatmap(new GenericInternalFunction(this, 10, new object[]{matchresult}));
			return tempState39;
		}
		/// <summary>
		/// Guard for m67126 in clause two, using z167177().
		/// </summary>
		public Function m74424(Environment env, Globals globals)
		{
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds the third element of the clause two list to m67126.
		/// </summary>
		public Function z174425(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126, exp));
			return cframe;
		}
		/// <summary>
		/// Filter for guard z174419 on z167125; multi-result guard streams resume at label 9.
		/// </summary>
		public Function m74422(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Function tempState40 = null;
			tempState40 = z174419(env.adjoin((Frame) (object) matchresult), globals);
			if (tempState40 == KStream.theEmptyStream)
				tempState40 = KStream.theEmptyStream;
			else if (tempState40.isSingletonStream())
			{
				if (tempState40 != Globals.FALSE)
					tempState40 = matchresult;
				else
					tempState40 = KStream.theEmptyStream;
			}
			else
				tempState40 = tempState40.flatmap(new GenericInternalFunction(this, 9, new object[]{matchresult}));
			return tempState40;
		}
		/// <summary>
		/// Guard for z167125 in clause two, using z167177().
		/// </summary>
		public Function z174419(Environment env, Globals globals)
		{
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds the second element of the clause two list to z167125.
		/// </summary>
		public Function m74420(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, exp));
			return cframe;
		}
		/// <summary>
		/// Filter for guard m74414 on m67124; multi-result guard streams resume at label 8.
		/// </summary>
		public Function z174417(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Function tempState45 = null;
			tempState45 = m74414(env.adjoin((Frame) (object) matchresult), globals);
			if (tempState45 == KStream.theEmptyStream)
				tempState45 = KStream.theEmptyStream;
			else if (tempState45.isSingletonStream())
			{
				if (tempState45 != Globals.FALSE)
					tempState45 = matchresult;
				else
					tempState45 = KStream.theEmptyStream;
			}
			else
				tempState45 = tempState45.flatmap(new GenericInternalFunction(this, 8, new object[]{matchresult}));
			return tempState45;
		}
		/// <summary>
		/// Guard for m67124 in clause two, the first guard that clause evaluates.
		/// </summary>
		public Function m74414(Environment env, Globals globals)
		{
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds the first element of the clause two list to m67124.
		/// </summary>
		public Function z174415(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, exp));
			return cframe;
		}
		/// <summary>
		/// Body of clause one. It runs the same two forced calls as m74458 and builds the same
		/// m66766 call, except that m74412 takes the place of z174459 in the z166731 chain. An edit
		/// to either body should be compared with the other.
		/// </summary>
		public Function z174411(Environment env, Globals globals)
		{
			
			// Run to completion for its effects before the result is built; the returned stream is
			// discarded.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// z171483 receives the z166775 value from the m66778 term; this result is also forced
			// and dropped.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The m66768 argument lists the four z166795 results in element order (m67124,
			// z167125, m67126, z167421), matching the order in which the elements were bound.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m74412).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167421).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Clause one matcher: a non-null check against functor m66754 sends the argument list to
		/// z174409.
		/// </summary>
		public Function m74410(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = ((Sexp) WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754))) != null))
				return z174409(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the leading m66778 term through z174389, then resumes at label 7 with the
		/// remaining four elements; an empty argument list fails at once.
		/// </summary>
		public Function z174409(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return z174389(((Sexp) exp.car), cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Label 7: binds m67124 under guard z174391, then continues at label 6.
		/// </summary>
		public Function z174387(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return m74394(m74392(((Sexp) exp.car), cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 6, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Label 6: binds z167125 under guard m74396, then continues at label 5.
		/// </summary>
		public Function m74390(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return z174399(z174397(((Sexp) exp.car), cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 5, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Label 5: binds m67126 under guard z174401, then continues at label 4.
		/// </summary>
		public Function z174395(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return m74404(m74402(((Sexp) exp.car), cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 4, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Label 4: the last element must stand alone and is bound to z167421 under guard z174405.
		/// For (m66754 (m66778 p q) a b c) this receives nil and clause one fails.
		/// </summary>
		public Function m74400(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return m74408(m74406(((Sexp) exp.car), cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Filter for guard z174405 on z167421; multi-result guard streams resume at label 3.
		/// </summary>
		public Function m74408(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Function tempState41 = null;
			tempState41 = z174405(env.adjoin((Frame) (object) matchresult), globals);
			if (tempState41 == KStream.theEmptyStream)
				tempState41 = KStream.theEmptyStream;
			else if (tempState41.isSingletonStream())
			{
				if (tempState41 != Globals.FALSE)
					tempState41 = matchresult;
				else
					tempState41 = KStream.theEmptyStream;
			}
			else
				tempState41 = tempState41.flatmap(new GenericInternalFunction(this, 3, new object[]{matchresult}));
			return tempState41;
		}
		/// <summary>
		/// Guard for z167421 in clause one: m66744 on the value and z167177() with no arguments.
		/// </summary>
		public Function z174405(Environment env, Globals globals)
		{
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167421).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds the last element of the clause one list to z167421.
		/// </summary>
		public Function m74406(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167421, exp));
			return cframe;
		}
		/// <summary>
		/// Filter for guard z174401 on m67126; multi-result guard streams resume at label 2.
		/// </summary>
		public Function m74404(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Function tempState42 = null;
			tempState42 = z174401(env.adjoin((Frame) (object) matchresult), globals);
			if (tempState42 == KStream.theEmptyStream)
				tempState42 = KStream.theEmptyStream;
			else if (tempState42.isSingletonStream())
			{
				if (tempState42 != Globals.FALSE)
					tempState42 = matchresult;
				else
					tempState42 = KStream.theEmptyStream;
			}
			else
				tempState42 = tempState42.flatmap(new GenericInternalFunction(this, 2, new object[]{matchresult}));
			return tempState42;
		}
		/// <summary>
		/// Guard for m67126 in clause one.
		/// </summary>
		public Function z174401(Environment env, Globals globals)
		{
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds the fourth element of the clause one list to m67126.
		/// </summary>
		public Function m74402(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126, exp));
			return cframe;
		}
		/// <summary>
		/// Filter for guard m74396 on z167125; multi-result guard streams resume at label 1.
		/// </summary>
		public Function z174399(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Function tempState43 = null;
			tempState43 = m74396(env.adjoin((Frame) (object) matchresult), globals);
			if (tempState43 == KStream.theEmptyStream)
				tempState43 = KStream.theEmptyStream;
			else if (tempState43.isSingletonStream())
			{
				if (tempState43 != Globals.FALSE)
					tempState43 = matchresult;
				else
					tempState43 = KStream.theEmptyStream;
			}
			else
				tempState43 = tempState43.flatmap(new GenericInternalFunction(this, 1, new object[]{matchresult}));
			return tempState43;
		}
		/// <summary>
		/// Guard for z167125 in clause one.
		/// </summary>
		public Function m74396(Environment env, Globals globals)
		{
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds the third element of the clause one list to z167125.
		/// </summary>
		public Function z174397(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, exp));
			return cframe;
		}
		/// <summary>
		/// Filter for guard z174391 on m67124; multi-result guard streams resume at label 0.
		/// </summary>
		public Function m74394(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Function tempState44 = null;
			tempState44 = z174391(env.adjoin((Frame) (object) matchresult), globals);
			if (tempState44 == KStream.theEmptyStream)
				tempState44 = KStream.theEmptyStream;
			else if (tempState44.isSingletonStream())
			{
				if (tempState44 != Globals.FALSE)
					tempState44 = matchresult;
				else
					tempState44 = KStream.theEmptyStream;
			}
			else
				tempState44 = tempState44.flatmap(new GenericInternalFunction(this, 0, new object[]{matchresult}));
			return tempState44;
		}
		/// <summary>
		/// Guard for m67124 in clause one, the first guard that clause evaluates.
		/// </summary>
		public Function z174391(Environment env, Globals globals)
		{
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds the element after the m66778 term to m67124.
		/// </summary>
		public Function m74392(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, exp));
			return cframe;
		}
		/// <summary>
		/// Checks the first argument of the clause one term for functor m66778 and passes its
		/// arguments to m74388.
		/// </summary>
		public Function z174389(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = ((Sexp) WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778))) != null))
				return m74388(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same two-argument rule as z174435: exactly two arguments bind z166775 and z166751, and
		/// any other count gives the empty stream.
		/// </summary>
		public Function m74388(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, (Sexp) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, (Sexp) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Resumes the continuations built with GenericInternalFunction in this class; each label
		/// equals the number given where that continuation was created. Guard labels (0 to 3, 8 to
		/// 11, 15 to 18, 23 to 26) receive one guard result in arg. Sequence labels (4 to 7, 12 to
		/// 14, 19 to 22, 27 to 29) treat arg as the frame so far and state as {remaining list, env,
		/// globals}. Renumbering a label needs both sides changed.
		/// </summary>
		public override Function call(int label, object[] state, Sexp arg)
		{
			Function result = null;
			
			switch (label)
			{
				// Guard result: Globals.FALSE drops this solution, and any other value yields the
				// match frame saved in state[0] when the filter was built.
				case 0: if (arg == Globals.FALSE)
						return KStream.theEmptyStream;
					else 
						result = (Function) state[0];  
					break;
				case 1: if (arg == Globals.FALSE)
						return KStream.theEmptyStream;
					else 
						result = (Function) state[0];  
					break;
				case 2: if (arg == Globals.FALSE)
						return KStream.theEmptyStream;
					else 
						result = (Function) state[0];  
					break;
				case 3: if (arg == Globals.FALSE)
						return KStream.theEmptyStream;
					else 
						result = (Function) state[0];  
					break;
				// Sequence continuation: arg is the frame produced by the previous element's
				// binder and guard, and the next step extends it with the next element.
				case 4: result = m74400((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				case 5: result = z174395((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				case 6: result = m74390((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				case 7: result = z174387((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				case 8: if (arg == Globals.FALSE)
						return KStream.theEmptyStream;
					else 
						result = (Function) state[0];  
					break;
				case 9: if (arg == Globals.FALSE)
						return KStream.theEmptyStream;
					else 
						result = (Function) state[0];  
					break;
				case 10: if (arg == Globals.FALSE)
						return KStream.theEmptyStream;
					else 
						result = (Function) state[0];  
					break;
				case 11: if (arg == Globals.FALSE)
						return KStream.theEmptyStream;
					else 
						result = (Function) state[0];  
					break;
				// Clause two continuations start at label 12, after that clause's guard labels 8
				// to 11.
				case 12: result = z174423((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				case 13: result = m74418((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				case 14: result = z174413((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				case 15: if (arg == Globals.FALSE)
						return KStream.theEmptyStream;
					else 
						result = (Function) state[0];  
					break;
				case 16: if (arg == Globals.FALSE)
						return KStream.theEmptyStream;
					else 
						result = (Function) state[0];  
					break;
				case 17: if (arg == Globals.FALSE)
						return KStream.theEmptyStream;
					else 
						result = (Function) state[0];  
					break;
				case 18: if (arg == Globals.FALSE)
						return KStream.theEmptyStream;
					else 
						result = (Function) state[0];  
					break;
				// Clause three continuations (19 to 22) follow its guard labels 15 to 18; label 22
				// is the first step after the m66778 term.
				case 19: result = z174447((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				case 20: result = m74442((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				case 21: result = z174437((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				case 22: result = m74434((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				case 23: if (arg == Globals.FALSE)
						return KStream.theEmptyStream;
					else 
						result = (Function) state[0];  
					break;
				case 24: if (arg == Globals.FALSE)
						return KStream.theEmptyStream;
					else 
						result = (Function) state[0];  
					break;
				case 25: if (arg == Globals.FALSE)
						return KStream.theEmptyStream;
					else 
						result = (Function) state[0];  
					break;
				case 26: if (arg == Globals.FALSE)
						return KStream.theEmptyStream;
					else 
						result = (Function) state[0];  
					break;
				// Clause four continuations (27 to 29) follow its guard labels 23 to 26.
				case 27: result = m74470((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				case 28: result = z174465((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				case 29: result = m74460((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]); 
					break;
			}
			// A label outside 0 to 29 matches no case and leaves result null.
			return result;
		}
	}
}
