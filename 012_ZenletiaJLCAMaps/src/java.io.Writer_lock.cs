/*
 * Binds the call's arguments to z126721 and matches the head of that value against three patterns
 * in order, adjoining the first successful Frame to the environment. The two real patterns,
 * (z126745 A B) and (m28120 (z126745 A B) C), both return the current value of m27122 without
 * applying it. Anything else falls to a catch-all that returns Compound.nil. The second pattern is
 * matched in two stages: the first argument is matched directly, and the remaining arguments are
 * matched later through flatmap, which calls back into call with label 0.
 */
#pragma warning disable 109

namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

	public class java_io_Writer_lock : ClosureAtom
	{
		public java_io_Writer_lock(Environment env)
            : base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment mmenv18 = null;
			mmenv18 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126721, args, env);
			return this.z128835(mmenv18, globals);
		}

		public Flowable z128835(Environment env, Globals globals)
		{
			Sexp expr12 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126721).getHead();
			Flowable cframes42 = null;
			Frame cframe55 = PairFrame.nil;
			// The bare two-argument form is tried first, so an expression of that shape never
			// reaches the m28120 check.
			if((Flowable)KStream.theEmptyStream != (cframes42 = this.z128837(expr12, cframe55, env, globals)))
			{
				env = env.adjoin((Frame)cframes42.getHead());
				// The variable's value is returned as is; the match bindings are adjoined, but
				// this result does not read them.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m27122);
			}
			else if((Flowable)KStream.theEmptyStream != (cframes42 = this.m28842(expr12, cframe55, env, globals)))
			{
				env = env.adjoin((Frame)cframes42.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m27122);
			}
			else if((Flowable)KStream.theEmptyStream != (cframes42 = this.z128843(expr12, PairFrame.nil, env, globals)))
			{
				env = env.adjoin((Frame)cframes42.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}

		public Flowable z128843(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Returns its input frame untouched, so it matches any expression and serves as the
			// fallback.
			return cframe;
		}

		public Flowable m28842(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m28120))) return this.z128841(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable z128841(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An m28120 form with no arguments is rejected before any sub-match.
			if((Compound)Compound.nil != exp)
			{
				// The remaining arguments are checked, through flatmap, against each frame this
				// first-argument match produces.
				Flowable mape10 = this.m28840(exp.car, cframe, env, globals);
				java_io_Writer_lock dc14 = this;
				int Label16 = 0;
				// The state array order (rest of the arguments, env, then globals) must match the
				// indexes that call reads for label 0.
				object[] fvs16 = new object[3]{exp.cdr, env, globals};
				return mape10.flatmap(new GenericInternalFunction((DelayedCallInterface)dc14, Label16, fvs16));
			}
			return KStream.theEmptyStream;
		}

		public Flowable m28838(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument must remain after the first; it is bound to z128117 in the
			// frame from the first match. For (m28120 (z126745 A B) C), the frame ends up holding
			// z126741=A, m26742=B and z128117=C.
			if((Compound)Compound.nil == exp || (Compound)Compound.nil != exp.cdr) return KStream.theEmptyStream;
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z128117, (Flowable)exp.car));
			return cframe;
		}

		public Flowable m28840(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126745))) return this.z128839(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable z128839(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Same body as m28836: for exactly two arguments it binds z126741 and m26742.
			if((2 == exp.Length()))
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126741, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26742, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable m28836(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if((2 == exp.Length()))
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126741, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26742, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable z128837(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126745))) return this.m28836(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Continuation entry used by flatmap: label 0 resumes m28838 with the frame passed as arg,
		/// and any other label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable ret = null;
			switch(label)
			{
				case 0:
				{
					ret = this.m28838((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
			}
			return ret;
		}
	}
}
