/*
 * Implements one matching rule as a chain of steps over s-expressions, where every step returns a
 * Flowable stream of binding frames and the empty stream means no match. Binder steps add a
 * Binding from a rule variable to the matched expression. Guard steps evaluate a call to the
 * function bound to z164689 in the environment extended by that frame. Filter steps keep the frame
 * when the guard gives one non-FALSE result. List walkers send a list's head through a binder and
 * filter, then flatmap the rest of the list, env and globals into a numbered
 * GenericInternalFunction continuation.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
	public partial class com_ms_dll_DllLib_copy : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Guard used by filter z165363: applies the value of z164689 to an argument list made of
		/// the current value of z164703 and the result of calling z164697 with no arguments. It
		/// must run in an environment that already holds the z164703 binding, which is why z165363
		/// adjoins the match frame first.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z165365(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binder step that never fails: the incoming frame gains a binding of z164703 to exp and
		/// is returned as the single match result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m65366(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// addBinding returns a frame that is reassigned here, so only the returned frame
			// carries the new binding.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703, exp));
			return cframe;
		}
		/// <summary>
		/// Filter for frames produced while z164703 is bound; an empty input passes straight
		/// through as no match, so no guard is evaluated for a failed match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z165363(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnValue_miniRefactor_7 = null;
				// The match result is cast to a Frame and adjoined to env so the guard can read
				// the variables the binder just set.
				returnValue_miniRefactor_7 = m65360(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
				// Three outcomes: an empty guard rejects the match; a singleton guard keeps the
				// original frame unless that singleton is Globals.FALSE; a guard with several
				// results is flatmapped with tag 219 and the captured frame, so each result is
				// checked in turn.
				if (returnValue_miniRefactor_7 == KStream.theEmptyStream)
					returnValue_miniRefactor_7 = KStream.theEmptyStream;
				else
					if (returnValue_miniRefactor_7.isSingletonStream())
						if (returnValue_miniRefactor_7 != Globals.FALSE)
							returnValue_miniRefactor_7 = matchresult;
						else
							returnValue_miniRefactor_7 = KStream.theEmptyStream;
					else
						returnValue_miniRefactor_7 = returnValue_miniRefactor_7.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 219, new object[] { matchresult }));
				// Returns either the untouched input frame, the empty stream, or the flatmapped
				// stream, never the guard's own value in the singleton case.
				return returnValue_miniRefactor_7;
			}
		}
		/// <summary>
		/// Guard with a nested call: the z164689 function gets the value of m64558 and the result
		/// of m64690. m64690 itself is applied to the result of z164971 called with no arguments,
		/// followed by the constant xxxxx.m392.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m65360(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64690).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164971).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.m392).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binder that binds m64558 to exp, feeding the variable read by guard m65360.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z165361(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558, exp));
			return cframe;
		}
		/// <summary>
		/// Same filter shape as z165363, but the guard is z165355 and the multi-result continuation
		/// tag is 218.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m65358(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnValue_miniRefactor_7 = null;
				// Adjoining the match frame lets guard z165355 read the binding of z164557.
				returnValue_miniRefactor_7 = z165355(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
				if (returnValue_miniRefactor_7 == KStream.theEmptyStream)
					returnValue_miniRefactor_7 = KStream.theEmptyStream;
				else
					if (returnValue_miniRefactor_7.isSingletonStream())
						if (returnValue_miniRefactor_7 != Globals.FALSE)
							returnValue_miniRefactor_7 = matchresult;
						else
							returnValue_miniRefactor_7 = KStream.theEmptyStream;
					else
						returnValue_miniRefactor_7 = returnValue_miniRefactor_7.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 218, new object[] { matchresult }));
				return returnValue_miniRefactor_7;
			}
		}
		/// <summary>
		/// Calls the z164689 function with the value of z164557 and a fresh z164697 result, in that
		/// argument order.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z165355(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binder that records exp under z164557, which guard z165355 reads.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m65356(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557, exp));
			return cframe;
		}
		/// <summary>
		/// Functor check: wfeFunctorCheckExpression tests exp against z164561 and gives back the
		/// expression, or null when it does not fit.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z165353(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The assignment keeps the checked expression so its cdr, the arguments after the
			// functor, can be walked by m65352; a null check result yields no match.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164561)) != null)
				return m65352(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the head of the argument list with m65332 and flatmaps each resulting frame into
		/// continuation 217, carrying the rest of the list, env and globals. For the arguments (a
		/// b), a goes to m65332 and (b) travels with the continuation.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m65352(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An empty argument list gives no match, so at least one argument is required.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return m65332(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 217, new object[] { exp.cdr, env, globals }));
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// List walker whose head step is z165335 and whose filter is z165337; surviving frames
		/// continue with tag 216 on the rest of the list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m65330(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The head is bound and filtered before the rest is looked at, so a failing head ends
			// this branch without touching the rest of the list.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return z165337(z165335(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 216, new object[] { exp.cdr, env, globals }));
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// List walker pairing head step m65340 with filter m65342, then continuing with tag 215
		/// over the remaining elements.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z165333(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Nil yields the empty stream, so an exhausted list cannot match this step.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return m65342(m65340(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 215, new object[] { exp.cdr, env, globals }));
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Walks a list by binding its head to z164703 through z165345, checking it with z165347's
		/// guard, and continuing with tag 214 on the rest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m65338(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Each frame that passes the filter is flatmapped, so several frames from one head can
			// each continue independently.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return z165347(z165345(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 214, new object[] { exp.cdr, env, globals }));
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches only a list of exactly one element: (x) binds x to m64708 and runs the guard,
		/// while () and (x y) both give the empty stream. No continuation follows, which makes this
		/// a final step for a list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z165343(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The cdr test is what rejects longer lists; without it the extra elements would be
			// silently ignored.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return z165351(z165349(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Filter on the frame binding m64708; the guard is m65348 and the multi-result
		/// continuation tag is 213.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z165351(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnValue_miniRefactor_7 = null;
				// The guard sees the frame's bindings only through this adjoined environment.
				returnValue_miniRefactor_7 = m65348(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
				if (returnValue_miniRefactor_7 == KStream.theEmptyStream)
					returnValue_miniRefactor_7 = KStream.theEmptyStream;
				else
					if (returnValue_miniRefactor_7.isSingletonStream())
						if (returnValue_miniRefactor_7 != Globals.FALSE)
							returnValue_miniRefactor_7 = matchresult;
						else
							returnValue_miniRefactor_7 = KStream.theEmptyStream;
					else
						returnValue_miniRefactor_7 = returnValue_miniRefactor_7.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 213, new object[] { matchresult }));
				return returnValue_miniRefactor_7;
			}
		}
		/// <summary>
		/// Guard calling the z164689 function with the value of m64708 and a fresh z164697 result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m65348(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64708).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binder that stores exp under m64708 for guard m65348.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z165349(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64708, exp));
			return cframe;
		}
		/// <summary>
		/// Filter paired with binder z165345; it applies guard m65344 and uses continuation tag 212
		/// when the guard returns more than one result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z165347(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnValue_miniRefactor_7 = null;
				// Runs guard m65344 against env extended by the frame that binds z164703.
				returnValue_miniRefactor_7 = m65344(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
				if (returnValue_miniRefactor_7 == KStream.theEmptyStream)
					returnValue_miniRefactor_7 = KStream.theEmptyStream;
				else
					if (returnValue_miniRefactor_7.isSingletonStream())
						if (returnValue_miniRefactor_7 != Globals.FALSE)
							returnValue_miniRefactor_7 = matchresult;
						else
							returnValue_miniRefactor_7 = KStream.theEmptyStream;
					else
						returnValue_miniRefactor_7 = returnValue_miniRefactor_7.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 212, new object[] { matchresult }));
				return returnValue_miniRefactor_7;
			}
		}
		/// <summary>
		/// Same call as z165365: the z164689 function receives the value of z164703 and the result
		/// of z164697. It is a separate method because m65338's chain uses it through z165347.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m65344(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binder for z164703, used as the head step of m65338.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z165345(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703, exp));
			return cframe;
		}
		/// <summary>
		/// Filter paired with m65340 in z165333's walk: the guard is z165339 and the multi-result
		/// continuation tag is 211.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m65342(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnValue_miniRefactor_7 = null;
				// As in the other filters, the guard only sees bindings made earlier in this match
				// because the frame is adjoined to env first.
				returnValue_miniRefactor_7 = z165339(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
				if (returnValue_miniRefactor_7 == KStream.theEmptyStream)
					returnValue_miniRefactor_7 = KStream.theEmptyStream;
				else
					if (returnValue_miniRefactor_7.isSingletonStream())
						if (returnValue_miniRefactor_7 != Globals.FALSE)
							returnValue_miniRefactor_7 = matchresult;
						else
							returnValue_miniRefactor_7 = KStream.theEmptyStream;
					else
						returnValue_miniRefactor_7 = returnValue_miniRefactor_7.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 211, new object[] { matchresult }));
				// A rejected match returns the empty stream, which makes the flatmap in z165333
				// drop this frame.
				return returnValue_miniRefactor_7;
			}
		}
	}
}
