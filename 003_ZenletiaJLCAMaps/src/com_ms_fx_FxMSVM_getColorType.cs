/*
 * Matches one term against five patterns in turn and runs the action of the first that matches.
 * apply binds the incoming arguments, then m998 reads the bound term and tries each clause. A
 * clause is a chain of methods that checks a functor, counts its arguments and binds sub-terms
 * into a Frame. Some clauses then evaluate a looked-up predicate in the environment extended by
 * that frame, and keep the frame only if the result is not FALSE. When a step yields a stream,
 * matching goes on through flatmap with a GenericInternalFunction, whose integer label routes each
 * element back into call together with the state captured for that step.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.matcher;

	/// <summary>
	/// A closure whose body is the clause dispatch; call is the re-entry point for every step
	/// deferred through flatmap, chosen by the label that step captured.
	/// </summary>
	public class com_ms_fx_FxMSVM_getColorType : ClosureAtom
	{
		public com_ms_fx_FxMSVM_getColorType(Environment env) : base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment lambdaEnv = null;
			// mmpat receives args, the m8 key and the closure's env, and m998 looks up m8 in the
			// environment it returns.
			lambdaEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8, args, env);
			return m998(lambdaEnv, globals);
		}


		/// <summary>
		/// Clauses are tried in a fixed order, and the first whose stream is not theEmptyStream
		/// decides the result. Clauses one and three have the shape z131(m24(a, b), x). Clauses two
		/// and four have the shape m34(x). Within each pair, the first uses the z1105 guard
		/// constant and the second uses z1121. Clauses one and three run the m12 action; two and
		/// four run z135.
		/// </summary>
		public Flowable m998(Environment env, Globals globals)
		{
			// getHead takes only the first element of the value bound to m8, so later elements are
			// never examined.
			Sexp TEMP_SPARAM = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8).getHead();
			Flowable _tmps = null;
			// Every clause starts from this same empty frame.
			Frame cframe0 = PairFrame.nil;
			if ((_tmps = z11007(TEMP_SPARAM, cframe0, env, globals)) != KStream.theEmptyStream)
			{
				// Only the head frame is adjoined, so other solutions in the stream are ignored.
				// The adjoin comes before the lookup so that the action is found in an environment
				// that holds the match's bindings.
				env = env.adjoin((Frame) _tmps.getHead());
				// The action gets an empty argument list and a null expression; its result is
				// returned unchanged.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m12).apply(Compound.nil, null, globals);
			}
			else if ((_tmps = z11013(TEMP_SPARAM, cframe0, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) _tmps.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z135).apply(Compound.nil, null, globals);
			}
			else if ((_tmps = m1022(TEMP_SPARAM, cframe0, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) _tmps.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m12).apply(Compound.nil, null, globals);
			}
			else if ((_tmps = m1028(TEMP_SPARAM, cframe0, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) _tmps.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z135).apply(Compound.nil, null, globals);
			}
			else if ((_tmps = z11029(TEMP_SPARAM, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) _tmps.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		/// <summary>
		/// Matches unconditionally by handing back the frame it was given.
		/// </summary>
		public Flowable z11029(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Clause four: the term must have functor m34, after which z11027 checks its arguments.
		/// </summary>
		public Flowable m1028(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m34)) != null)
				return z11027(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires exactly one argument. For example, m34(x) continues, while m34() and m34(x, y)
		/// yield theEmptyStream.
		/// </summary>
		public Flowable z11027(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return m1026(m1024(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Filters a match by its guard. An empty guard result fails. A single result passes as
		/// matchresult unless it is FALSE. A stream of results is flattened, keeping matchresult
		/// once for each non-FALSE element.
		/// </summary>
		public Flowable m1026(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable __result = null;
				// The guard runs in env extended by the match frame, so its lookup of m76 sees the
				// matched argument.
				__result = z11023(env.adjoin((Frame) matchresult), globals);
				if (__result == KStream.theEmptyStream)
					__result = KStream.theEmptyStream;
				else if (__result.isSingletonStream())
					if (__result != Globals.FALSE)
						__result = matchresult;
					else
						__result = KStream.theEmptyStream;
				else
				{
					// Label 5 sends each guard value to call case 5, with matchresult saved in
					// STATE. A stream such as FALSE, t, t therefore gives the frame twice, but
					// m998 only uses the head.
					Flowable _tmpObj = __result;
					com_ms_fx_FxMSVM_getColorType _tmphostObj = this;
					int _tmpCase = 5;
					object[] STATE;
					STATE = new object[] {matchresult};
					__result = _tmpObj.flatmap(new GenericInternalFunction(_tmphostObj, _tmpCase, STATE));
				}
				return __result;
			}
		}

		/// <summary>
		/// Applies the z1103 value to a two-element list: the m76 binding, then the result of
		/// applying m104 to the one-element list holding the z1121 constant.
		/// </summary>
		public Flowable z11023(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m104).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.z1121).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds m76 to the argument as it stands, with no check on its shape.
		/// </summary>
		public Flowable m1024(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76, (Flowable) exp));
			return cframe;
		}

		/// <summary>
		/// Clause three: the term must have functor z131, after which z11021 matches its arguments.
		/// </summary>
		public Flowable m1022(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z131)) != null)
				return z11021(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// The first argument must match m24 with two sub-terms. Each frame that match yields goes
		/// through label 4 to m1014, which requires exactly one further argument. An empty argument
		/// list fails at once.
		/// </summary>
		public Flowable z11021(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable TEMP_SPARAM2 = m1016(exp.car, cframe, env, globals);
				com_ms_fx_FxMSVM_getColorType _tmphostObj2 = this;
				int _tmpCase2 = 4;
				object[] STATE2;
				// call receives only the frame, so the remaining arguments, env and globals are
				// captured here for m1014.
				STATE2 = new object[] {exp.cdr, env, globals};
				return TEMP_SPARAM2.flatmap(new GenericInternalFunction(_tmphostObj2, _tmpCase2, STATE2));
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires exactly one argument left after the m24 term, binds it through m1018, then
		/// applies the z11017 guard.
		/// </summary>
		public Flowable m1014(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return m1020(m1018(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Works as m1026 does, but on clause three's match, and resumes through label 3.
		/// </summary>
		public Flowable m1020(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable __result = null;
				__result = z11017(env.adjoin((Frame) matchresult), globals);
				if (__result == KStream.theEmptyStream)
					__result = KStream.theEmptyStream;
				else if (__result.isSingletonStream())
					if (__result != Globals.FALSE)
						__result = matchresult;
					else
						__result = KStream.theEmptyStream;
				else
				{
					Flowable _tmpObj2 = __result;
					com_ms_fx_FxMSVM_getColorType _tmphostObj2 = this;
					int _tmpCase2 = 3;
					object[] STATE2;
					STATE2 = new object[] {matchresult};
					__result = _tmpObj2.flatmap(new GenericInternalFunction(_tmphostObj2, _tmpCase2, STATE2));
				}
				return __result;
			}
		}

		/// <summary>
		/// Builds the same call as z11023, also with the z1121 constant.
		/// </summary>
		public Flowable z11017(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m104).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.z1121).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds m76 to the last argument of clause three.
		/// </summary>
		public Flowable m1018(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76, (Flowable) exp));
			return cframe;
		}

		/// <summary>
		/// Checks for functor m24, then hands its arguments to z11015.
		/// </summary>
		public Flowable m1016(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m24)) != null)
				return z11015(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires exactly two arguments and binds them in order. For example, m24(a, b) adds m20
		/// = a and then z121 = b, while m24(a) or m24(a, b, c) yields theEmptyStream.
		/// </summary>
		public Flowable z11015(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m20, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z121, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Clause two: the term must have functor m34, after which m1012 checks for exactly one
		/// argument.
		/// </summary>
		public Flowable z11013(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m34)) != null)
				return m1012(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Fails unless the list holds exactly one element. Otherwise it binds that element through
		/// z11009 and filters the result with the z1105 guard.
		/// </summary>
		public Flowable m1012(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return z11011(z11009(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Works as m1026 does, but on clause two's match, and resumes through label 2.
		/// </summary>
		public Flowable z11011(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable __result = null;
				__result = m1008(env.adjoin((Frame) matchresult), globals);
				if (__result == KStream.theEmptyStream)
					__result = KStream.theEmptyStream;
				else if (__result.isSingletonStream())
					if (__result != Globals.FALSE)
						__result = matchresult;
					else
						__result = KStream.theEmptyStream;
				else
				{
					Flowable _tmpObj3 = __result;
					com_ms_fx_FxMSVM_getColorType _tmphostObj3 = this;
					int _tmpCase3 = 2;
					object[] STATE3;
					STATE3 = new object[] {matchresult};
					__result = _tmpObj3.flatmap(new GenericInternalFunction(_tmphostObj3, _tmpCase3, STATE3));
				}
				return __result;
			}
		}

		/// <summary>
		/// Applies z1103 just as z11023 does, but pairs m104 with the z1105 constant instead of
		/// z1121.
		/// </summary>
		public Flowable m1008(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m104).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.z1105).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds m76 to the one argument of clause two.
		/// </summary>
		public Flowable z11009(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76, (Flowable) exp));
			return cframe;
		}

		/// <summary>
		/// Clause one: the term must have functor z131, after which m1006 matches its arguments.
		/// </summary>
		public Flowable z11007(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z131)) != null)
				return m1006(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Works as z11021 does, but continues through label 1 into z1999, so clause one also
		/// accepts exactly two arguments.
		/// </summary>
		public Flowable m1006(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable TEMP_SPARAM3 = z11001(exp.car, cframe, env, globals);
				com_ms_fx_FxMSVM_getColorType _tmphostObj4 = this;
				int _tmpCase4 = 1;
				object[] STATE4;
				STATE4 = new object[] {exp.cdr, env, globals};
				return TEMP_SPARAM3.flatmap(new GenericInternalFunction(_tmphostObj4, _tmpCase4, STATE4));
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires exactly one argument after the m24 term, binds it through z11003, then applies
		/// the z1105 guard in z11005.
		/// </summary>
		public Flowable z1999(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return z11005(z11003(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Works as m1026 does, but on clause one's match, and resumes through label 0.
		/// </summary>
		public Flowable z11005(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable __result = null;
				__result = m1002(env.adjoin((Frame) matchresult), globals);
				if (__result == KStream.theEmptyStream)
					__result = KStream.theEmptyStream;
				else if (__result.isSingletonStream())
					if (__result != Globals.FALSE)
						__result = matchresult;
					else
						__result = KStream.theEmptyStream;
				else
				{
					Flowable _tmpObj4 = __result;
					com_ms_fx_FxMSVM_getColorType _tmphostObj5 = this;
					int _tmpCase5 = 0;
					object[] STATE5;
					STATE5 = new object[] {matchresult};
					__result = _tmpObj4.flatmap(new GenericInternalFunction(_tmphostObj5, _tmpCase5, STATE5));
				}
				return __result;
			}
		}

		/// <summary>
		/// Builds the same call as m1008, with the z1105 constant.
		/// </summary>
		public Flowable m1002(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m104).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.z1105).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds m76 to the last argument of clause one.
		/// </summary>
		public Flowable z11003(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76, (Flowable) exp));
			return cframe;
		}

		/// <summary>
		/// Checks the first argument of clause one for functor m24, then checks its arity in m1000.
		/// </summary>
		public Flowable z11001(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m24)) != null)
				return m1000(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Works as z11015 does: exactly two arguments, bound to m20 and z121 in order.
		/// </summary>
		public Flowable m1000(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m20, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z121, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Resumes deferred steps. Labels 0, 2, 3 and 5 filter guard values, returning the saved
		/// frame or theEmptyStream. Labels 1 and 4 continue matching a clause's remaining
		/// arguments.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable _tmp = null;
			switch (label)
			{
				// Guard filter for clause one; state[0] is the frame that was matched.
				case 0: 
					if (arg != Globals.FALSE)
						_tmp = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				// arg is one frame from the first-argument match, and state holds the rest of the
				// argument list, env and globals, in that order.
				case 1: 
					_tmp = z1999((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 2: 
					if (arg != Globals.FALSE)
						_tmp = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 3: 
					if (arg != Globals.FALSE)
						_tmp = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				// Same as case 1, but for clause three, continuing into m1014.
				case 4: 
					_tmp = m1014((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 5: 
					if (arg != Globals.FALSE)
						_tmp = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
			}
			// A label outside 0 to 5 leaves _tmp null.
			return _tmp;
		}
	}
}
