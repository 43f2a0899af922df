/*
 * Implements matching steps and guard tests for rules evaluated by the Kablok runtime. Functor
 * checkers test an expression's head symbol with WfeHelper and pass its argument list to a
 * matcher. The matcher either binds arguments into the caller's Frame or returns the empty stream
 * when the argument count is wrong. One-argument matchers pass their new frame to a guard. The
 * guard adjoins the frame to the environment, calls the function bound to m66744 and keeps the
 * frame unless the answer is FALSE. Multi-valued guard answers go through flatmap to numbered
 * GenericInternalFunction callbacks, and z176913 builds a nested call result from bound values.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.Maps
{
	public partial class com_ms_dxmedia_Statics_translate:ClosureAtom
	{
		/// <summary>
		/// Guard step: an empty match stays empty; otherwise m76924 runs in the environment
		/// extended with the frame. One non-FALSE answer keeps the frame, one FALSE answer drops
		/// it, and several answers are flatmapped to internal function 45 with the frame captured.
		/// </summary>
		public Flowable z176927(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable conjunction1 = null;
			// The cast assumes any non-empty match result reaching this point is a Frame.
			conjunction1 = m76924(env.adjoin((Frame) matchresult), globals);
			// Reassigning the empty stream changes nothing; the branch only keeps the empty case
			// away from the singleton test below.
			if (conjunction1 == KStream.theEmptyStream)
				conjunction1 = KStream.theEmptyStream;
			else
				if (conjunction1.isSingletonStream())
					if (conjunction1 != Globals.FALSE)
						conjunction1 = matchresult;
					else
						conjunction1 = KStream.theEmptyStream;
				else
					conjunction1 = conjunction1.flatmap(new GenericInternalFunction(this, 45, new object[]{matchresult}));
			return conjunction1;
		}
		public Flowable m76924(Environment env, Globals globals)
		{
			// Calls the function bound to m66744 with a two-element list: the value of z166743,
			// and the result of applying z166745 to a one-element list holding constant m71362.
			// Each list is built with cross and Compound.consFunc onto Compound.nil.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71362).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable z176925(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Binds z166743 to the whole expression without inspecting it, so this step yields the
			// extended frame for any input.
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743, (Flowable)exp));
			return cframe;
		}
		public Flowable z176923(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// WfeHelper gives null when the head is not m66778; otherwise the cdr of the returned
			// compound is the argument list.
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778))) != null)
				return m76922(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable m76922(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Needs exactly two arguments: for (a b), z166775 is bound to a and z166751 to b,
			// while (a) or (a b c) give the empty stream.
			if (exp.Length() == 2)
			{
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, (Flowable)exp.car));
				exp = exp.cdr;
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable m76920(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Same head check as z176923, against z166783 instead.
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783))) != null)
				return z176919(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable z176919(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Needs exactly one argument: (a) binds z166743 to a through m76916 and then filters
			// through m76918; () or (a b) fail.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return m76918(m76916(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same guard pattern as z176927, but it evaluates z176915 and sends multi-valued answers
		/// to internal function 44.
		/// </summary>
		public Flowable m76918(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable conjunction2 = null;
			conjunction2 = z176915(env.adjoin((Frame) matchresult), globals);
			if (conjunction2 == KStream.theEmptyStream)
				conjunction2 = KStream.theEmptyStream;
			else
				if (conjunction2.isSingletonStream())
					if (conjunction2 != Globals.FALSE)
						conjunction2 = matchresult;
					else
						conjunction2 = KStream.theEmptyStream;
				else
					conjunction2 = conjunction2.flatmap(new GenericInternalFunction(this, 44, new object[]{matchresult}));
			return conjunction2;
		}
		public Flowable z176915(Environment env, Globals globals)
		{
			// Same shape as m76924, with constant m71334 in place of m71362.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71334).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable m76916(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743, (Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// Reads z166817, z166775 and z166743 from env; the matchers in this class bind z166775 and
		/// z166743.
		/// </summary>
		public Flowable z176913(Environment env, Globals globals)
		{
			// Both calls run through forceAllSolutions and their values are discarded, so they
			// serve only for their effects, in this order: m66816 on z166817, then z171483 on
			// z166775.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Returns m66766 applied to two arguments. The first is built inside out: z166821
			// called with no arguments, wrapped by m66732, then z166731 applied three times, with
			// constants m66822, z166823 and m76914 as its second argument in turn. The second
			// argument is m66768 applied to z166795 of the value of z166743.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m76914).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable m76912(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Head check against m66754 before the argument list is matched.
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754))) != null)
				return z176911(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable z176911(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Needs at least one argument. The first argument is matched by m76906, and each frame
			// it yields goes, with the remaining arguments, env and globals, to internal function
			// 43. An empty argument list fails.
			if (exp != Compound.nil)
				return m76906(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 43, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		public Flowable m76904(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// One-argument matcher with the same shape as z176919, binding through m76908 and
			// testing through m76910.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return m76910(m76908(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Guard using internal function 42 for multi-valued answers; its test z176907 is built the
		/// same way as z176915.
		/// </summary>
		public Flowable m76910(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable conjunction3 = null;
			conjunction3 = z176907(env.adjoin((Frame) matchresult), globals);
			if (conjunction3 == KStream.theEmptyStream)
				conjunction3 = KStream.theEmptyStream;
			else
				if (conjunction3.isSingletonStream())
					if (conjunction3 != Globals.FALSE)
						conjunction3 = matchresult;
					else
						conjunction3 = KStream.theEmptyStream;
				else
					conjunction3 = conjunction3.flatmap(new GenericInternalFunction(this, 42, new object[]{matchresult}));
			return conjunction3;
		}
		public Flowable z176907(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71334).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable m76908(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// This binding never fails, so m76904 rejects only on argument count or a FALSE guard.
			cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743, (Flowable)exp));
			return cframe;
		}
	}
}
