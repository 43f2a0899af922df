/*
 * Matches an expression against a fixed pattern and, when it fits, adds its parts to a binding
 * frame, yielding that frame or the empty stream on a mismatch. m84098 checks the outer functor,
 * then z184097 matches the first argument through m84096 and z184095 and flat-maps each resulting
 * frame into m84094 via call label 0, which binds the remaining arguments. The remaining
 * arguments, environment and globals ride along in the GenericInternalFunction's object array, so
 * their order must match the casts in call.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.JLCA.Maps
{
	public partial class com_ms_fx_FxGraphicsOVM_drawImage:ClosureAtom
	{
		/// <summary>
		/// Entry point: returns the empty stream unless the functor check yields a non-null
		/// compound.
		/// </summary>
		public Flowable m84098(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only the argument list (cdr) goes on, so later steps never see the functor itself.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179973)) != null) return z184097(((Compound) (Object) exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
		}

		public Flowable z184097(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For a match the list must hold twelve arguments: the first is consumed here, and the
			// other eleven go to m84094 through label 0 with state {exp.cdr, env, globals}.
			if (exp != Compound.nil) return m84096(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] {exp.cdr, env, globals})); else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Receives a frame already extended by the first-argument match and binds the remaining
		/// arguments positionally.
		/// </summary>
		public Flowable m84094(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			// The length is checked before any binding, so a wrong count adds nothing to the
			// frame; ten or twelve arguments both give the empty stream.
			if (exp.Length() == 11)
			{
				// Each element is cast to Flowable, so an element of another type throws rather
				// than failing the match; each returned frame replaces cframe so bindings
				// accumulate.
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79952, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79960, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179965, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m81692, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z181693, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m81694, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z181695, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m81930, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z181931, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m81932, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z182771, (Flowable) exp.car));
				exp = exp.cdr;
				// The extended frame itself is returned as the single result.
				return cframe;
			}
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches the nested first argument: its functor must pass the check before its two
		/// arguments are bound.
		/// </summary>
		public Flowable m84096(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80036)) != null) return z184095(((Compound) (Object) exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
		}

		public Flowable z184095(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are accepted; any other count rejects the match with the empty
			// stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180033, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79970, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Continuation dispatcher: the label chosen when a GenericInternalFunction is built
		/// selects the method, state supplies its list, environment and globals, and arg is the
		/// frame produced by the previous step.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable result_Renamed = null;
			switch (label)
			{
				
				// Label 0 is the continuation built in z184097.
				case 0:  result_Renamed = m84094((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);  break;
				
				case 1:  result_Renamed = z184103((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);  break;
				
				case 2:  result_Renamed = z184111((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);  break;
				
				case 3:  result_Renamed = z184121((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);  break;
				
				case 4:  result_Renamed = z184129((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);  break;
				
				case 5:  result_Renamed = z184137((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);  break;
				
			}
			return result_Renamed;
		}
	}
}
