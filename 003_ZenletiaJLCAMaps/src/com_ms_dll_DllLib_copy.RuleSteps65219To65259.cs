/*
 * Matching and guard steps of a rule engine over s-expressions. Binder steps record a matched
 * subexpression under a named variable in a Frame. List and functor steps walk a Compound argument
 * by argument. Guard steps evaluate a test in the environment extended by that frame, so a binder
 * must run before any guard that reads its variable. A guard keeps a frame when its test yields
 * one value other than Globals.FALSE and drops it on FALSE or an empty stream; a many-valued
 * result goes to a numbered GenericInternalFunction continuation, and failure shows up as
 * KStream.theEmptyStream.
 */
using System;
using Zenletia.JLCA.Maps;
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
	public partial class com_ms_dll_DllLib_copy:ClosureAtom
	{
		/// <summary>
		/// Builds an argument list from the value bound to m64708 followed by the result of calling
		/// z164697 with no arguments, joined with Compound.consFunc down to Compound.nil. It then
		/// applies the function bound to z164689 to that list, yielding the stream a guard
		/// inspects.
		/// </summary>
		public Flowable m65258(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64708).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Binds the whole expression under m64708 without inspecting it, so this step accepts any
		/// expression; the extended frame is itself the single match result.
		/// </summary>
		public Flowable z165259(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64708, exp));
			return cframe;
		}
		
		/// <summary>
		/// Passes the frame through only if the test from m65254 accepts it. If the test returns
		/// Globals.FALSE, the frame is dropped and the empty stream results; any other single value
		/// returns matchresult unchanged. A stream of several values goes to continuation 182 with
		/// matchresult captured, so each value is judged there.
		/// </summary>
		public Flowable z165257(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable next_sot = null;
				// The test looks up variables bound by earlier steps, so the frame is adjoined to
				// env first; the cast relies on every non-empty matchresult being a Frame.
				next_sot = m65254(env.adjoin((Frame) matchresult), globals);
				if (next_sot == KStream.theEmptyStream)
					next_sot = KStream.theEmptyStream;
				else if (next_sot.isSingletonStream())
				{
					// Comparison is by reference, so only the Globals.FALSE object rejects; every
					// other single value accepts the frame.
					if (next_sot != Globals.FALSE)
						next_sot = matchresult;
					else
						next_sot = KStream.theEmptyStream;
				}
				else
					next_sot = next_sot.flatmap(new GenericInternalFunction(this, 182, new Object[]{matchresult}));
				return next_sot;
			}
		}
		
		/// <summary>
		/// Same shape as the other tests: applies z164689 to the value of z164703 and the result of
		/// calling z164697 with no arguments.
		/// </summary>
		public Flowable m65254(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Records the matched expression under z164703, the variable that the test m65254 reads.
		/// </summary>
		public Flowable z165255(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703, exp));
			return cframe;
		}
		
		/// <summary>
		/// Guard for the z164703/m64558 step: evaluates z165249 over the frame, keeps or drops the
		/// frame on a single result, and defers many-valued results to continuation 181.
		/// </summary>
		public Flowable m65252(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable next_sot = null;
				next_sot = z165249(env.adjoin((Frame) matchresult), globals);
				if (next_sot == KStream.theEmptyStream)
					next_sot = KStream.theEmptyStream;
				else if (next_sot.isSingletonStream())
				{
					if (next_sot != Globals.FALSE)
						next_sot = matchresult;
					else
						next_sot = KStream.theEmptyStream;
				}
				else
					next_sot = next_sot.flatmap(new GenericInternalFunction(this, 181, new Object[]{matchresult}));
				return next_sot;
			}
		}
		
		public Flowable z165249(Environment env, Globals globals)
		{
			// Unlike the other tests, the second argument is built in two stages. First m64690 is
			// applied to a list of the result of calling z164879 and the constant m392. Then
			// z164689 is applied to the value of m64558 followed by that result.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64690).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164879).apply(Compound.nil, null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.m392.cross(Compound.consFunc, Compound.nil))).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Binds the expression under m64558 so z165249 can read it after the frame is adjoined.
		/// </summary>
		public Flowable m65250(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558, exp));
			return cframe;
		}
		
		/// <summary>
		/// Guard over m65244; on several results it continues through continuation 180 carrying
		/// matchresult.
		/// </summary>
		public Flowable z165247(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable next_sot = null;
				next_sot = m65244(env.adjoin((Frame) matchresult), globals);
				if (next_sot == KStream.theEmptyStream)
					next_sot = KStream.theEmptyStream;
				else if (next_sot.isSingletonStream())
				{
					if (next_sot != Globals.FALSE)
						next_sot = matchresult;
					else
						next_sot = KStream.theEmptyStream;
				}
				else
					next_sot = next_sot.flatmap(new GenericInternalFunction(this, 180, new Object[]{matchresult}));
				return next_sot;
			}
		}
		
		/// <summary>
		/// Applies z164689 to the value bound to z164557 and the result of calling z164697 with no
		/// arguments.
		/// </summary>
		public Flowable m65244(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Binds the expression under z164557, the variable m65244 reads.
		/// </summary>
		public Flowable z165245(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557, exp));
			return cframe;
		}
		
		/// <summary>
		/// Succeeds only when WfeHelper finds exp headed by the functor m64576. A null from the
		/// check becomes the empty stream; on success only the argument list (cdr) is matched
		/// further.
		/// </summary>
		public Flowable m65242(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64576);
			if (exp != null)
				return z165241(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable z165241(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly two arguments: for arguments (a b), z164573 is bound to a and
			// m64556 to b. One or three arguments fail with the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164573, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64556, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable z165239(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Functor check for z164583; its argument list is then matched element by element
			// through m65238.
			exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164583);
			if (exp != null)
				return m65238(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// For a non-empty list, the first element is matched by z165221 and filtered by z165223.
		/// Each surviving frame goes to continuation 179 with the remaining elements, env and
		/// globals, so matching carries on along the rest of the list. An empty list fails at once.
		/// </summary>
		public Flowable m65238(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return z165223(z165221(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 179, new Object[]{exp.cdr, env, globals}));
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same element-by-element scheme as m65238, using m65226 then m65228 on the head and
		/// continuation 178 for the tail.
		/// </summary>
		public Flowable z165219(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return m65228(m65226(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 178, new Object[]{exp.cdr, env, globals}));
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same scheme again, with z165231 and the guard z165233 on the head and continuation 177
		/// for the rest.
		/// </summary>
		public Flowable m65224(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return z165233(z165231(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 177, new Object[]{exp.cdr, env, globals}));
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Final list step: the list must hold exactly one element, so an empty list or a leftover
		/// tail fails. That element is bound under m64708 by z165235 and checked by the guard
		/// z165237.
		/// </summary>
		public Flowable z165229(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return z165237(z165235(exp.car, cframe, env, globals), env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Guard over m65234, which reads m64708 as bound by z165235; several results are deferred
		/// to continuation 176.
		/// </summary>
		public Flowable z165237(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable next_sot = null;
				next_sot = m65234(env.adjoin((Frame) matchresult), globals);
				if (next_sot == KStream.theEmptyStream)
					next_sot = KStream.theEmptyStream;
				else if (next_sot.isSingletonStream())
				{
					if (next_sot != Globals.FALSE)
						next_sot = matchresult;
					else
						next_sot = KStream.theEmptyStream;
				}
				else
					next_sot = next_sot.flatmap(new GenericInternalFunction(this, 176, new Object[]{matchresult}));
				return next_sot;
			}
		}
		
		/// <summary>
		/// Applies z164689 to the value of m64708 and the result of calling z164697 with no
		/// arguments.
		/// </summary>
		public Flowable m65234(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64708).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Unconditional binding of the last list element under m64708.
		/// </summary>
		public Flowable z165235(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64708, exp));
			return cframe;
		}
		
		/// <summary>
		/// Guard over m65230 for the result of z165231; on a single result it keeps or drops the
		/// frame, otherwise it defers to continuation 175 with matchresult captured.
		/// </summary>
		public Flowable z165233(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable next_sot = null;
				next_sot = m65230(env.adjoin((Frame) matchresult), globals);
				if (next_sot == KStream.theEmptyStream)
					next_sot = KStream.theEmptyStream;
				else if (next_sot.isSingletonStream())
				{
					if (next_sot != Globals.FALSE)
						next_sot = matchresult;
					else
						next_sot = KStream.theEmptyStream;
				}
				else
					next_sot = next_sot.flatmap(new GenericInternalFunction(this, 175, new Object[]{matchresult}));
				return next_sot;
			}
		}
	}
}
