/*
 * Matches an argument expression in one of two shapes and returns the value of xxxx.z146345 from
 * the environment extended with the new bindings. The first shape is an m46364 form with two
 * arguments. The second is a z147659 form whose first argument is such an m46364 form and whose
 * second and last argument is bound to m47656. apply binds the arguments with MUtils.mmpat, and
 * Dispatch tries the plain shape, then the wrapped shape, then MatchDefault. The wrapped match
 * runs as a stream: flatmap passes each inner frame to call, which resumes with BindRemainder
 * using the state captured in GenericInternalFunction.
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
	public class java_text_DateFormat_numberFormat : ClosureAtom
	{
		public java_text_DateFormat_numberFormat(Environment env)
			: base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matched = null;
			matched = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146341, args, env);
			return Dispatch(matched, globals);
		}
		public Flowable Dispatch(Environment env, Globals globals)
		{
			Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146341).getHead();
			Flowable res = null;
			Frame cframe = ((Frame)PairFrame.nil);
			if ((Flowable)((res = MatchFunctor(head, cframe, env, globals))) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)res.getHead());
				// The frames built here bind m46360, z146361 and m47656 but not z146345, so its
				// value comes from the environment that mmpat produced.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146345);
			}
			else if ((Flowable)((res = MatchWrappedFunctor(head, cframe, env, globals))) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)res.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146345);
			}
			else if ((Flowable)((res = MatchDefault(head, (Frame)PairFrame.nil, env, globals))) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)res.getHead());
				return (Flowable)Compound.nil;
			}
			return (Flowable)Globals.FALSE;
		}
		public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable MatchWrappedFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z147659)) != null)
				return MatchWrappedArguments(((Compound)(Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// For wrapped arguments ((m46364 a b) c), the inner match binds m46360 to a and z146361 to
		/// b, and BindRemainder then binds m47656 to c in that same frame.
		/// </summary>
		public Flowable MatchWrappedArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// flatmap feeds each frame from the inner match into call with label 0; the state
			// array holds the remaining arguments, env and globals in the order call reads them.
			// An empty argument list cannot hold the inner form, so it fails at once.
			if ((Compound)exp != Compound.nil)
				return MatchInnerFunctor(exp.car, cframe, env, globals).flatmap((InternalFunction)(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals})));
			else
				return KStream.theEmptyStream;
		}
		public Flowable BindRemainder(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The remainder must be exactly one element; no remaining element, or two or more,
			// gives the empty stream, and the wrapped shape fails.
			if ((Compound)exp != Compound.nil && (Compound)(exp).cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m47656, exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchInnerFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46364)) != null)
				return BindInnerArguments(((Compound)(Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable BindInnerArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// This applies the same two-argument rule as BindArguments, but to the form nested
			// inside z147659, so a wrapped match binds m46360 and z146361 as well as m47656.
			if (((exp).Length() == 2))
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46360, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146361, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46364)) != null)
				return BindArguments(((Compound)(Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp).Length() == 2))
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46360, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146361, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// This is the continuation target for the flatmap in MatchWrappedArguments: arg is the
		/// frame from the inner match, and state is the array built there. Any label other than 0
		/// returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			switch (label)
			{
				case  0: return BindRemainder((Compound)state[0], ((Frame)arg), (Environment)state[1], (Globals)state[2]);
			}
			return null;
		}
	}
}
