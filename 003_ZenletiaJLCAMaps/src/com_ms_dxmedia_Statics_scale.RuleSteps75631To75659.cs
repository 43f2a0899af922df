/*
 * Matches list-shaped s-expressions against patterns and produces streams of binding frames, with
 * KStream.theEmptyStream meaning no match. Binder methods add a pattern-variable binding to the
 * current frame and return that frame, which itself serves as the match result stream. Guard
 * methods evaluate that result: they adjoin the frame to env and apply a looked-up function,
 * keeping the frame only on a non-FALSE single answer. List matchers run this binding and guarding
 * on the first element. They then flatmap a GenericInternalFunction, carrying the remaining list,
 * env and globals, over every frame that survives.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps {
	public partial class com_ms_dxmedia_Statics_scale : ClosureAtom {
		/// <summary>
		/// An empty list fails with the empty stream. Otherwise the car must pass z175649's
		/// functor-and-arity check, and each resulting frame is flatmapped into continuation 25
		/// along with the cdr.
		/// </summary>
		public Flowable z175659(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				return z175649(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction (this, 25, new object[] { exp.cdr, env, globals }));
			} else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds the car through m75652, filters it through the m75654 guard, then passes the cdr
		/// to continuation 24 for each frame that survives.
		/// </summary>
		public Flowable z175647(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				return m75654(m75652(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction (this, 24, new object[] { exp.cdr, env, globals }));
			} else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts only a one-element list: (x) binds x and runs the m75658 guard, while both ()
		/// and (x y) fail.
		/// </summary>
		public Flowable m75650(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) return m75658(m75656(exp.car, cframe, env, globals), env, globals);
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Filters a match result through the guard z175655. An empty result short-circuits, so the
		/// cast to Frame is reached only for a non-empty result.
		/// </summary>
		public Flowable m75658(Flowable matchresult, Environment env, Globals globals) {
			if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			else {
				Flowable rv = null;
				// Adjoining the frame makes the just-bound pattern variables visible to
				// lookupVariable inside the guard.
				rv = z175655(env.adjoin((Frame)matchresult), globals);
				// There are three outcomes. No guard answers gives failure. A single answer keeps
				// the original frame unless it is Globals.FALSE. Several answers are each
				// rechecked by flatmapping continuation 23, which captures the frame.
				if (rv == KStream.theEmptyStream) rv = KStream.theEmptyStream; 
				else if (rv.isSingletonStream()) if (rv != Globals.FALSE) rv = matchresult; else rv = KStream.theEmptyStream;
				else rv = rv.flatmap(new GenericInternalFunction (this, 23, new object[] { matchresult }));
				return rv;
			}

		}

		/// <summary>
		/// Applies the function bound to m66744 to a two-element list. The first element is the
		/// value of z167125. The second is the result of applying z166745 to the one-element list
		/// holding xxxxx.m67160.
		/// </summary>
		public Flowable z175655(Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);

		/// <summary>
		/// Binds the whole expression to z167125 unconditionally, so this step never fails on its
		/// own.
		/// </summary>
		public Flowable m75656(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, exp));
			return cframe;
		}

		/// <summary>
		/// Same three-way guard logic as m75658, but it runs z175651 and uses continuation 22 for
		/// multi-answer results.
		/// </summary>
		public Flowable m75654(Flowable matchresult, Environment env, Globals globals) {
			if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			else {
				Flowable rv = null;
				rv = z175651(env.adjoin((Frame)matchresult), globals);
				if (rv == KStream.theEmptyStream) rv = KStream.theEmptyStream; 
				else if (rv.isSingletonStream()) if (rv != Globals.FALSE) rv = matchresult; else rv = KStream.theEmptyStream;
				else rv = rv.flatmap(new GenericInternalFunction (this, 22, new object[] { matchresult }));
				return rv;
			}

		}

		/// <summary>
		/// Same call shape as z175655, except the first argument is the value bound to m67124.
		/// </summary>
		public Flowable z175651(Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);

		/// <summary>
		/// Unconditional binder for m67124, used by z175647.
		/// </summary>
		public Flowable m75652(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, exp));
			return cframe;
		}

		/// <summary>
		/// Requires exp to be a compound headed by the m66778 functor. Only its argument list, the
		/// cdr, is passed on to m75648.
		/// </summary>
		public Flowable z175649(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null) return m75648((exp as Compound).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Arguments must number exactly two. For (a b), a is bound to z166775 and b to z166751,
		/// and the two-binding frame is returned. For (a) or (a b c), the empty stream is returned.
		/// </summary>
		public Flowable m75648(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, exp.car));
				exp = exp.cdr;
				return cframe;
			} else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Functor check for z166783. A matching compound has its arguments handed to z175645.
		/// </summary>
		public Flowable m75646(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null) return z175645((exp as Compound).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Passes the car through z175633 and then the z175635 guard. Surviving frames go to
		/// continuation 21 together with the cdr.
		/// </summary>
		public Flowable z175645(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				return z175635(z175633(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction (this, 21, new object[] { exp.cdr, env, globals }));
			} else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds the car to z167125, guards it with m75640, then passes the cdr to continuation 20.
		/// </summary>
		public Flowable z175631(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				return m75640(m75638(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction (this, 20, new object[] { exp.cdr, env, globals }));
			} else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same one-element rule as m75650, but it binds m67126 and uses the m75644 guard.
		/// </summary>
		public Flowable m75636(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) return m75644(m75642(exp.car, cframe, env, globals), env, globals);
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Guard around z175641. It falls back to continuation 19 when the guard yields several
		/// answers.
		/// </summary>
		public Flowable m75644(Flowable matchresult, Environment env, Globals globals) {
			if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			else {
				Flowable rv = null;
				rv = z175641(env.adjoin((Frame)matchresult), globals);
				if (rv == KStream.theEmptyStream) rv = KStream.theEmptyStream; 
				else if (rv.isSingletonStream()) if (rv != Globals.FALSE) rv = matchresult; else rv = KStream.theEmptyStream;
				else rv = rv.flatmap(new GenericInternalFunction (this, 19, new object[] { matchresult }));
				return rv;
			}

		}

		/// <summary>
		/// Applies m66744's function to the value of m67126 and the result of calling z167177 with
		/// an empty argument list.
		/// </summary>
		public Flowable z175641(Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);

		public Flowable m75642(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126, exp));
			return cframe;
		}

		/// <summary>
		/// Guard around z175637. It falls back to continuation 18 when the guard yields several
		/// answers.
		/// </summary>
		public Flowable m75640(Flowable matchresult, Environment env, Globals globals) {
			if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			else {
				Flowable rv = null;
				rv = z175637(env.adjoin((Frame)matchresult), globals);
				if (rv == KStream.theEmptyStream) rv = KStream.theEmptyStream; 
				else if (rv.isSingletonStream()) if (rv != Globals.FALSE) rv = matchresult; else rv = KStream.theEmptyStream;
				else rv = rv.flatmap(new GenericInternalFunction (this, 18, new object[] { matchresult }));
				return rv;
			}

		}

		/// <summary>
		/// Like z175641, but it tests the value bound to z167125.
		/// </summary>
		public Flowable z175637(Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);

		/// <summary>
		/// Unconditional binder for z167125, feeding the m75640 guard in z175631.
		/// </summary>
		public Flowable m75638(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, exp));
			return cframe;
		}

		/// <summary>
		/// Guard around m75632. The frame arrives from z175633, and it falls back to continuation
		/// 17 when the guard yields several answers.
		/// </summary>
		public Flowable z175635(Flowable matchresult, Environment env, Globals globals) {
			if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			else {
				Flowable rv = null;
				rv = m75632(env.adjoin((Frame)matchresult), globals);
				if (rv == KStream.theEmptyStream) rv = KStream.theEmptyStream; 
				else if (rv.isSingletonStream()) if (rv != Globals.FALSE) rv = matchresult; else rv = KStream.theEmptyStream;
				else rv = rv.flatmap(new GenericInternalFunction (this, 17, new object[] { matchresult }));
				return rv;
			}

		}

		/// <summary>
		/// Applies m66744's function to the value of m67124 and the result of calling z167177 with
		/// no arguments.
		/// </summary>
		public Flowable m75632(Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);

	}
}
