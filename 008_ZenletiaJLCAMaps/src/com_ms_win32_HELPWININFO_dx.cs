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
	/// Rule closure for the width member of the help-window info structure; its shape follows the
	/// mouse position rule but uses different rewrite constants.
	/// </summary>
	public class com_ms_win32_HELPWININFO_dx : ClosureAtom
	{
		public com_ms_win32_HELPWININFO_dx( Environment env )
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
			// Binds the call arguments to m5224 in a new environment based on the closure's
			// captured env.
			newEnv = MUtils.mmpat( xxxx.m5224, args, env );
			return m5750( newEnv, globals );
		}

		public Flowable m5750( Environment env, Globals globals )
		{
			// Only the head of the bound value is examined.
			Sexp verdi = env.lookupVariable( xxxx.m5224 ).getHead();
			Flowable beta = null;     // local for call
			Frame cframe = PairFrame.nil;
			// Distribution step
			beta = m5752( verdi, cframe, env, globals );				// if.rule.head( havp.ex = true ) -> 1
			// The empty stream means m5752 rejected the expression by its functor or argument
			// count, so control falls through to the catch-all rule.
			if (beta != KStream.theEmptyStream)
			{
				// The frame adjoined here holds the z15255 and z15241 bindings that z15753 reads.
				env = env.adjoin( (Frame)beta.getHead() );
				return z15753( env, globals );
			}
			// The catch-all rule returns its empty frame, so any expression not matched above
			// yields Compound.nil.
			beta = z15755( verdi, PairFrame.nil, env, globals );				// if.rule.head( havp.ex = false ) -> 1
			if (beta != KStream.theEmptyStream)
			{
				env = env.adjoin( (Frame)beta.getHead() );
				return Compound.nil;
			}
			// Cannot be reached while z15755 always returns a frame.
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
		public Flowable z15755( Sexp expr, Frame cframe, Environment env, Globals globals )
			/* Rules: if.rule.head.exp = false, 1 for 0 = 1 */
		{
			// Non distribution step
			return cframe;		// end
		}

		/// <summary>
		/// The iterator step over z15743 is forced only for its effects; the returned value is
		/// built from z15255 and the constant m5754.
		/// </summary>
		public Flowable z15753( Environment env, Globals globals )
		{
			// A.2: Iterator execution for Theory
			env.lookupVariable( xxxx.z15229 ).apply( 
				env.lookupVariable( xxxx.z15743 ).cross( (InternalFunction)Compound.consFunc, (Flowable)Compound.nil ), null, globals ).forceAllSolutions();
			// End A.2 step
			return env.lookupVariable( xxxx.z15231 ).apply( 
				env.lookupVariable( xxxx.m5260 ).apply( 
					env.lookupVariable( xxxx.z15255 ).cross( (InternalFunction)Compound.consFunc, (Flowable)Compound.nil ), null, globals ).
				cross( (InternalFunction)Compound.consFunc, (xxxxx.m5754).cross( (InternalFunction)Compound.consFunc, (Flowable)Compound.nil ) ), null, globals );
		}

		/// <summary>
		/// A wrong functor gives the empty stream, so the caller moves on to the next rule.
		/// </summary>
		public Flowable m5752( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression( exp, xxxx.m5258 )) != null)
				return z15751( ((Compound)exp).cdr, cframe, env, globals );
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires exactly two operands, bound in order: the first to z15255 and the second to
		/// z15241. Any other count is rejected.
		/// </summary>
		public Flowable z15751( Compound exp, Frame cframe, Environment env, Globals globals )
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
