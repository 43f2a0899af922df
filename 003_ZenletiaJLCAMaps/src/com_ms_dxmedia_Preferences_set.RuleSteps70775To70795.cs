/*
 * Matches a rule pattern against an s-expression and yields a stream of binding frames, one for
 * each way the pattern succeeds. z170789 checks the outer functor, then walks the argument list:
 * z170777 takes apart the first argument, z170775 binds and tests the second, and m70778 binds and
 * tests the last, so exactly three arguments are accepted. Later steps are chained through flatmap
 * with a GenericInternalFunction that carries a label and saved state, and call dispatches on that
 * label back to the matching continuation. An empty stream at any step means no match.
 */
using Zenletia;
using Zenletia.Kablok;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.JLCA.Maps {
	public partial class com_ms_dxmedia_Preferences_set : ClosureAtom {

		/// <summary>
		/// Keeps a match result only where the guard m70792 gives a non-FALSE value. It has the
		/// same shape as z170787 and m70782 and differs only in the guard and in callback label 4.
		/// </summary>
		public Flowable z170795( Flowable matchresult,  Environment env,  Globals globals) {
			// An empty stream means an earlier step failed, so the guard is not evaluated.
			if (matchresult == KStream.theEmptyStream)    return KStream.theEmptyStream;
			else {
				Flowable __result = null;
				// The guard runs in the environment extended with the frame's bindings, so it sees
				// OPEN_COND_NAME as bound by the match.
				__result =  this . m70792(env.adjoin((Frame)matchresult), globals);
				var _functor = this;
				var _state = new Object[] { matchresult };
				// There are three outcomes. No guard value drops the match, and a single value
				// keeps the frame unless it is FALSE. Several values are flatmapped through label
				// 4, which returns the saved frame for each non-FALSE value, so one frame can
				// appear more than once.
				if (__result == KStream.theEmptyStream)    __result = KStream.theEmptyStream;
				else if (__result.isSingletonStream())   if (__result != Globals.FALSE) __result = matchresult;
				else __result = KStream.theEmptyStream;
				else {
					var _stream = __result;
					var z5z84 = new GenericInternalFunction(_functor, 4, _state);
					__result = _stream.flatmap(z5z84);
				}
				return __result;
			}
		}

		/// <summary>
		/// Applies the procedure bound to BIND to a two-element list. The first element is the
		/// value of OPEN_COND_NAME and the second is SEXEMP applied to the one-element list holding
		/// COLON_EMPHASIS. The lists are built by crossing with cons and end in nil. z170779 has
		/// the same body.
		/// </summary>
		public Flowable m70792(Environment env, Globals globals) {
			return  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.BIND).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.OPEN_COND_NAME).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.SEXEMP).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.COLON_EMPHASIS).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);
		}

		/// <summary>
		/// Binds OPEN_COND_NAME to the given expression without any check and returns the frame
		/// from addBinding as a one-frame match result. m70780 does the same.
		/// </summary>
		public Flowable z170793( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
			cframe =  cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.OPEN_COND_NAME, (Flowable)exp));
			return cframe;
		}

		/// <summary>
		/// Entry point of the pattern: the expression must have functor m66754, and its arguments
		/// then go to m70788.
		/// </summary>
		public Flowable z170789( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
			// wfeFunctorCheckExpression returns null on a mismatch, and otherwise a Compound whose
			// cdr is the argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null)    return m70788(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches the first argument with z170777, then continues with the remaining arguments
		/// through label 3, which calls z170775 with each resulting frame. An empty argument list
		/// fails.
		/// </summary>
		public Flowable m70788( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
			if (exp != Compound.nil)   {
				Flowable __result =  this . z170777(exp.car, cframe, env, globals);
				var _functor = this;
				// The rest of the list, the environment and the globals are saved here because the
				// continuation receives only the frame as its argument.
				var _state = new Object[] { exp.cdr, env, globals };
				return __result.flatmap(new GenericInternalFunction(_functor, 3, _state));
			}
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Handles the second argument: binds OPEN_COND_NAME to it, filters the frame with the
		/// guard in m70782, then passes the remaining list to m70778 through label 2.
		/// </summary>
		public Flowable z170775( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
			if (exp != Compound.nil)   {
				Flowable __result =  this . m70782(this . m70780(exp.car, cframe, env, globals), env, globals);
				var _functor = this;
				var _state = new Object[] { exp.cdr, env, globals };
				return __result.flatmap(new GenericInternalFunction(_functor, 2, _state));
			}
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// The remainder must hold exactly one element, so the whole argument list has exactly
		/// three. With arguments (p o c) this binds CLOSE_COND_NAME to c and keeps the frame only
		/// if the guard in m70784 accepts it. With (p o c d) the remainder is (c d), so the match
		/// fails.
		/// </summary>
		public Flowable m70778( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil)   return z170787(z170785(exp.car, cframe, env, globals), env, globals);
			else return KStream.theEmptyStream;
		}

		public Flowable z170787( Flowable matchresult,  Environment env,  Globals globals) {
			if (matchresult == KStream.theEmptyStream)    return KStream.theEmptyStream;
			else {
				Flowable __result = null;
				__result =  this . m70784(env.adjoin((Frame)matchresult), globals);
				var _functor = this;
				var _state = new Object[] { matchresult };
				if (__result == KStream.theEmptyStream)    __result = KStream.theEmptyStream;
				else if (__result.isSingletonStream())   if (__result != Globals.FALSE) __result = matchresult;
				else __result = KStream.theEmptyStream;
				else {
					var _stream = __result;
					var z5z87 = new GenericInternalFunction(_functor, 1, _state);
					__result = _stream.flatmap(z5z87);
				}
				return __result;
			}
		}

		/// <summary>
		/// Guard for the closing element: applies BIND to the value of CLOSE_COND_NAME and the
		/// result of calling z170783 with no arguments.
		/// </summary>
		public Flowable m70784(Environment env, Globals globals) {
			return  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.BIND).apply(
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.CLOSE_COND_NAME).cross((InternalFunction)Compound.consFunc,  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z170783).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);
		}

		public Flowable z170785( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
			cframe =  cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.CLOSE_COND_NAME, (Flowable)exp));
			return cframe;
		}

		/// <summary>
		/// Same filter as z170795, but with guard z170779 and label 0.
		/// </summary>
		public Flowable m70782( Flowable matchresult,  Environment env,  Globals globals) {
			if (matchresult == KStream.theEmptyStream)    return KStream.theEmptyStream;
			else {
				Flowable __result = null;
				__result =  this . z170779(env.adjoin((Frame)matchresult), globals);
				var _functor = this;
				var _state = new Object[] { matchresult };
				if (__result == KStream.theEmptyStream)    __result = KStream.theEmptyStream;
				else if (__result.isSingletonStream())   if (__result != Globals.FALSE) __result = matchresult;
				else __result = KStream.theEmptyStream;
				else {
					var _stream = __result;
					var z5z85 = new GenericInternalFunction(_functor, 0, _state);
					__result = _stream.flatmap(z5z85);
				}
				return __result;
			}
		}

		public Flowable z170779( Environment env,  Globals globals) {
			return  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.BIND).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.OPEN_COND_NAME).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.SEXEMP).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.COLON_EMPHASIS).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);
		}

		public Flowable m70780( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
			cframe =  cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.OPEN_COND_NAME, (Flowable)exp));
			return cframe;
		}

		/// <summary>
		/// The first argument must be a compound with functor m66778, and its arguments go to
		/// m70776.
		/// </summary>
		public Flowable z170777( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null)    return m70776(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}

		public Flowable m70776( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
			// Exactly two arguments are required: the first is bound to z166775 and the second to
			// z166751. For example, (m66778 x y) yields a frame with x and y bound, and any other
			// count fails.
			if (exp.Length() == 2)   {
				cframe =  cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, (Flowable)exp.car));
				exp = exp.cdr;
				cframe =  cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Continuation dispatcher for GenericInternalFunction: the label selects the step, state
		/// holds the values saved when the callback was created, and arg is the stream element.
		/// Filter labels return the saved frame for a non-FALSE element. Step labels call a match
		/// method with the saved rest list, environment and globals, using the element as the
		/// frame.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg) {
			var __setp = label;
			switch(__setp) {
			case 0:
				if (arg != Globals.FALSE)    return (Flowable)state[0];
				else return KStream.theEmptyStream;
			case 1:
				if (arg != Globals.FALSE)    return (Flowable)state[0];
				else return KStream.theEmptyStream;
			case 2:
				return m70778((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			case 3:
				return z170775((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			case 4:
				if (arg != Globals.FALSE)    return (Flowable)state[0];
				else return KStream.theEmptyStream;
			case 5:
				if (arg != Globals.FALSE)    return (Flowable)state[0];
				else return KStream.theEmptyStream;
			case 6:
				return z170791((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			case 7:
				if (arg != Globals.FALSE)    return (Flowable)state[0];
				else return KStream.theEmptyStream;
			case 8:
				if (arg != Globals.FALSE)    return (Flowable)state[0];
				else return KStream.theEmptyStream;
			case 9:
				return z170805((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			case 10:
				return m70802((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			case 11:
				if (arg != Globals.FALSE)    return (Flowable)state[0];
				else return KStream.theEmptyStream;
			case 12:
				if (arg != Globals.FALSE)    return (Flowable)state[0];
				else return KStream.theEmptyStream;
			case 13:
				return m70816((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			case 14:
				if (arg != Globals.FALSE)    return (Flowable)state[0];
				else return KStream.theEmptyStream;
			case 15:
				if (arg != Globals.FALSE)    return (Flowable)state[0];
				else return KStream.theEmptyStream;
			case 16:
				return m70830((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			case 17:
				return z170827((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			case 18:
				if (arg != Globals.FALSE)    return (Flowable)state[0];
				else return KStream.theEmptyStream;
			case 19:
				if (arg != Globals.FALSE)    return (Flowable)state[0];
				else return KStream.theEmptyStream;
			case 20:
				return m70842((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			case 21:
				if (arg != Globals.FALSE)    return (Flowable)state[0];
				else return KStream.theEmptyStream;
			case 22:
				if (arg != Globals.FALSE)    return (Flowable)state[0];
				else return KStream.theEmptyStream;
			case 23:
				return m70856((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			case 24:
				return z170853((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			case 25:
				if (arg != Globals.FALSE)    return (Flowable)state[0];
				else return KStream.theEmptyStream;
			case 26:
				if (arg != Globals.FALSE)    return (Flowable)state[0];
				else return KStream.theEmptyStream;
			case 27:
				return z170867((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			}
			// Any label outside 0 to 27 returns null.
			return null;
		}
	}
}
