using System;
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx;
	using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx;
	/// <summary>
	/// Rule closure for the help-window info structure; its first rule matches every expression
	/// without checking a functor.
	/// </summary>
	public class com_ms_win32_HELPWININFO : ClosureAtom
	{
		public com_ms_win32_HELPWININFO( Environment env )
			:base(env)
		{ /* Void Constructor */ }

		/// <summary>
		/// The apply function that shall be invoked when the closures is called.
		/// </summary>
		/// <param name="args">Set of formal arguments.</param>
		/// <param name="exp">The parameter set.</param>
		/// <param name="globals">The interpreter globals.</param>
		/// <returns>The set of answers.</returns>
		public override Flowable apply( Compound args, Flowable exp, Globals globals )
		{
			Environment newEnv = null;
			// The arguments are matched into a fresh environment under m5224, which the two rules
			// then read.
			newEnv = MUtils.mmpat( xxxx.m5224, args, env );
			return m5740( newEnv, globals );
		}

		public Flowable m5740( Environment env, Globals globals )
		{
			Sexp verdi = env.lookupVariable( xxxx.m5224 ).getHead();
			Flowable beta = null;     // local for call
			Frame cframe = PairFrame.nil;
			// Distribution step
			beta = z15741( verdi, PairFrame.nil, env, globals );				// if.rule.head( havp.ex = true ) -> 1
			if (beta != KStream.theEmptyStream)
			{
				// The frame is empty here, so adjoining it adds no bindings for m5742.
				env = env.adjoin( (Frame)beta.getHead() );
				return m5742( env, globals );
			}
			// This fallback can be reached only if z15741 starts returning the empty stream.
			beta = z15745( verdi, PairFrame.nil, env, globals );				// if.rule.head( havp.ex = false ) -> 1
			if (beta != KStream.theEmptyStream)
			{
				env = env.adjoin( (Frame)beta.getHead() );
				return Compound.nil;
			}
			return Globals.FALSE;
		}

		/// <summary>
		/// z: if.rule.head.exp = false
		/// </summary>
		/// <param name="expr"></param>
		/// <param name="cframe"></param>
		/// <param name="env"></param>
		/// <param name="globals"></param>
		/// <returns></returns>//Zenletia.Kablok.Runtime.evaluator.streams.Flowable Type
		public Flowable z15745( Sexp expr, Frame cframe, Environment env, Globals globals )
			/* Rules: if.rule.head.exp = false, 1 for 0 = 1 */
		{
			// Non distribution step
			return cframe;		// end
		}

		/// <summary>
		/// The iterator step is forced for its effects only. The rewrite is built from z15233
		/// applied with no arguments, because this rule binds no operands.
		/// </summary>
		public Flowable m5742( Environment env, Globals globals )
		{
			// A.2: Iterator execution for Theory
			env.lookupVariable( xxxx.z15229 ).apply( 
				env.lookupVariable( xxxx.z15743 ).cross( (InternalFunction)Compound.consFunc, (Flowable)Compound.nil ), null, globals ).forceAllSolutions();
			// End A.2 step
			return env.lookupVariable( xxxx.z15231 ).apply( 
				env.lookupVariable( xxxx.m5232 ).apply( 
					env.lookupVariable( xxxx.z15233 ).apply( (Compound)Compound.nil, null, globals ).
					cross( (InternalFunction)Compound.consFunc, (Flowable)Compound.nil ), null, globals ).
				cross( (InternalFunction)Compound.consFunc, (xxxxx.m5744).cross( (InternalFunction)Compound.consFunc, (Flowable)Compound.nil ) ), null, globals );
		}

		/// <summary>
		/// Matches any expression and returns the incoming frame untouched; no functor or
		/// argument-count check is done.
		/// </summary>
		public Flowable z15741( Sexp expr, Frame cframe, Environment env, Globals globals )
		{
			/* Rules: if.rule.head.c, 1 for 0 = 1 */
			// Non distribution step
			return cframe;		// end
		}
	}
}
