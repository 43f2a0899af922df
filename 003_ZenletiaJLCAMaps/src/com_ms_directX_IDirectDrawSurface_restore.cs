/*
 * Implements a callable closure that dispatches on the shape of its argument. apply binds the
 * incoming args to the pattern variable m60892, and m61474 tries three clauses in order, using the
 * first whose matcher returns a frame rather than KStream.theEmptyStream. Each matcher checks a
 * functor with WfeHelper.wfeFunctorCheckExpression and then counts the remaining arguments, adding
 * bindings to the Frame it is handed. m61474 adjoins that frame to the environment before looking
 * up functions and calling them.
 */
namespace Zenletia.JLCA.Maps
{
	
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator.streams;

    public class com_ms_directX_IDirectDrawSurface_restore:ClosureAtom
	{		
		public com_ms_directX_IDirectDrawSurface_restore(Environment env):base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Environment bound = null;
			// The environment returned by mmpat, not env itself, is what m61474 searches, so
			// variables bound by the pattern are visible there.
			bound = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat((Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60892, (Sexp) args, env);
			return this.m61474(bound, globals);
		}

		public Flowable m61474(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of the value bound to m60892 is examined by the clauses below.
			Sexp exp = env.lookupVariable((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60892).getHead();
			Flowable flowable = null;
			Frame cframe = PairFrame.nil;
			// Clause order matters: a later clause runs only when every earlier matcher returned
			// the empty stream.
			if ((flowable = this.m61478(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoining the matched frame makes m60904, bound by z161475, resolvable in the
				// lookups that follow.
				env = env.adjoin((Frame)flowable.getHead());
				// The call is built inside out. m60916 is called on a one-item list holding
				// m60904's value, giving R1. z160915 is called on (R1, m37222), giving R2. m60914
				// is then called on (R2, result of calling z160917 with no arguments). Each cross
				// with Compound.consFunc links one more element onto a list ending in
				// Compound.nil.
				return env.lookupVariable((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60914).apply(env.lookupVariable((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160915).apply(env.lookupVariable((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60904).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m37222).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160917).apply((Compound) Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals);
			}
			else if ((flowable = this.m61480(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)flowable.getHead());
				// Calls z160921 with a five-item list: FALSE, then m60922 applied to (result of
				// z160923), then m37222, then the result of m60924, then m60896 applied to
				// (m7352).
				return env.lookupVariable((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160921).apply(((Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).cross((InternalFunction) Compound.consFunc, env.lookupVariable((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60922).apply(env.lookupVariable((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160923).apply((Compound) Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m37222).cross((InternalFunction) Compound.consFunc, env.lookupVariable((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60924).apply((Compound) Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(((Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m7352).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil))))), null, globals);
			}
			else if ((flowable = this.z161481(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)flowable.getHead());
				// The third clause is the fallback and returns Compound.nil, not FALSE.
				return Compound.nil;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}

		/// <summary>
		/// Matches any expression by returning the given frame unchanged without adding bindings.
		/// </summary>
		public Flowable z161481(Sexp expr, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}

		public Flowable m61480(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Succeeds only for an expression with functor m60920; its argument list is then
			// checked by z161479.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60920)) != null)
				return this.z161479(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable z161479(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Requires an empty argument list. For example, a bare functor with no arguments
			// matches, while one with a single argument yields the empty stream.
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}

		public Flowable m61478(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Succeeds only for functor z160911, then hands the argument list to z161477.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160911)) != null)
				return this.z161477(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable z161477(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Requires exactly one argument. For (g a), a is passed on to m61476; (g) and (g a b)
			// both fail.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return this.m61476(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable m61476(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The single argument must itself have functor m60908.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60908)) != null)
				return this.z161475(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable z161475(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// For an argument list (a b), m60904 is bound to a and z160905 to b. A list of length
			// 1 or 3 returns the empty stream with no bindings.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60904, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160905, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
