/*
 * Matches s-expressions against rule patterns and yields streams of binding frames, with
 * KStream.theEmptyStream meaning no match. Entry methods check an expression's functor with
 * WfeHelper.wfeFunctorCheckExpression, then pass its argument list to a method that checks the
 * argument count and binds each argument into the caller's frame. Some paths then run a guard in
 * an environment adjoined with that frame, and keep the frame only if the guard succeeds. Frames
 * are extended with addBinding and the new frame is passed on, so no state is shared between
 * steps.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx;
	using Constants = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx;

	public partial class com_ms_dxmedia_Statics_translate : ClosureAtom
	{
		/// <summary>
		/// Only an expression headed by Symbols.m66778 matches; its arguments (the cdr) go to
		/// z176905, and anything else gives the empty stream.
		/// </summary>
		public Flowable m76906(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m66778)) != null)
				return z176905(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Needs exactly two arguments. For (a b) it binds Symbols.z166775 to a and Symbols.z166751
		/// to b, then returns the extended frame itself as the single solution; other lengths give
		/// the empty stream.
		/// </summary>
		public Flowable z176905(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				// Each argument is cast to Flowable, so a non-Flowable argument throws instead of
				// failing the match.
				cframe = cframe.addBinding(new Binding(Symbols.z166775, ((Flowable) exp.car)));
				exp = ((Compound) exp.cdr);
				cframe = cframe.addBinding(new Binding(Symbols.z166751, ((Flowable) exp.car)));
				exp = ((Compound) exp.cdr);
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Only an expression headed by Symbols.z166783 matches; its argument list goes to m76902.
		/// </summary>
		public Flowable z176903(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z166783)) != null)
				return m76902(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// The list must have exactly one element, meaning it is non-nil with a nil tail. z176899
		/// binds that element and z176901 filters the resulting frame.
		/// </summary>
		public Flowable m76902(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((((System.Object) exp != (System.Object) Compound.nil) && ((System.Object) exp.cdr == (System.Object) Compound.nil))))
				return z176901(z176899(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Runs guard m76898 with the match frame in scope. An empty result rejects the match, and
		/// a singleton that is not Globals.FALSE keeps matchresult. Any other result is flatmapped
		/// through internal function 41, which gets matchresult and decides for each solution.
		/// </summary>
		public Flowable z176901(Flowable matchresult, Environment env, Globals globals)
		{
			if (((System.Object) matchresult == (System.Object) KStream.theEmptyStream))
				return KStream.theEmptyStream;
			else
			{
				Flowable rs = null;
				// adjoin makes the frame's bindings, such as Symbols.z166743, visible to the
				// lookups inside m76898.
				rs = m76898(env.adjoin(((Frame) matchresult)), globals);
				if (((System.Object) rs == (System.Object) KStream.theEmptyStream))
					rs = KStream.theEmptyStream;
				else if (rs.isSingletonStream())
				{
					if (((System.Object) rs != (System.Object) Globals.FALSE))
						rs = matchresult;
					else
						rs = KStream.theEmptyStream;
				}
				else
					rs = rs.flatmap(new GenericInternalFunction(this, 41, new System.Object[]{matchresult}));
				return rs;
			}
		}

		/// <summary>
		/// Binds Symbols.z166743 to the raw argument without any cast, so every Sexp matches here.
		/// </summary>
		public Flowable z176899(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.z166743, exp));
			return cframe;
		}

		/// <summary>
		/// Applies Symbols.m66744 to a two-element list. The first element is the value of
		/// Symbols.z166743, and the second is Symbols.z166745 applied to the one-element list
		/// (Constants.m71306). Each list is built with cross and Compound.consFunc onto
		/// Compound.nil, and m76890 has the same expression.
		/// </summary>
		public Flowable m76898(Environment env, Globals globals) => env.lookupVariable(Symbols.m66744).apply(env.lookupVariable(Symbols.z166743).cross(Compound.consFunc,
            env.lookupVariable(Symbols.z166745).apply(((Sexp)Constants.m71306).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
            Compound.nil)), null, globals);

		/// <summary>
		/// The first two calls run only for effect: forceAllSolutions evaluates them fully before
		/// the return value is built, and their streams are discarded.
		/// </summary>
		public Flowable m76896(Environment env, Globals globals)
		{
			env.lookupVariable(Symbols.m66816).apply(env.lookupVariable(Symbols.z166817).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(Symbols.z171483).apply(env.lookupVariable(Symbols.z166775).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Applies Symbols.m66766 to two values. The first is Symbols.z166821 called with no
			// arguments, wrapped by Symbols.m66732, then by Symbols.z166731 three times, adding
			// m66822, z166823 and z176897 in that order. The second is Symbols.m66768 applied to
			// Symbols.z166795 of Symbols.z166743.
			return env.lookupVariable(Symbols.m66766).apply(env.lookupVariable(Symbols.z166731).apply(env.lookupVariable(Symbols.z166731).apply(env.lookupVariable(Symbols.z166731).apply(env.lookupVariable(Symbols.m66732).apply(env.lookupVariable(Symbols.z166821).apply(Compound.nil, null, globals).cross(Compound.consFunc,
                Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)Constants.m66822).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp)Constants.z166823).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp)Constants.z176897).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.m66768).apply(env.lookupVariable(Symbols.z166795).apply(env.lookupVariable(Symbols.z166743).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Only an expression headed by Symbols.m66754 matches; its argument list goes to m76894.
		/// </summary>
		public Flowable z176895(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m66754)) != null)
				return m76894(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Needs at least one argument, and the first must match the two-argument pattern in
		/// z176889. Each frame it yields is flatmapped through internal function 40, which receives
		/// the remaining arguments, env and globals.
		/// </summary>
		public Flowable m76894(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((System.Object) exp != (System.Object) Compound.nil))
				return z176889(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 40, new System.Object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Has the same one-argument shape as m76902, but binds through z176891 and filters through
		/// z176893.
		/// </summary>
		public Flowable z176887(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((((System.Object) exp != (System.Object) Compound.nil) && ((System.Object) exp.cdr == (System.Object) Compound.nil))))
				return z176893(z176891(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Filters the same way as z176901, using guard m76890 and internal function 39.
		/// </summary>
		public Flowable z176893(Flowable matchresult, Environment env, Globals globals)
		{
			if (((System.Object) matchresult == (System.Object) KStream.theEmptyStream))
				return KStream.theEmptyStream;
			else
			{
				Flowable rs = null;
				rs = m76890(env.adjoin(((Frame) matchresult)), globals);
				if (((System.Object) rs == (System.Object) KStream.theEmptyStream))
					rs = KStream.theEmptyStream;
				else if (rs.isSingletonStream())
				{
					if (((System.Object) rs != (System.Object) Globals.FALSE))
						rs = matchresult;
					else
						rs = KStream.theEmptyStream;
				}
				else
					rs = rs.flatmap(new GenericInternalFunction(this, 39, new System.Object[]{matchresult}));
				return rs;
			}
		}

		public Flowable m76890(Environment env, Globals globals) => env.lookupVariable(Symbols.m66744).apply(env.lookupVariable(Symbols.z166743).cross(Compound.consFunc,
            env.lookupVariable(Symbols.z166745).apply(((Sexp)Constants.m71306).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
            Compound.nil)), null, globals);

		public Flowable z176891(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.z166743, exp));
			return cframe;
		}

		/// <summary>
		/// Makes the same functor check as m76906, then hands the arguments to m76888.
		/// </summary>
		public Flowable z176889(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m66778)) != null)
				return m76888(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable m76888(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Symbols.z166775, ((Flowable) exp.car)));
				exp = ((Compound) exp.cdr);
				cframe = cframe.addBinding(new Binding(Symbols.z166751, ((Flowable) exp.car)));
				exp = ((Compound) exp.cdr);
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Makes the same functor check as z176903, but continues into z176885.
		/// </summary>
		public Flowable m76886(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z166783)) != null)
				return z176885(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// With exactly one argument, passes the frame that m76882 builds from it to m76884.
		/// </summary>
		public Flowable z176885(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((((System.Object) exp != (System.Object) Compound.nil) && ((System.Object) exp.cdr == (System.Object) Compound.nil))))
				return m76884(m76882(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}

	}
}
