/*
 * Implements a callable closure that binds its arguments to a pattern and then tries two matchers
 * in order on the bound expression. If the first matcher yields a frame, the frame's bindings are
 * added, seven calls are run for their effects and a final nested call builds the result. If only
 * the second yields a frame, the result is an empty compound. Otherwise it is the global false
 * value.
 */
namespace Zenletia.JLCA.Maps
{
	#region Imports


	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;

	using Zenletia.Kablok.Runtime.matcher;

	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	#endregion

	public class com_ms_win32_Shell32 : ClosureAtom
	{
		#region Constructors

		public com_ms_win32_Shell32( Environment env ): base( env ) {}
		#endregion

		#region Public methods

		public override Flowable apply( Compound args, Flowable exp, Globals globals )
		{
			Environment boundEnv = null ;
			// Binds the incoming arguments against the pattern keyed by m8. The environment this
			// returns is the only state handed to m4640.
			boundEnv = MUtils.mmpat( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env );
			return m4640( boundEnv, globals );
		}

		public Flowable m4640( Environment env, Globals globals )
		{
			// The matchers receive only the head of the value bound to m8.
			Sexp expr = env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8 ).getHead();
			Flowable cframe = null;
			// The second matcher runs only when the first returns the empty stream. Each matcher
			// starts from an empty pair frame.
			if ( ( cframe = z14641( expr, PairFrame.nil, env, globals ) ) != KStream.theEmptyStream )
			{
				// Only the head of the returned stream supplies the new bindings.
				env = env.adjoin( (Frame) cframe.getHead() );
				return m4642( env, globals );
			}
			else if ( ( cframe = m4650( expr, PairFrame.nil, env, globals ) ) != KStream.theEmptyStream )
			{
				env = env.adjoin( (Frame) cframe.getHead() );
				// The adjoined bindings are not read again, so this branch's result is the empty
				// compound.
				return Compound.nil ;
			}
			return Globals.FALSE;
		}

		/// <summary>
		/// Returns the frame it was given, ignoring the expression and environment.
		/// </summary>
		public Flowable m4650( Sexp expr, Frame cframe, Environment env, Globals globals )
		{
			return cframe ;
		}

		public Flowable m4642( Environment env, Globals globals )
		{
			// Each call wraps one looked-up value as a one-element argument list for the closure
			// bound to z113. forceAllSolutions drives each call to completion before the next one,
			// and the results are discarded.
			env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z14643 ).cross( Compound.consFunc, Compound.nil ), null, globals ).forceAllSolutions();
			env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4644 ).cross( Compound.consFunc, Compound.nil ), null, globals ).forceAllSolutions();
			env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z14645 ).cross( Compound.consFunc, Compound.nil ), null, globals ).forceAllSolutions();
			env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2524 ).cross( Compound.consFunc, Compound.nil ), null, globals ).forceAllSolutions();
			env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4646 ).cross( Compound.consFunc, Compound.nil ), null, globals ).forceAllSolutions();
			env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z14647 ).cross( Compound.consFunc, Compound.nil ), null, globals ).forceAllSolutions();
			env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4648 ).cross( Compound.consFunc, Compound.nil ), null, globals ).forceAllSolutions();
			// m16 receives a two-element list: first z117 applied to the result of calling m18
			// with no arguments, then the constant z14649.
			return env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18 ).apply( Compound.nil, null, globals ).cross( Compound.consFunc, Compound.nil ), null, globals ).cross( Compound.consFunc, ( (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z14649 ).cross( Compound.consFunc, Compound.nil ) ), null, globals );
		}

		/// <summary>
		/// Like m4650, this hands back the starting frame unchanged, so m4640's first branch
		/// depends on how that frame compares with the empty stream.
		/// </summary>
		public Flowable z14641( Sexp expr, Frame cframe, Environment env, Globals globals )
		{
			return cframe ;
		}
		#endregion
	}
}
