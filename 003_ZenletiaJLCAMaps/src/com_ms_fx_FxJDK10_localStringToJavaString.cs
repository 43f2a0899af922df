/*
 * Matches one expression against an ordered list of structural patterns and, on the first match,
 * calls a zero-argument closure found in the environment extended with that match's bindings.
 * apply binds its arguments with MUtils.mmpat, then m364 takes the head of the value bound to m8
 * and tries seven matchers in turn, each returning a stream of binding frames or
 * KStream.theEmptyStream on failure. Matchers check the functor with
 * WfeHelper.wfeFunctorCheckExpression and bind arguments by position into a Frame. Some also run a
 * guard that calls z1103 on a bound value. Steps that must run once per frame or per guard value
 * go through GenericInternalFunction, which calls back into call with a numeric label and captured
 * state.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_fx_FxJDK10_localStringToJavaString : ClosureAtom
	{
		public com_ms_fx_FxJDK10_localStringToJavaString(Environment env) : base(env)
		{}
		/// <summary>
		/// Matches the incoming argument list against the m8 pattern in the closure's own inherited
		/// environment; m364 relies on the result binding m8.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment e = null;
			e = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8, args, env);
			return m364(e, globals);
		}
		public Flowable m364(Environment env, Globals globals)
		{
			// Only the head of the value bound to m8 is matched; any later values are ignored.
			Sexp e = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8).getHead();
			Flowable flo = null;
			// Each alternative starts from an empty frame, so bindings made by a failed
			// alternative never reach the next one.
			Frame frame = PairFrame.nil;
			// Order matters because the first non-empty stream wins: an input that passes both the
			// z1381 and m398 guards always gets the z1381 result, and the closure called
			// alternates between m12 and z135 down the chain.
			if ((flo = z1369(e, frame, env, globals)) != KStream.theEmptyStream)
			{
				// Only the first frame of the match is adjoined; the called closure reads the
				// bound names through this extended environment.
				env = env.adjoin((Frame)flo.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m12).apply(Compound.nil, null, globals);
			}
			else if ((flo = z1371(e, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)flo.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z135).apply(Compound.nil, null, globals);
			}
			else if ((flo = z1381(e, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)flo.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m12).apply(Compound.nil, null, globals);
			}
			else if ((flo = z1387(e, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)flo.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z135).apply(Compound.nil, null, globals);
			}
			else if ((flo = m398(e, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)flo.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m12).apply(Compound.nil, null, globals);
			}
			else if ((flo = m404(e, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)flo.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z135).apply(Compound.nil, null, globals);
			}
			else if ((flo = z1405(e, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)flo.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		#region z1405
		/// <summary>
		/// Matches anything and adds no bindings.
		/// </summary>
		public Flowable z1405(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		#endregion
		#region m404
		/// <summary>
		/// Accepts an m34 compound with exactly one argument whose value passes the z1399 guard.
		/// </summary>
		public Flowable m404(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m34)) != null)
				return z1403(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable z1403(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument means the list is non-empty and its cdr is nil; with two
			// arguments the cdr is non-nil, so the empty stream is returned.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return m402(m400(exp.car, cframe, env, globals), env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Turns a candidate frame into a filtered result: an empty guard result fails, a single
		/// FALSE fails, a single other value keeps the frame.
		/// </summary>
		public Flowable m402(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable flo = null;
			// The guard runs in the environment extended with the new frame so that its lookup of
			// m76 sees the value just bound.
			flo = z1399(env.adjoin((Frame)matchresult), globals);
			if (flo == KStream.theEmptyStream)
				flo = KStream.theEmptyStream;
			else if (flo.isSingletonStream())
				if (flo != Globals.FALSE)
					flo = matchresult;
				else
					flo = KStream.theEmptyStream;
			else
				flo = flo.flatmap(new GenericInternalFunction(this, 6, matchresult));
			return flo;
		}
		public Flowable z1399(Environment env, Globals globals)
		{
			// Calls z1103 with the list (m76 value, z1391 applied to (z1375 result, m392)), built
			// with cross and consFunc.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76).cross(Compound.consFunc,
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1391).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1375).apply(Compound.nil, null, globals).cross(Compound.consFunc,
				pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.m392.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		#endregion
		#region m400
		public Flowable m400(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Binds the whole argument to m76 without inspecting it, so this step cannot fail.
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76, exp));
			return cframe;
		}
		#endregion
		#region m398
		public Flowable m398(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts a z131 compound whose first argument is a two-argument m24 compound and
			// whose single remaining argument passes the z1393 guard.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z131)) != null)
				return z1397(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable z1397(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return m390(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, exp.cdr, env, globals));
			return KStream.theEmptyStream;
		}
		public Flowable m388(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The rest must hold exactly one element, bound to m76 and then guarded.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return m396(m394(exp.car, cframe, env, globals), env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable m396(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable flo = null;
			// Adjoining the frame lets the guard see m20, z121 and m76 together.
			flo = z1393(env.adjoin((Frame)matchresult), globals);
			if (flo == KStream.theEmptyStream)
				flo = KStream.theEmptyStream;
			else if (flo.isSingletonStream())
				if (flo != Globals.FALSE)
					flo = matchresult;
				else
					flo = KStream.theEmptyStream;
			else
				flo = flo.flatmap(new GenericInternalFunction(this, 4, matchresult));
			return flo;
		}
		public Flowable z1393(Environment env, Globals globals)
		{
			// Builds the same guard call as z1399.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76).cross(Compound.consFunc,
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1391).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1375).apply(Compound.nil, null, globals).cross(Compound.consFunc,
				pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.m392.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		#endregion
		#region m394
		public Flowable m394(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76, exp));
			return cframe;
		}
		#endregion
		#region m390
		public Flowable m390(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m24)) != null)
				return z1389(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable z1389(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are bound, in order, to m20 and z121; for example three
			// arguments give Length() 3 and the empty stream, so no frame reaches the
			// continuation.
			if(exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m20, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z121, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		#endregion
		#region z1387
		/// <summary>
		/// Accepts an m34 compound with one argument passing the m382 guard.
		/// </summary>
		public Flowable z1387(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m34)) != null)
				return m386(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable m386(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Same one-argument rule as z1403, checked before binding.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return z1385(z1383(exp.car, cframe, env, globals), env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable z1385(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable flo = null;
			// The guard reads m76 from the frame just built; several guard values are filtered by
			// label 3 in call.
			flo = m382(env.adjoin((Frame)matchresult), globals);
			if (flo == KStream.theEmptyStream)
				flo = KStream.theEmptyStream;
			else if (flo.isSingletonStream())
				if (flo != Globals.FALSE)
					flo = matchresult;
				else
					flo = KStream.theEmptyStream;
			else
				flo = flo.flatmap(new GenericInternalFunction(this, 3, matchresult));
			return flo;
		}
		public Flowable m382(Environment env, Globals globals)
		{
			// Unlike z1399, the second element passed to z1103 is the z1375 result itself, not
			// wrapped by z1391.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76).cross(Compound.consFunc,
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1375).apply(Compound.nil,
				null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		#endregion
		#region z1383
		public Flowable z1383(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76, exp));
			return cframe;
		}
		#endregion
		#region z1381
		/// <summary>
		/// Accepts a z131 compound with a two-argument m24 head followed by one argument passing
		/// the m376 guard.
		/// </summary>
		public Flowable z1381(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z131)) != null)
				return m380(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable m380(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The continuation is label 2, which matches the remaining arguments through m372.
			if (exp != Compound.nil)
				return m374(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, exp.cdr, env, globals));
			return KStream.theEmptyStream;
		}
		public Flowable m372(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The lone remaining element is bound to m76 by z1377 before the guard runs.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return z1379(z1377(exp.car, cframe, env, globals), env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable z1379(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable flo = null;
			// Guard values beyond a single one are filtered by label 1 in call.
			flo = m376(env.adjoin((Frame)matchresult), globals);
			if (flo == KStream.theEmptyStream)
				flo = KStream.theEmptyStream;
			else if (flo.isSingletonStream())
				if (flo != Globals.FALSE)
					flo = matchresult;
				else
					flo = KStream.theEmptyStream;
			else
				flo = flo.flatmap(new GenericInternalFunction(this, 1, matchresult));
			return flo;
		}
		public Flowable m376(Environment env, Globals globals)
		{
			// Calls z1103 on (m76 value, z1375 result), the same argument shape as m382.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1375).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		#endregion
		#region m374
		/// <summary>
		/// Binds the whole element to m76 without inspecting it.
		/// </summary>
		public Flowable z1377(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76, exp));
			return cframe;
		}
		public Flowable m374(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only m24 compounds pass; any other functor yields the empty stream.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m24)) != null)
				return z1373(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable z1373(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For example a list of two elements binds the first to m20 and the second to z121.
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m20, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z121, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		#endregion
		#region z1371
		/// <summary>
		/// Accepts an m34 compound with exactly three arguments and no guard.
		/// </summary>
		public Flowable z1371(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m34)) != null)
				return m370(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable m370(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For example three arguments bind z125, m26 and z127 in order; two arguments give
			// Length() 2 and the empty stream.
			if (exp.Length() == 3) {
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z125, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m26, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z127, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		#endregion
		#region z1369
		/// <summary>
		/// Accepts a z131 compound whose first argument is a two-argument m24 compound and which
		/// has three more arguments after it.
		/// </summary>
		public Flowable z1369(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z131)) != null)
				return m368(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable m368(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return z1367(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, exp.cdr, env, globals));
			return KStream.theEmptyStream;
		}
		public Flowable z1365(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Three remaining arguments extend the frame from z1367 with z125, m26 and z127; any
			// other count fails.
			if (exp.Length() == 3) {
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z125, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m26, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z127, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable z1367(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Checks the first argument's functor before binding its two arguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m24)) != null)
				return m366(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable m366(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Binds m20 and z121, starting the frame that z1365 later extends.
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m20, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z121, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		#endregion
		/// <summary>
		/// Continuation dispatch for GenericInternalFunction: arg is either a frame from the first
		/// sub-match or one guard value, and state holds what was captured when the continuation
		/// was built.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable l_z1367 = null;
			switch (label)
			{
					#region z1365
				case 0:
					// Matches the remaining arguments with the frame from z1367; state holds those
					// arguments, env and globals.
					l_z1367 = z1365((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 1:
					// Guard filter: keeps the captured frame for a value that is not FALSE, and
					// drops it for FALSE by returning the empty stream.
					if (arg != Globals.FALSE)
						l_z1367 = (Flowable)state[0];
					else
						return KStream.theEmptyStream;
					break;
					#endregion
				#region m372
				case 2:
					// Continues z1381 by matching the remaining arguments with the frame from
					// m374.
					l_z1367 = m372((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 3:
					if (arg != Globals.FALSE)
						l_z1367 = (Flowable)state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 4:
					if (arg != Globals.FALSE)
						l_z1367 = (Flowable)state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 5:
					// Continues m398 by matching the remaining arguments with the frame from m390.
					l_z1367 = m388((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 6:
					if (arg != Globals.FALSE)
						l_z1367 = (Flowable)state[0];
					else
						return KStream.theEmptyStream;
					break;
					#endregion
			}
			return l_z1367;
		}
	}
}
