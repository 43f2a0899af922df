/*
 * Evaluates a call by pattern matching. apply binds the incoming arguments under one pattern
 * variable. The rule method then reads that binding's head expression and tries five alternatives
 * in a fixed order, stopping at the first that yields a frame. Each matcher returns the extended
 * frame on success and KStream.theEmptyStream on failure, and two of them also run a guard
 * expression whose results are filtered through call. The winning frame is adjoined to the
 * environment before that alternative's body looks up and applies functions from it.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.matcher;
	
	public class com_ms_fx_FxGraphics_FxGraphics : ClosureAtom
	{
		//constructor
		public com_ms_fx_FxGraphics_FxGraphics(Environment env) : base(env)//con el environment de base que me da la estructura
		{
		}
		//aply
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			// MUtils.mmpat matches args against the pattern keyed by m79940; the rule below reads
			// that same key back from the returned environment.
			Environment matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79940, args, env);
			return z183621(matchEnv, globals);
		}
		
		//rule
		public Flowable z183621(Environment env, Globals globals)
		{
			//enviroment		
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79940).getHead();
			Flowable matchresult = null;
			// Every alternative is started from this same empty frame; the last one passes
			// PairFrame.nil directly.
			Frame cframe = PairFrame.nil;
			
			// First alternative: functor z179973 with exactly two arguments, where guard z183623
			// must not yield Globals.FALSE. The body applies z179987 to a one-element list holding
			// the value bound to m80008.
			if ((matchresult = m83628(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// The head is the first accepted frame, and adjoining it makes m79970 and m80008
				// visible to the body's lookups; when the guard produced several results, only the
				// first frame is used.
				env = env.adjoin((Frame)matchresult.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179987).apply(
                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008).cross((InternalFunction) Compound.consFunc,(Flowable) Compound.nil), 
                    (Flowable) null, globals);
			}
			else if ((matchresult = m83634(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Same shape and body as the first alternative but checked with guard z183629, so
				// (z179973 a b) lands here when the first guard rejected it.
				env = env.adjoin((Frame)matchresult.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179987).apply(
                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008).cross((InternalFunction) Compound.consFunc,(Flowable) Compound.nil), 
                    (Flowable) null, globals);
			}
			else if ((matchresult = m83636(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)matchresult.getHead());
				// Third alternative: functor z179973 with exactly one argument, bound to m79970.
				// The body calls z180137 and z179983 with no arguments, passes both results as a
				// two-element list to z179981, and hands that result to m80136. Since the
				// two-argument forms are tried first, (z179973 a) fails them and reaches this
				// branch.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80136).apply(
                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179981).apply(
                        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180137).apply(
                            (Compound) Compound.nil, 
                            (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, 
                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179983).apply(
                                (Compound) Compound.nil, 
                                (Flowable) null, globals).cross((InternalFunction) Compound.consFunc,(Flowable) Compound.nil)), 
                        (Flowable) null, globals).cross((InternalFunction) Compound.consFunc,(Flowable) Compound.nil), 
                    (Flowable) null, globals);
			}
			else if ((matchresult = m83638(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)matchresult.getHead());
				// Fourth alternative: functor z180051 with no arguments; the body applies m80052
				// to an empty argument list.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80052).apply((Compound) Compound.nil, 
                    (Flowable) null, globals);
			}
			else if ((matchresult = z183639(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// Catch-all: z183639 succeeds for any expression, so anything unmatched above
				// yields Compound.nil.
				env = env.adjoin((Frame)matchresult.getHead());
				return Compound.nil;
			}
			else
			{
				return Globals.FALSE;
			}
		}
		
		//alternatives
		public Flowable z183639(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Matches without inspecting the expression or adding bindings.
			return cframe;
		}
		public Flowable m83638(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null result from the functor check is treated as a compound whose cdr is the
			// argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180051)) != null)
				return z183637(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable z183637(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only on an empty argument list and adds no bindings.
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		public Flowable m83636(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179973)) != null)
				return z183635(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable z183635(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument: (x) binds m79970 to x, while () and (x y) both fail.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79970, 
                    (Flowable) exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable m83634(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179973)) != null)
				return z183633(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable z183633(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Consumes the first argument into m79970; an empty list fails before any guard runs.
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79970, 
                    (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			
			// The remainder must be exactly one element, so (a b) proceeds with b while (a b c)
			// fails. b is bound to m80008 by m83630, and the resulting frame is checked by m83632.
			if (exp != Compound.nil && exp.cdr == Compound.nil)				
				return m83632(m83630(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable m83632(Flowable matchresult, Environment env, Globals globals)
		{
			// Propagates a failed binding step without evaluating the guard.
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable res = null;
				// The guard runs with the candidate frame adjoined, so m80008 resolves to the
				// second argument.
				res = z183629(env.adjoin((Frame) matchresult), globals);
				
				// An empty guard result fails the match. A single result accepts the frame unless
				// it is Globals.FALSE. Several results are mapped through call with label 1, which
				// keeps the frame once per non-FALSE result.
				if (res == KStream.theEmptyStream)
					res = KStream.theEmptyStream;
				else if (res.isSingletonStream())
				{
					if (res != Globals.FALSE)
						res = matchresult;
					else
						res = KStream.theEmptyStream;
				}
				else
					res = res.flatmap(new GenericInternalFunction(this, 1, new object[] { matchresult }));
				
				return res;
			}
		}
		
		public Flowable z183629(Environment env, Globals globals)
		{
			// Guard: applies z179953 to a two-element list made of the m80008 value and the result
			// of applying z180015 to a one-element list holding the constant z18185.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179953).apply(
                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008).cross((InternalFunction) Compound.consFunc, 
                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180015).apply(
                    ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.z18185).cross((InternalFunction) 
                    Compound.consFunc,(Flowable) Compound.nil), 
                    (Flowable) null, globals).cross((InternalFunction) Compound.consFunc,(Flowable) Compound.nil)), 
                (Flowable) null, globals);
		}
        
		public Flowable m83630(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Binds the second argument to m80008; this step never fails.
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008, (Flowable) exp));
			return cframe;
		}
		
		public Flowable m83628(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179973)) != null)
				return z183627(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable z183627(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79970, 
                    (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			
			// Mirrors z183633: after m79970 takes the first argument, exactly one more must
			// remain. It is bound by m83624 and checked by m83626 with guard z183623.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return m83626(m83624(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable m83626(Flowable matchresult, Environment env, Globals globals)
		{
			// Same filtering as m83632, except that several guard results are mapped through call
			// with label 0.
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable res = null;
				res = z183623(env.adjoin((Frame) matchresult), globals);
				
				if (res == KStream.theEmptyStream)
					res = KStream.theEmptyStream;
				else if (res.isSingletonStream())
				{
					if (res != Globals.FALSE)
						res = matchresult;
					else
						res = KStream.theEmptyStream;
				}
				else
					res = res.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult }));
				
				return res;
			}
		}
		
		public Flowable z183623(Environment env, Globals globals)
		{
			// Differs from z183629 only in the constant passed to z180015 (m83622 instead of
			// z18185).
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179953).apply(
                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008).cross((InternalFunction) Compound.consFunc, 
                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180015).apply(
                    ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.m83622).cross((InternalFunction) 
                    Compound.consFunc,(Flowable) Compound.nil), 
                    (Flowable) null, globals).cross((InternalFunction) Compound.consFunc,(Flowable) Compound.nil)), 
                (Flowable) null, globals);
		}
        
		public Flowable m83624(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008, (Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Continuation for the flatmap calls in m83626 (label 0) and m83632 (label 1). state[0] is
		/// the candidate frame: it is returned for a non-FALSE guard value, and the empty stream is
		/// returned for FALSE.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable res = null;
			
			switch ((int) label)
			{			
				case 0: 
					if (arg != Globals.FALSE)
						res = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 1: 
					if (arg != Globals.FALSE)
						res = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
			}
			// Any other label leaves res null, and null is returned.
			return res;
		}
	}
}
