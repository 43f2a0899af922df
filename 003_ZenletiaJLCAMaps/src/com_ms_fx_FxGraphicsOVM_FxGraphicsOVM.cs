/*
 * Implements a runtime closure that matches its arguments against a pattern, takes the head of the
 * bound value, and picks one of four clauses by the shape of that expression. Each clause has a
 * matcher that returns either a frame of bindings or the empty stream. m84426 tries the matchers
 * in order, adjoins the first successful frame to the environment and runs that clause's body.
 * Clauses two and three also run a guard in the extended environment, and call() is the flatmap
 * callback that keeps the frame for each non-FALSE guard result. Every operation is reached
 * through variables looked up in the environment, so the results depend on what the surrounding
 * environment binds to those symbols.
 */
namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Closure atom; the environment given to the constructor is the one apply matches the incoming
	/// arguments against.
	/// </summary>
	public class com_ms_fx_FxGraphicsOVM_FxGraphicsOVM : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Only forwards the environment to the base closure; nothing else is set up here.
		/// </summary>
		public com_ms_fx_FxGraphicsOVM_FxGraphicsOVM(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
		
		/// <summary>
		/// Entry point: binds the argument compound through the pattern and then hands the
		/// resulting environment to the clause dispatcher, so every later lookup of m79940 sees the
		/// matched argument.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment whenEnv = null;
			// MUtils.mmpat matches args against the pattern symbol m79940 in the captured env; the
			// returned environment is what m84426 reads m79940 from.
			whenEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79940, args, env);
			// The dispatcher's result is returned unchanged as the closure's result.
			return m84426(whenEnv, globals);
		}
		/// <summary>
		/// Clause dispatcher: each matcher is tried on the same head expression and the first
		/// non-empty result wins, so clause order matters. For example, an expression whose tail
		/// has three elements is taken by the first clause even if a later clause could also accept
		/// it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m84426(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The head of the value bound to m79940 is the expression that every clause inspects.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp lscl_atmpvar1 = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79940).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable lscl_atmpvar4 = null;
			// The first three matchers all start from this empty pair frame and add their bindings
			// to it.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// First clause: accepts the functor z179973 followed by exactly three elements; the
			// frame it returns is the head that gets adjoined.
			if ((object) (lscl_atmpvar4 = m84428(lscl_atmpvar1, cframe1, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				
				// Adjoining the matcher's frame makes its bindings (m79970, m79952, m79960)
				// visible to lookups made in the new environment.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) lscl_atmpvar4.getHead());
				// The clause body is just the value of m79988 in the extended environment; no
				// function is applied.
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79988);
			}
			else
				if ((object) (lscl_atmpvar4 = m84434(lscl_atmpvar1, cframe1, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					
					// Second clause: same functor with exactly two tail elements, and only if the
					// z184429 guard yields a non-FALSE value; its body runs with m79970 and m80008
					// bound.
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) lscl_atmpvar4.getHead());
					// z184435 runs the side-effecting call and returns the result for the bound
					// m80008.
					return z184435(env, globals);
				}
				else
					if ((object) (lscl_atmpvar4 = z184443(lscl_atmpvar1, cframe1, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						
						// Third clause: same shape as the second but with the m84438 guard, so it
						// is reached only when the second clause's matcher returned the empty
						// stream.
						env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) lscl_atmpvar4.getHead());
						// m84444 has the same body as z184435, so clauses two and three differ
						// only in which guard admitted the expression.
						return m84444(env, globals);
					}
					else
						if ((object) (lscl_atmpvar4 = z184445(lscl_atmpvar1, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						{
							
							// Fourth clause: z184445 returns the frame it is given, here
							// PairFrame.nil, so it adds no bindings and accepts any expression
							// that reaches it.
							env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) lscl_atmpvar4.getHead());
							// An expression that no earlier clause accepted yields the empty
							// compound.
							return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
						}
					else
						return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Catch-all matcher: it ignores the expression and the environment and returns the given
		/// frame as its result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z184445(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Body for the third clause; the same steps as z184435.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m84444(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The inner call builds the list (value of m81936, z18985, m84436, z184437) and
			// applies z179977 to it. z180023 is then applied to a one-element list holding that
			// result. forceAllSolutions evaluates every solution of this call, and its return
			// value is discarded, so only the side effects of the call count.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180023).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179977).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m81936).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.z18985).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.m84436).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.z184437).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).forceAllSolutions();
			// The clause result is z179987 applied to a one-element list holding the value bound
			// to m80008 by the matcher.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179987).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals);
		}
		/// <summary>
		/// Matcher for the third clause: checks the functor z179973, and if it fits, passes the cdr
		/// of what the helper returns on to m84442.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z184443(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			// wfeFunctorCheckExpression returns null when the functor does not fit, and this
			// matcher then returns the empty stream.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179973)) != null)
				return m84442(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Destructures a tail of exactly two elements: the first is bound to m79970 and the second
		/// to m80008, then the guard is run. Trace: tail (a b) binds m79970=a, leaves (b), whose
		/// cdr is nil, so b goes to z184439. Tail (a) leaves nil and fails, and tail (a b c) leaves
		/// (b c), whose cdr is not nil, and fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m84442(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			// An empty tail fails at once, before any binding is added.
			if ((object) exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The first element is bound to m79970 in the working frame.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79970, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).car));
				// Moves to the rest of the tail so the next check sees only the remaining
				// elements.
				exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
			// Requires exactly one element to remain; the frame built for it is then filtered by
			// the guard in z184441.
			if ((object) exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return z184441(z184439(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).car, cframe, env, globals), env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Guard filter for the third clause. It returns the empty stream if there is no frame.
		/// Otherwise it evaluates m84438 with the frame adjoined: an empty guard result fails, and
		/// a single result keeps the frame unless it is FALSE. A multi-valued result is flatmapped
		/// through call() with label 1, so the frame appears once for each non-FALSE solution.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z184441(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An empty match result is passed on without running the guard.
			if ((object) matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable lscl_atmpvar13 = null;
				// The guard must see the new bindings, so it runs in the environment extended by
				// this frame rather than in the caller's environment.
				lscl_atmpvar13 = m84438(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
				// The empty stream is checked first, then a single value, then the general stream
				// case.
				if ((object) lscl_atmpvar13 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					lscl_atmpvar13 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
					if (lscl_atmpvar13.isSingletonStream())
						if ((object) lscl_atmpvar13 != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
							lscl_atmpvar13 = matchresult;
						else
							lscl_atmpvar13 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					else
						lscl_atmpvar13 = lscl_atmpvar13.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{matchresult}));
				// The result is either the frame, the empty stream, or a stream of frames built by
				// flatmap; the dispatcher uses only its head.
				return lscl_atmpvar13;
			}
		}
		/// <summary>
		/// Guard for the third clause: z179953 is applied to the list (value of m80008, result of
		/// z180015 applied to the list (z18185)).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m84438(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The inner z180015 call runs first, and its result becomes the second element of the
			// argument list for z179953.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179953).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180015).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.z18185).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals);
		}
		/// <summary>
		/// Binds the single remaining element to m80008 and returns the frame; this step itself
		/// never fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z184439(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Body for the second clause. It first runs the same forced side-effecting call as m84444
		/// over m81936, z18985, m84436 and z184437, then returns z179987 applied to the bound
		/// m80008.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z184435(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// forceAllSolutions makes every solution of the nested call be evaluated before the
			// result below is computed; the value is not kept.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180023).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179977).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m81936).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.z18985).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.m84436).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.z184437).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).forceAllSolutions();
			// The returned value comes from z179987 and a one-element list holding m80008.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179987).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals);
		}
		/// <summary>
		/// Matcher for the second clause: the same functor test as in z184443, then the two-element
		/// destructuring in z184433.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m84434(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			// When the functor does not fit, the helper returns null and this matcher returns the
			// empty stream.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179973)) != null)
				return z184433(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same destructuring as m84442: the first tail element goes to m79970, and exactly one
		/// more element must remain to be bound to m80008 before the z184429 guard runs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z184433(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			// An empty tail fails without binding anything.
			if ((object) exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Binds the first element to m79970.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79970, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).car));
				exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
			// Accepts only when exactly one element is left; longer or shorter tails return the
			// empty stream.
			if ((object) exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return m84432(m84430(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).car, cframe, env, globals), env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Guard filter for the second clause. It has the same logic as z184441 but runs z184429
		/// and uses call() label 0 for multi-valued guard results.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m84432(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// There is no frame to test, so the empty stream is passed on.
			if ((object) matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable lscl_atmpvar18 = null;
				// The guard runs in the environment extended with this clause's bindings, so
				// m80008 resolves to the matched element.
				lscl_atmpvar18 = z184429(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
				if ((object) lscl_atmpvar18 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					lscl_atmpvar18 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
					if (lscl_atmpvar18.isSingletonStream())
						if ((object) lscl_atmpvar18 != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
							lscl_atmpvar18 = matchresult;
						else
							lscl_atmpvar18 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					else
						lscl_atmpvar18 = lscl_atmpvar18.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{matchresult}));
				// Returns the frame, the empty stream, or a flatmapped stream of frames.
				return lscl_atmpvar18;
			}
		}
		/// <summary>
		/// Guard for the second clause: the same shape as m84438, but the constant given to z180015
		/// is m83622 instead of z18185.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z184429(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The argument list for z179953 is (value of m80008, result of z180015 applied to the
			// list (m83622)).
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179953).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180015).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.m83622).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals);
		}
		/// <summary>
		/// Binds the last tail element to m80008 and returns the frame, which is then given to the
		/// guard filter m84432.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m84430(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Matcher for the first clause: the functor test against z179973, followed by the
		/// three-element check in z184427.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m84428(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			// A null result from the helper means the functor did not fit, and the empty stream is
			// returned.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179973)) != null)
				return z184427(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts a tail of exactly three elements and binds them in order to m79970, m79952 and
		/// m79960. For example, the tail (a b c) gives m79970=a, m79952=b and m79960=c, while tails
		/// of two or four elements return the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z184427(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			// The length is checked before any car is taken, so the three steps below always find
			// an element.
			if (exp.Length() == 3)
			{
				// First element to m79970.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79970, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).car));
				exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr;
				// Second element to m79952.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79952, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).car));
				exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr;
				// Third element to m79960.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79960, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).car));
				exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr;
				// This clause has no guard, so the frame is the whole match result.
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Callback used by flatmap in the guard filters. state[0] holds the match frame, and arg
		/// is one solution of the guard. A non-FALSE solution maps to the frame and a FALSE one to
		/// the empty stream.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// Label 0 comes from m84432 (second clause) and label 1 from z184441 (third clause);
			// any other label leaves result null.
			switch (label)
			{
				
				case 0: 
					// Only a FALSE solution rejects the frame; every other value keeps it.
					if ((object) arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0]);
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				
				case 1: 
					// Same test as label 0, applied to the third clause's guard solutions.
					if ((object) arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0]);
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				
			}
			// Returns the frame saved in state for an accepted solution, or null for an unknown
			// label.
			return result;
		}
	}
}
