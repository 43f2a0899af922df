/*
 * Generated matcher-rule steps over Kablok streams. Binder methods add one pattern variable to a
 * match frame. Test methods apply the function bound to z164689 to a two-element argument list
 * built from a bound variable. Filter methods run such a test in the environment extended by the
 * frame: they keep the frame when the result is a single non-FALSE value and drop it otherwise.
 * List walkers run a binder and a filter on a Compound's car, then hand the cdr to a
 * GenericInternalFunction continuation through flatmap. KStream.theEmptyStream stands for no match
 * throughout.
 */
using System;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
	public partial class com_ms_dll_DllLib_copy : ClosureAtom
	{
		#region z164957

		/// <summary>
		/// Looks up z164703 and calls the function bound to z164697 with Compound.nil as its
		/// arguments and a null Flowable. It then applies z164689 to the list (z164703 value, that
		/// result); for example, if z164703 holds a and z164697 yields b, z164689 receives (a b).
		/// Its body is the same as m64936.
		/// </summary>
		public Flowable z164957( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703).cross((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,globals).cross((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,globals);
		}
		/// <summary>
		/// Binds the matched sub-expression to z164703 and returns the extended frame as the match
		/// result that a filter such as z164955 casts back to Frame.
		/// </summary>
		public Flowable m64958( Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			// The result of addBinding is reassigned and returned, so callers see the new binding
			// only through the returned frame.
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703, ( Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// Filters one match result by the test in m64952, with the frame adjoined to env so that
		/// the test reads the binders' variables.
		/// </summary>
		public Flowable z164955( Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			// No match in means no match out, and this check keeps the empty stream away from the
			// Frame cast below.
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else 
			{
				Flowable r = null;
				// A non-empty matchresult must be a Frame here, or the cast fails.
				r = m64952(env.adjoin((Frame) matchresult), globals);
				// There are three outcomes: no values drops the match, and one value keeps the
				// frame unless it is Globals.FALSE. Several values go through flatmap, where
				// function 84 on this object decides each value with matchresult captured. The
				// last else pairs with isSingletonStream, not with the FALSE test, despite its
				// indentation.
				if (r == KStream.theEmptyStream)
					r = KStream.theEmptyStream;
				else if (r.isSingletonStream())
					if (r != Globals.FALSE)
						r = matchresult;
					else
						r = KStream.theEmptyStream;
						else
						r = r.flatmap((InternalFunction) new GenericInternalFunction(this, 84, new object[] {matchresult}));
				return r;
			}
		}

		#endregion

		#region m64952

		/// <summary>
		/// Same shape as z164957, but it reads m64558: z164689 is applied to (m64558 value, result
		/// of z164697 called with no arguments). Its body is identical to z164931.
		/// </summary>
		public Flowable m64952( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558).cross((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,globals).cross((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,globals);
		}
		/// <summary>
		/// Binds the matched sub-expression to m64558, the variable that m64952 and z164931 read.
		/// </summary>
		public Flowable z164953( Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558, ( Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// Filter paired with test z164947. It uses continuation index 83 when the test yields
		/// several values and otherwise follows z164955's empty, single-value and FALSE rules.
		/// </summary>
		public Flowable m64950( Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else 
			{
				Flowable r = null;
				// The frame is adjoined so that z164947 can read z164557.
				r = z164947(env.adjoin((Frame) matchresult), globals);
				if (r == KStream.theEmptyStream)
					r = KStream.theEmptyStream;
				else if (r.isSingletonStream())
					if (r != Globals.FALSE)
						r = matchresult;
					else
						r = KStream.theEmptyStream;
						else
						r = r.flatmap((InternalFunction) new GenericInternalFunction(this, 83, new object[] {matchresult}));
				return r;
			}
		}

		#endregion

		#region z164947

		/// <summary>
		/// Builds a nested call. z164925 is called with no arguments, and its result plus the Sexp
		/// xxxxx.m392 form a two-element list passed to m64690. z164689 is then applied to (z164557
		/// value, that m64690 result); for example, with z164557 = a and z164925 yielding c, m64690
		/// gets (c m392) and z164689 gets (a r), where r is m64690's result.
		/// </summary>
		public Flowable z164947( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557).cross((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64690).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164925).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,globals).cross((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.m392.cross((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,globals).cross((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,globals);
		}
		/// <summary>
		/// Binds the matched sub-expression to z164557 for the test in z164947.
		/// </summary>
		public Flowable m64948( Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557, ( Flowable)exp));
			return cframe;
		}

		#endregion

		#region z164945

		/// <summary>
		/// Entry step. When WfeHelper.wfeFunctorCheckExpression accepts exp against z164561, it
		/// returns a Compound whose cdr m64944 matches. A null return means the expression does not
		/// match.
		/// </summary>
		public Flowable z164945( Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			// The assignment replaces exp with the checked result, so the Compound cast applies to
			// what the check returned.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164561)) != null)
				return m64944(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		#endregion

		#region m64944

		/// <summary>
		/// Matches the first element with z164923 and, for each resulting match, continues with
		/// function 82, which receives the rest of the list, env and globals. An empty list yields
		/// no match, so at least one element must be present here.
		/// </summary>
		public Flowable m64944( Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			if (exp != Compound.nil)
				return z164923(exp.car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 82, new object[] {exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}

		#endregion

		#region z164921

		/// <summary>
		/// Matches exp.car by binding it through z164927 and filtering through z164929, then
		/// continues with function 81 on the cdr. Nil yields no match.
		/// </summary>
		public Flowable z164921( Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			if (exp != Compound.nil)
				return z164929(z164927(exp.car, cframe, env, globals), env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 81, new object[] {exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}

		#endregion

		#region m64924

		/// <summary>
		/// Same walk using m64932 as binder and m64934 as filter (test z164931 on m64558), with
		/// continuation 80 for the cdr.
		/// </summary>
		public Flowable m64924( Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			if (exp != Compound.nil)
				return m64934(m64932(exp.car, cframe, env, globals), env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 80, new object[] {exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}

		#endregion

		#region m64930

		/// <summary>
		/// Binds the car to z164703 via z164937 and keeps the match only if m64936 passes;
		/// continuation 79 then handles the cdr.
		/// </summary>
		public Flowable m64930( Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			if (exp != Compound.nil)
				return z164939(z164937(exp.car, cframe, env, globals), env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 79, new object[] {exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}

		#endregion

		#region z164935

		/// <summary>
		/// Last-element step that accepts only a one-element list: (x) matches, while () and (x y)
		/// yield the empty stream. x is bound to m64708 by z164941 and checked by z164943, and no
		/// continuation follows.
		/// </summary>
		public Flowable z164935( Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return z164943(z164941(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}

		#endregion

		#region z164943

		/// <summary>
		/// Filter for the m64708 binding, with test m64940 and continuation index 78; it follows
		/// the same empty, single-value and FALSE rules as z164955.
		/// </summary>
		public Flowable z164943( Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else 
			{
				Flowable r = null;
				// The frame is adjoined so that m64940 can read m64708.
				r = m64940(env.adjoin((Frame) matchresult), globals);
				if (r == KStream.theEmptyStream)
					r = KStream.theEmptyStream;
				else if (r.isSingletonStream())
					if (r != Globals.FALSE)
						r = matchresult;
					else
						r = KStream.theEmptyStream;
						else
						r = r.flatmap((InternalFunction) new GenericInternalFunction(this, 78, new object[] {matchresult}));
				return r;
			}
		}

		#endregion

		#region m64940

		/// <summary>
		/// Applies z164689 to (m64708 value, result of z164697 called with no arguments); m64708 is
		/// bound by z164941.
		/// </summary>
		public Flowable m64940( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64708).cross((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,globals).cross((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,globals);
		}
		/// <summary>
		/// Binds the single remaining element to m64708.
		/// </summary>
		public Flowable z164941( Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64708, ( Flowable)exp));
			return cframe;
		}

		#endregion

		#region z164939

		/// <summary>
		/// Filter for the z164703 binding made by z164937, with test m64936 and continuation index
		/// 77.
		/// </summary>
		public Flowable z164939( Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else 
			{
				Flowable r = null;
				r = m64936(env.adjoin((Frame) matchresult), globals);
				if (r == KStream.theEmptyStream)
					r = KStream.theEmptyStream;
				else if (r.isSingletonStream())
					if (r != Globals.FALSE)
						r = matchresult;
					else
						r = KStream.theEmptyStream;
						else
						r = r.flatmap((InternalFunction) new GenericInternalFunction(this, 77, new object[] {matchresult}));
				return r;
			}
		}

		#endregion

		#region m64936

		/// <summary>
		/// Same body as z164957: the test on z164703 against z164697's result.
		/// </summary>
		public Flowable m64936( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703).cross((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,globals).cross((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,globals);
		}
		/// <summary>
		/// Binds the car to z164703, the same binding that m64958 makes.
		/// </summary>
		public Flowable z164937( Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703, ( Flowable)exp));
			return cframe;
		}

		#endregion

		#region m64934

		/// <summary>
		/// Filter for m64924's element, with test z164931 on m64558 and continuation index 76.
		/// </summary>
		public Flowable m64934( Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else 
			{
				Flowable r = null;
				// A single FALSE result removes this match, which ends this branch of the list
				// walk in m64924.
				r = z164931(env.adjoin((Frame) matchresult), globals);
				if (r == KStream.theEmptyStream)
					r = KStream.theEmptyStream;
				else if (r.isSingletonStream())
					if (r != Globals.FALSE)
						r = matchresult;
					else
						r = KStream.theEmptyStream;
						else
						r = r.flatmap((InternalFunction) new GenericInternalFunction(this, 76, new object[] {matchresult}));
				return r;
			}
		}

		#endregion

		#region z164931

		/// <summary>
		/// Same body as m64952: z164689 is applied to (m64558 value, z164697 called with no
		/// arguments).
		/// </summary>
		public Flowable z164931( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558).cross((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,globals).cross((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,globals);
		}

		#endregion
	}
}
