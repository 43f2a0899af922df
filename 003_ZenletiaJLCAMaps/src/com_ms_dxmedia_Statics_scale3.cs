/*
 * Decides how to handle one input expression by trying five pattern clauses in a fixed order and
 * running the body of the first one that matches. apply binds the incoming arguments against the
 * z166705 pattern, and z175795 takes the head of that binding as the expression to test. Each
 * clause is a chain of small matchers. They check a functor, check the argument count, add
 * Bindings to a Frame, and then run a guard in an environment extended by that frame. Stream
 * continuations come back through call, chosen by an integer label. The matched frame is adjoined
 * to the environment before the clause body runs, so bodies read z166743, z166775 and z166751 by
 * lookup.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;

	/// <summary>
	/// Each matcher takes the frame built so far and returns either an extended frame or
	/// KStream.theEmptyStream. Every step compares against KStream.theEmptyStream to detect
	/// failure.
	/// </summary>
	public class com_ms_dxmedia_Statics_scale3 : ClosureAtom
	{

		/// <summary>
		/// The environment passed here becomes this.env, the scope that apply matches its arguments
		/// in.
		/// </summary>
		public com_ms_dxmedia_Statics_scale3(Environment env)
							: base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			// mmpat matches args against the z166705 pattern inside the closure's captured
			// environment. The returned environment holds the binding that z175795 reads back.
			env = (Environment)MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705, args, (Environment)this.env);
			return z175795(env, globals);
		}

		public Flowable z175795(Environment env, Globals globals)
		{
			// Only the head of the bound value is tested. The clauses never look at any later
			// elements.
			Sexp expr = ((Sexp)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705)).getHead();
			Flowable matchresult = null;
			// Each clause starts from the empty PairFrame, so bindings added by a clause that
			// failed never reach the next clause.
			Frame cframe = PairFrame.nil;
			// Clause 1 needs an m66754 head with exactly two arguments. The first must be a
			// two-argument m66778 form, and the pair must pass guard z175799. For example, (m66754
			// (m66778 a b) c) binds z166775 to a, z166751 to b and z166743 to c.
			if ((matchresult = m75804(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Only the first frame of the match stream is adjoined. If the guard produced
				// several passing solutions, the extra copies are ignored here.
				env = env.adjoin((Frame)matchresult.getHead());
				return z175805(env, globals);
			}
			else if ((matchresult = m75812(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Clause 2 needs a z166783 head with exactly one argument, bound to z166743, that
				// passes guard z175807. Its body calls m66784 with an empty argument list.
				env = env.adjoin((Frame)matchresult.getHead());
				return ((Apply)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784)).apply(Compound.nil, (Flowable)null, globals);
			}
			else if ((matchresult = z175821(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Clause 3 has the same shape as clause 1 but uses guard m75816. Because it is
				// tried later, it runs only when clause 1 fails, either on shape or on its guard.
				env = env.adjoin((Frame)matchresult.getHead());
				return m75822(env, globals);
			}
			else if ((matchresult = z175829(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Clause 4 has the same shape as clause 2 but uses guard m75824, and it reaches
				// the same m66784 call.
				env = env.adjoin((Frame)matchresult.getHead());
				return ((Apply)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784)).apply(Compound.nil, (Flowable)null, globals);
			}
			else if ((matchresult = m75830(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// m75830 accepts any expression and returns the empty frame unchanged, so this
				// clause catches whatever the first four rejected. It yields Compound.nil.
				env = env.adjoin((Frame)matchresult.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}

		public Flowable m75830(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Performs no checks at all; the frame passed in is returned as the match.
			return cframe;
		}

		public Flowable z175829(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null when the head is not z166783. Otherwise the
			// cdr, meaning the argument list without the functor, goes on to m75828.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null)
				return m75828(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable m75828(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly one argument. For example, (z166783 x) passes, while an empty list
			// or (z166783 x y) fails before any binding is made.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return z175827(z175825((exp).car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Runs the clause guard on a candidate frame. The result is either that frame (repeated
		/// once per passing solution) or the empty stream.
		/// </summary>
		public Flowable z175827(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result = null;
				// The guard is evaluated in the environment extended by the candidate frame, so
				// its lookup of z166743 sees the argument just bound.
				result = m75824(env.adjoin((Frame)matchresult), globals);
				// There are three cases. No solutions means fail. A single solution fails only if
				// it is Globals.FALSE and otherwise keeps the frame. Several solutions are
				// filtered one by one through call label 5.
				if (result == KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else if (result.isSingletonStream())
				{
					if (result != Globals.FALSE)
						result = matchresult;
					else
						result = KStream.theEmptyStream;
				}
				else
					result = result.flatmap(new GenericInternalFunction(this, 5, new System.Object[] { matchresult }));
				// With several guard solutions, the frame repeats once per non-FALSE solution. For
				// example, solutions (t, FALSE, t) give two copies of the frame.
				return result;
			}
		}

		public Flowable m75824(Environment env, Globals globals)
		{
			// Guard for clause 4. It calls m66744 with a two-element list: the value of z166743,
			// and the result of calling z167177 with no arguments.
			return ((Apply)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744)).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals);
		}

		public Flowable z175825(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Binds z166743 to the whole argument without inspecting it. The frame returned by
			// addBinding is the one passed on.
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743, (Flowable)exp));
			return cframe;
		}

		/// <summary>
		/// Body of clause 3. It first applies m66816 to z166817 and z171483 to z166775.
		/// forceAllSolutions makes both calls run to completion before the result is built; their
		/// values are discarded. It then returns m66766 applied to two items. The first folds
		/// z166731 three times over m66732 of z166821(), adding m66822, z166823 and z175823 in
		/// turn. The second is m66768 of z166795 of z166743.
		/// </summary>
		public Flowable m75822(Environment env, Globals globals)
		{
			((Apply)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816)).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).forceAllSolutions();
			((Apply)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483)).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).forceAllSolutions();
			return ((Apply)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766)).apply(((Apply)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731)).apply(((Apply)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731)).apply(((Apply)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731)).apply(((Apply)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732)).apply(((Apply)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821)).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822.cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823.cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z175823.cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, ((Apply)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768)).apply(((Apply)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795)).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals);
		}

		public Flowable z175821(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// First step of clause 3: the head must be m66754.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null)
				return m75820(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable m75820(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The first argument is matched by z175815. Each resulting frame continues in call
			// label 4. The state array holds the remaining arguments, env and globals in that
			// order, which is the order call reads them back.
			if (exp != Compound.nil)
				return z175815((exp).car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new System.Object[] { exp.cdr, env, globals }));
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Second step of clause 3: exactly one argument must remain after the m66778 form, and it
		/// is bound to z166743.
		/// </summary>
		public Flowable z175813(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return z175819(z175817((exp).car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// The same guard logic as z175827, applied with m75816 for clause 3 and filtered through
		/// call label 3.
		/// </summary>
		public Flowable z175819(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result = null;
				result = m75816(env.adjoin((Frame)matchresult), globals);
				if (result == KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else if (result.isSingletonStream())
				{
					if (result != Globals.FALSE)
						result = matchresult;
					else
						result = KStream.theEmptyStream;
				}
				else
					result = result.flatmap(new GenericInternalFunction(this, 3, new System.Object[] { matchresult }));
				return result;
			}
		}

		public Flowable m75816(Environment env, Globals globals)
		{
			// Guard for clause 3. It is identical to m75824: m66744 on z166743 paired with the
			// result of z167177().
			return ((Apply)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744)).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals);
		}

		/// <summary>
		/// Adds the z166743 binding to the frame that already holds z166775 and z166751 from the
		/// first argument.
		/// </summary>
		public Flowable z175817(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743, (Flowable)exp));
			return cframe;
		}

		public Flowable z175815(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The first argument of clause 3 must itself have an m66778 head.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null)
				return m75814(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable m75814(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are required. The first is bound to z166775 and the second to
			// z166751; any other count fails.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// First step of clause 2: the head must be z166783, the same check that clause 4 uses.
		/// </summary>
		public Flowable m75812(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null)
				return z175811(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable z175811(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument is required, and it is bound by m75808 before guard checking in
			// m75810.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return m75810(m75808((exp).car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// The same guard logic as z175827, applied with z175807 for clause 2 and filtered through
		/// call label 2.
		/// </summary>
		public Flowable m75810(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result = null;
				result = z175807(env.adjoin((Frame)matchresult), globals);
				if (result == KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else if (result.isSingletonStream())
				{
					if (result != Globals.FALSE)
						result = matchresult;
					else
						result = KStream.theEmptyStream;
				}
				else
					result = result.flatmap(new GenericInternalFunction(this, 2, new System.Object[] { matchresult }));
				return result;
			}
		}

		public Flowable z175807(Environment env, Globals globals)
		{
			// Guard for clause 2. It calls m66744 on z166743 paired with z166745 applied to a
			// one-element list holding m67160. Only this second element differs from the clause 4
			// guard.
			return ((Apply)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744)).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals);
		}

		public Flowable m75808(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Binds the single argument of clause 2 to z166743.
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743, (Flowable)exp));
			return cframe;
		}

		/// <summary>
		/// Body of clause 1. It follows the same steps as m75822, including the two forced calls,
		/// except that m75806 replaces z175823 as the last value folded in by z166731.
		/// </summary>
		public Flowable z175805(Environment env, Globals globals)
		{
			((Apply)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816)).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).forceAllSolutions();
			((Apply)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483)).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).forceAllSolutions();
			return ((Apply)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766)).apply(((Apply)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731)).apply(((Apply)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731)).apply(((Apply)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731)).apply(((Apply)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732)).apply(((Apply)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821)).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822.cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823.cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m75806.cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, ((Apply)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768)).apply(((Apply)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795)).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals);
		}

		/// <summary>
		/// First step of clause 1: the head must be m66754. This is the same shape check as clause
		/// 3, but it is followed by a different guard.
		/// </summary>
		public Flowable m75804(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null)
				return z175803(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable z175803(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The first argument is matched through m75798. Its frames continue in call label 1,
			// with the remaining arguments, env and globals stored in state.
			if (exp != Compound.nil)
				return m75798((exp).car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new System.Object[] { exp.cdr, env, globals }));
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Second step of clause 1: exactly one argument must remain, and it is bound to z166743
		/// before guard z175799 runs.
		/// </summary>
		public Flowable m75796(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return m75802(m75800((exp).car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// The same guard logic as z175827, applied with z175799 for clause 1 and filtered through
		/// call label 0.
		/// </summary>
		public Flowable m75802(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result = null;
				result = z175799(env.adjoin((Frame)matchresult), globals);
				if (result == KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else if (result.isSingletonStream())
				{
					if (result != Globals.FALSE)
						result = matchresult;
					else
						result = KStream.theEmptyStream;
				}
				else
					result = result.flatmap(new GenericInternalFunction(this, 0, new System.Object[] { matchresult }));
				return result;
			}
		}

		public Flowable z175799(Environment env, Globals globals)
		{
			// Guard for clause 1. It has the same form as z175807: m66744 on z166743 paired with
			// z166745 of m67160.
			return ((Apply)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744)).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals);
		}

		/// <summary>
		/// Extends the frame from the m66778 match with the z166743 binding.
		/// </summary>
		public Flowable m75800(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743, (Flowable)exp));
			return cframe;
		}

		/// <summary>
		/// The first argument of clause 1 must have an m66778 head.
		/// </summary>
		public Flowable m75798(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null)
				return z175797(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable z175797(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are required. They are bound to z166775 and z166751, as in
			// m75814.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Continuation entry point used by flatmap through GenericInternalFunction. label selects
		/// the step, state is the array built when the continuation was created, and arg is the
		/// next stream element.
		/// </summary>
		public override Flowable call(int label, System.Object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				// Labels 0, 2, 3 and 5 filter guard solutions. state[0] is the candidate frame. It
				// is returned for any solution other than Globals.FALSE, and a FALSE solution
				// drops it.
				case 0: 
					if (arg != Globals.FALSE)
						result = (Flowable)state[0];
					else
						return KStream.theEmptyStream;
					break;
				// Labels 1 and 4 resume argument matching. arg is a frame from the first-argument
				// match, and state holds the remaining arguments, env and globals.
				case 1: 
					result = m75796((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 2: 
					if (arg != Globals.FALSE)
						result = (Flowable)state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 3: 
					if (arg != Globals.FALSE)
						result = (Flowable)state[0];
					else
						return KStream.theEmptyStream;
					break;
				// Label 4 belongs to clause 3 and continues in z175813, just as label 1 continues
				// clause 1 in m75796.
				case 4: 
					result = z175813((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 5: 
					if (arg != Globals.FALSE)
						result = (Flowable)state[0];
					else
						return KStream.theEmptyStream;
					break;
			}
			return result;
		}
	}
}
