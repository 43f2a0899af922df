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
	/// Rule closure for the mouse position member of the help-info structure; each call matches one
	/// expression and either rewrites it or reports that no rule applied.
	/// </summary>
	public class com_ms_win32_HELPINFO_MousePos : ClosureAtom
	{
		public com_ms_win32_HELPINFO_MousePos( Environment env )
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
			// Binds the incoming arguments to the pattern variable m5224 in a new environment; the
			// closure's own env is left unchanged.
			newEnv = MUtils.mmpat( xxxx.m5224, args, env );
			return m5730( newEnv, globals );
		}

		public Flowable m5730( Environment env, Globals globals )
		{
			// Only the first element of the bound value is examined; any further elements in the
			// stream are ignored.
			Sexp verdi = env.lookupVariable( xxxx.m5224 ).getHead();
			Flowable beta = null;     // local for call
			Frame cframe = PairFrame.nil;
			// Distribution step
			beta = m5732( verdi, cframe, env, globals );				// if.rule.head( havp.ex = true ) -> 1
			// The first rule wins: when the functor check and the two-argument match both succeed,
			// the second rule is never tried.
			if (beta != KStream.theEmptyStream)
			{
				// The match frame is adjoined so that z15733 can look up the x and y bindings by
				// name.
				env = env.adjoin( (Frame)beta.getHead() );
				return z15733( env, globals );
			}
			// Fallback rule: z15735 returns the empty PairFrame it is given, so this branch
			// matches whatever the first rule rejected.
			beta = z15735( verdi, PairFrame.nil, env, globals );				// if.rule.head( havp.ex = false ) -> 1
			if (beta != KStream.theEmptyStream)
			{
				env = env.adjoin( (Frame)beta.getHead() );
				// Compound.nil means no rewrite took place, which is different from Globals.FALSE.
				return Compound.nil;
			}
			// Reached only if the fallback returns the empty stream, which the shown fallback
			// never does.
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
		public Flowable z15735( Sexp expr, Frame cframe, Environment env, Globals globals )
			/* Rules: if.rule.head.exp = false, 1 for 0 = 1 */
		{
			// Non distribution step
			return cframe;		// end
		}

		/// <summary>
		/// The two iterator steps run first and are forced to completion only for their effects;
		/// their results are dropped before the returned rewrite is built.
		/// </summary>
		public Flowable z15733( Environment env, Globals globals )
		{
			// A.2: Iterator execution for Theory
			env.lookupVariable( xxxx.z15229 ).apply( 
				env.lookupVariable( xxxx.m5664 ).cross( (InternalFunction)Compound.consFunc, (Flowable)Compound.nil ), null, globals ).forceAllSolutions();
			// End A.2 step
			// B.2: Iterator execution for Theory
			env.lookupVariable( xxxx.z15229 ).apply( 
				env.lookupVariable( xxxx.z15665 ).cross( (InternalFunction)Compound.consFunc, (Flowable)Compound.nil ), null, globals ).forceAllSolutions();
			// End B.2 step
			return env.lookupVariable( xxxx.z15231 ).apply( 
				env.lookupVariable( xxxx.m5260 ).apply( 
					env.lookupVariable( xxxx.z15255 ).cross( (InternalFunction)Compound.consFunc, (Flowable)Compound.nil ), null, globals ).
				cross( (InternalFunction)Compound.consFunc, (xxxxx.m5734).cross( (InternalFunction)Compound.consFunc, (Flowable)Compound.nil ) ), null, globals );
		}

		/// <summary>
		/// The expression must have functor m5258 before its arguments are checked; otherwise the
		/// empty stream tells the caller to try the next rule.
		/// </summary>
		public Flowable m5732( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression( exp, xxxx.m5258 )) != null)
				return z15731( ((Compound)exp).cdr, cframe, env, globals );
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Exactly two arguments are required: for example, a call with x and y binds z15255 to x
		/// and z15241 to y, while one or three arguments give the empty stream.
		/// </summary>
		public Flowable z15731( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			// planning.head.args
			if (exp.Length() == 2)
			{
				// Adding cframe.x
				cframe = cframe.addBinding(new Binding( xxxx.z15255, exp.car));
				exp = exp.cdr;
				// Adding cframe.y
				cframe = cframe.addBinding(new Binding( xxxx.z15241, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
