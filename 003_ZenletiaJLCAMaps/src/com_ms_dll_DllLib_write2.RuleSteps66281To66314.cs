/*
 * Matches s-expression argument lists one element at a time and returns streams of binding frames.
 * Most list walkers take the head element, bind it under a fixed variable with a binder, and pass
 * that frame to a guard. The guard adjoins the frame to env and evaluates a call to the function
 * bound to z164689, and the result decides whether the frame survives. The walker then flatmaps a
 * numbered GenericInternalFunction over the surviving frames, carrying the list tail, env and
 * globals. z166305 and z166289 accept only a one-element list and return the guard result
 * directly, and every failure yields KStream.theEmptyStream.
 */
using System;
namespace Zenletia.JLCA.Maps
{
	using Zenletia.JLCA.Maps;
	public partial class com_ms_dll_DllLib_write2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Binds the head under z164557 (m66302), then filters it through m66304. Function 32 is
		/// flatmapped over the surviving frames with the tail, env and globals. The binder must run
		/// first because the guard reads z164557 from the frame it returns. A nil list gives the
		/// empty stream, so this position needs at least one element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m66314(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The (System.Object) casts make == a reference comparison, so only the shared
			// Compound.nil instance counts as the end of the list, whatever == overloads the types
			// define.
			if ((System.Object) exp != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return m66304(m66302(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 32, new System.Object[]{exp.cdr, env, globals}));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same shape as m66314, but the head is bound under m64558 by z166307 and checked by
		/// z166309, and function 31 receives the tail, env and globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m66300(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((System.Object) exp != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return z166309(z166307(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 31, new System.Object[]{exp.cdr, env, globals}));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches a final element. The list must hold exactly one element: exp is not nil and
		/// exp.cdr is nil. That element is bound under z164703 and the guard result from z166313 is
		/// returned with no continuation. A two-element list fails the cdr test and gives the empty
		/// stream, even if its first element would pass the guard.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z166305(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((System.Object) exp != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (System.Object) exp.cdr == (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return z166313(z166311(exp.car, cframe, env, globals), env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Filters one candidate frame from z166311. An empty match stays empty. Otherwise the
		/// frame is adjoined to env so that m66310 can read the element bound under z164703.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z166313(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((System.Object) matchresult == (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable answer = null;
				// The cast to Frame succeeds on the path from z166305, which passes the Frame
				// returned by z166311.
				answer = m66310(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
				// There are three outcomes. An empty predicate stream rejects the frame. A single
				// value other than Globals.FALSE keeps the original frame and discards the value,
				// while FALSE drops the frame. Several values are flatmapped through function 30
				// with matchresult. For example, a lone non-FALSE value returns matchresult
				// itself.
				if ((System.Object) answer == (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					answer = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (answer.isSingletonStream())
					if ((System.Object) answer != (System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						answer = matchresult;
					else
						answer = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
					answer = answer.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 30, new System.Object[]{matchresult}));
				return answer;
			}
		}
		
		/// <summary>
		/// Builds the predicate call. The function bound to z164689 is applied to an argument list
		/// made with cross and Compound.consFunc and ending in Compound.nil. The list holds the
		/// value bound to z164703, followed by the result of applying the function bound to m64742
		/// to nil. null is passed as the frame argument of both apply calls.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m66310(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64742).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Adds one binding of z164703 to the matched element and returns the frame from addBinding
		/// as a Flowable. It makes no test of its own, so any rejection comes from the guard, and
		/// env and globals go unused.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z166311(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703, exp));
			return cframe;
		}
		
		/// <summary>
		/// Guard for frames from z166307. It works like z166313, but the predicate is m66306 and
		/// several results are flatmapped through function 29 with matchresult.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z166309(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((System.Object) matchresult == (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable answer = null;
				// Adjoining the frame makes the element just bound under m64558 visible to the
				// lookups in m66306.
				answer = m66306(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
				if ((System.Object) answer == (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					answer = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (answer.isSingletonStream())
					if ((System.Object) answer != (System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						answer = matchresult;
					else
						answer = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
					answer = answer.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 29, new System.Object[]{matchresult}));
				return answer;
			}
		}
		
		/// <summary>
		/// Applies the function bound to z164689 to two arguments: the value bound to m64558, then
		/// the result of applying the function bound to z164697 to nil. m66290 builds the same
		/// call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m66306(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Adds one binding of m64558 to the matched element and returns the frame from addBinding,
		/// with no test of its own.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z166307(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558, exp));
			return cframe;
		}
		
		/// <summary>
		/// Guard for frames from m66302. It works like z166313, with z166301 as the predicate and
		/// function 28 for multi-valued results.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m66304(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((System.Object) matchresult == (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable answer = null;
				// The adjoined frame carries z164557, which z166301 reads as the first argument of
				// its call.
				answer = z166301(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
				if ((System.Object) answer == (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					answer = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (answer.isSingletonStream())
					if ((System.Object) answer != (System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						answer = matchresult;
					else
						answer = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
					answer = answer.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 28, new System.Object[]{matchresult}));
				return answer;
			}
		}
		
		/// <summary>
		/// Unlike the other predicates, this one passes a constant argument. The function bound to
		/// m65018 is applied to a one-element list holding xxxxx.z14487, cast to Sexp. Its result
		/// becomes the second argument, after the value bound to z164557, of the call to the
		/// function bound to z164689.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z166301(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m65018).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.z14487).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Adds one binding of z164557 to the matched element and returns the frame from
		/// addBinding, with no test of its own.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m66302(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557, exp));
			return cframe;
		}
		
		/// <summary>
		/// Entry for a whole expression. WfeHelper.wfeFunctorCheckExpression is checked against the
		/// functor symbol z164561, and a null result means no match and gives the empty stream. A
		/// non-null result is cast to Compound, and its cdr, the argument list, goes to m66298.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z166299(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// exp is reassigned to the checker's return value, so the cast and the cdr below apply
			// to that returned value.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164561)) != null)
				return m66298(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Starts on the argument list. z166283 matches the first argument against cframe, and
		/// function 27 is flatmapped over its frames with the remaining arguments, env and globals.
		/// An empty argument list gives the empty stream, so at least one argument is required.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m66298(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((System.Object) exp != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return z166283(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 27, new System.Object[]{exp.cdr, env, globals}));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Another list walker. The head is bound by m66286 and filtered by m66288, then function
		/// 26 is flatmapped with the tail, env and globals, and nil gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z166281(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((System.Object) exp != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return m66288(m66286(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 26, new System.Object[]{exp.cdr, env, globals}));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same binder and predicate as m66300, through z166291 and z166293, but the frames
		/// continue through function 25 rather than 31.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m66284(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((System.Object) exp != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return z166293(z166291(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 25, new System.Object[]{exp.cdr, env, globals}));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same one-element test as z166305: anything other than a single-element list gives the
		/// empty stream. The element is bound under z164703 by z166295 and checked by z166297.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z166289(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((System.Object) exp != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (System.Object) exp.cdr == (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return z166297(z166295(exp.car, cframe, env, globals), env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Guard for frames from z166295. It works like z166313, with m66294 as the predicate and
		/// function 24 for multi-valued results.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z166297(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((System.Object) matchresult == (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable answer = null;
				answer = m66294(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
				if ((System.Object) answer == (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					answer = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (answer.isSingletonStream())
					if ((System.Object) answer != (System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						answer = matchresult;
					else
						answer = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
					answer = answer.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 24, new System.Object[]{matchresult}));
				return answer;
			}
		}
		
		/// <summary>
		/// Builds the same call as m66310. The function bound to z164689 receives the value bound
		/// to z164703 and the result of applying the function bound to m64742 to nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m66294(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64742).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Adds one binding of z164703 to the matched element and returns the frame from
		/// addBinding, with no test of its own.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z166295(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703, exp));
			return cframe;
		}
		
		/// <summary>
		/// Guard for frames from z166291. It works like z166309, with m66290 as the predicate and
		/// function 23 for multi-valued results.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z166293(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((System.Object) matchresult == (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable answer = null;
				answer = m66290(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
				if ((System.Object) answer == (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					answer = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (answer.isSingletonStream())
					if ((System.Object) answer != (System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						answer = matchresult;
					else
						answer = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
					answer = answer.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 23, new System.Object[]{matchresult}));
				return answer;
			}
		}
		
		/// <summary>
		/// Builds the same call as m66306. The function bound to z164689 receives the value bound
		/// to m64558 and the result of applying the function bound to z164697 to nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m66290(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Adds one binding of m64558 to the matched element and returns the frame from addBinding.
		/// The guard z166293 then evaluates it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z166291(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558, exp));
			return cframe;
		}
	}
}
