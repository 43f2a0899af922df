/*
 * Three closure atoms each take an argument list, test its head against the functor held in m30
 * with exactly two arguments, and rewrite a match into a new expression. apply binds the arguments
 * under m8 through MUtils.mmpat and calls Evaluate. Evaluate tries MatchFunctor first and
 * MatchOtherwise second. MatchFunctor passes the remaining elements to BindArguments, which builds
 * a frame binding m26 and z127; Evaluate adjoins that frame so that Rewrite can read m26. Rewrite
 * forces every solution of z113 applied to z14319, then returns m16 applied to m32's result on m26
 * paired with a per-class constant (m4368, m4378 or m4388), the only difference between the
 * classes.
 */
using System;
using Array = System.Array;
using Zenletia.JLCA.Maps;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_SCROLLINFO_nPage : ClosureAtom
	{		
		public com_ms_win32_SCROLLINFO_nPage(Environment env):base(env){	}
		
		/// <summary>
		/// The exp parameter is not read here; MUtils.mmpat returns the environment that holds args
		/// under m8, and only that environment reaches Evaluate.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp , Globals globals)
		{ 
			Environment inner_env = env; 
			inner_env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);

			return Evaluate(inner_env,globals ); }	
		
		public Flowable  Evaluate( Environment env, Globals globals )	
		{	
			// getHead takes the first value bound to m8; both matchers below examine this
			// expression.
			Sexp __exp = env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8 ).getHead();
			// cframe starts as the empty PairFrame, so every match builds its bindings from
			// nothing; __result carries a matcher's frame back out.
			Flowable __result = null; Frame cframe = PairFrame.nil;

			// The functor pattern is tried first, and its frame must be adjoined before Rewrite
			// runs, because Rewrite looks m26 up in env.
			if(( __result=MatchFunctor( __exp,cframe,env,globals ) ) != KStream.theEmptyStream) { env = env.adjoin((Frame) __result.getHead()); return   Rewrite( env,globals ); }
			// MatchOtherwise returns the empty frame it receives. If that frame differs from the
			// empty stream, any expression that failed the functor check ends here with
			// Compound.nil rather than FALSE.
			if(( __result=MatchOtherwise(__exp,cframe,env,globals )) != KStream.theEmptyStream ) { env = env.adjoin((Frame) __result.getHead()); return  Compound.nil; }
			// Reached only when both matchers return the empty stream.
			return Globals.FALSE;
		}	
		
			/// <summary>
			/// Fallback matcher: it ignores expr and adds no bindings.
			/// </summary>
			public Flowable  MatchOtherwise( Sexp expr , Frame cframe , Environment env , Globals globals ){ return  cframe; }
		public Flowable  Rewrite( Environment env , Globals globals )
		{
			// z113 is applied to z14319, passed through cross with consFunc and Compound.nil.
			// forceAllSolutions drives every solution before the result is built, and the value is
			// discarded.
			env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z14319 ).cross((InternalFunction) Compound.consFunc, Compound.nil) , null , globals).forceAllSolutions() ;
			// The result is built inside out: m32 is applied to m26, which holds the first matched
			// argument. That result is joined through cross with m4368, and m16 is applied to the
			// pair. For arguments (a b), only a feeds this rewrite.
			return env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26 ).cross((InternalFunction) Compound.consFunc, Compound.nil) , null , globals ).cross((InternalFunction) Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m4368.cross((InternalFunction) Compound.consFunc, Compound.nil)  ) , null , globals ) ;
		}
		
		
		
		/// <summary>
		/// wfeFunctorCheckExpression returns null unless exp carries the functor held in m30; on
		/// success its result is cast to Compound and its cdr goes to BindArguments.
		/// </summary>
		public Flowable MatchFunctor( Sexp exp , Frame cframe , Environment env , Globals globals )	
		{	
			// ((bind-function exp cframe env globals))
			
			if(  (exp = WfeHelper.wfeFunctorCheckExpression(exp ,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null ) return BindArguments(( (Compound) exp ).cdr, cframe, env , globals); 
			
			// An empty stream, not null, tells Evaluate that there is no match.
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Exactly two arguments are accepted. Any other count, zero included, returns the empty
		/// stream, which Evaluate treats as no match.
		/// </summary>
		public Flowable   BindArguments( Compound exp , Frame cframe , Environment env , Globals globals )	
		{	
			// (2 exp)
			
			if( exp.Length() == 2 )
			{	
				// The first argument is bound to m26, the binding that Rewrite reads.
				cframe = cframe.addBinding( new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, exp.car ) );
exp = exp.cdr ;
				// After exp advances by one cdr, the second argument is bound to z127.
				cframe = cframe.addBinding( new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, exp.car ) );
exp = exp.cdr ;
				// The frame itself is returned as the Flowable, and Evaluate recovers it with
				// getHead and a cast to Frame.
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
	}

	/// <summary>
	/// Same matching and binding as com_ms_win32_SCROLLINFO_nPage; only the constant paired in
	/// Rewrite differs.
	/// </summary>
	public class com_ms_win32_SCROLLINFO_nPos : ClosureAtom
	{		
		public com_ms_win32_SCROLLINFO_nPos(Environment env):base(env){	}
		
		public override Flowable apply(Compound args, Flowable exp , Globals globals)
		{ 
			Environment inner_env = env; 
			inner_env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);

			return Evaluate(inner_env,globals ); }	
		
		public Flowable  Evaluate( Environment env, Globals globals )	
		{	
			Sexp __exp = env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8 ).getHead();
			Flowable __result = null; Frame cframe = PairFrame.nil;

			// Same order as above: functor pattern first, fallback second, FALSE only if both
			// fail.
			if(( __result=MatchFunctor( __exp,cframe,env,globals ) ) != KStream.theEmptyStream) { env = env.adjoin((Frame) __result.getHead()); return   Rewrite( env,globals ); }
			if(( __result=MatchOtherwise(__exp,cframe,env,globals )) != KStream.theEmptyStream ) { env = env.adjoin((Frame) __result.getHead()); return  Compound.nil; }
			return Globals.FALSE;
		}	
		
			public Flowable  MatchOtherwise( Sexp expr , Frame cframe , Environment env , Globals globals ){ return  cframe; }
		public Flowable  Rewrite( Environment env , Globals globals )
		{
			env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z14319 ).cross((InternalFunction) Compound.consFunc, Compound.nil) , null , globals).forceAllSolutions() ;
			// Identical to the nPage rewrite except that m4378 is the second element of the pair
			// passed to m16.
			return env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26 ).cross((InternalFunction) Compound.consFunc, Compound.nil) , null , globals ).cross((InternalFunction) Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m4378.cross((InternalFunction) Compound.consFunc, Compound.nil)  ) , null , globals ) ;
		}
		
		
		
		public Flowable MatchFunctor( Sexp exp , Frame cframe , Environment env , Globals globals )	
		{	
			// ((bind-function exp cframe env globals))
			
			if(  (exp = WfeHelper.wfeFunctorCheckExpression(exp ,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null ) return BindArguments(( (Compound) exp ).cdr, cframe, env , globals); 
			
			return KStream.theEmptyStream;
		}
		
		public Flowable   BindArguments( Compound exp , Frame cframe , Environment env , Globals globals )	
		{	
			// (2 exp)
			
			if( exp.Length() == 2 )
			{	
				// Bindings go in the same order as in the first class, m26 then z127, so a change
				// to one class's argument layout has to be repeated in all three.
				cframe = cframe.addBinding( new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, exp.car ) );
exp = exp.cdr ;
				cframe = cframe.addBinding( new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, exp.car ) );
exp = exp.cdr ;
				return cframe;
			}
			
			// A call with other than two arguments fails the functor match, and Evaluate falls
			// through to MatchOtherwise.
			return KStream.theEmptyStream;
		}
		
	}

	/// <summary>
	/// Third copy of the same pattern, differing from the other two only in the constant used in
	/// Rewrite.
	/// </summary>
	public class com_ms_win32_SCROLLINFO_nTrackPos : ClosureAtom
	{		
		public com_ms_win32_SCROLLINFO_nTrackPos(Environment env):base(env){	}
		
		public override Flowable apply(Compound args, Flowable exp , Globals globals)
		{ 
			Environment inner_env = env; 
			inner_env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);

			return Evaluate(inner_env,globals ); }	
		
		public Flowable  Evaluate( Environment env, Globals globals )	
		{	
			Sexp __exp = env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8 ).getHead();
			Flowable __result = null; Frame cframe = PairFrame.nil;

			// If MatchFunctor succeeds, Rewrite sees m26 through the adjoined frame; otherwise the
			// fallback result applies.
			if(( __result=MatchFunctor( __exp,cframe,env,globals ) ) != KStream.theEmptyStream) { env = env.adjoin((Frame) __result.getHead()); return   Rewrite( env,globals ); }
			if(( __result=MatchOtherwise(__exp,cframe,env,globals )) != KStream.theEmptyStream ) { env = env.adjoin((Frame) __result.getHead()); return  Compound.nil; }
			return Globals.FALSE;
		}	
		
			public Flowable  MatchOtherwise( Sexp expr , Frame cframe , Environment env , Globals globals ){ return  cframe; }
		public Flowable  Rewrite( Environment env , Globals globals )
		{
			env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z14319 ).cross((InternalFunction) Compound.consFunc, Compound.nil) , null , globals).forceAllSolutions() ;
			// Identical to the other two rewrites except that m4388 is paired with m32's result on
			// m26.
			return env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26 ).cross((InternalFunction) Compound.consFunc, Compound.nil) , null , globals ).cross((InternalFunction) Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m4388.cross((InternalFunction) Compound.consFunc, Compound.nil)  ) , null , globals ) ;
		}
		
		
		
		public Flowable MatchFunctor( Sexp exp , Frame cframe , Environment env , Globals globals )	
		{	
			// ((bind-function exp cframe env globals))
			
			if(  (exp = WfeHelper.wfeFunctorCheckExpression(exp ,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null ) return BindArguments(( (Compound) exp ).cdr, cframe, env , globals); 
			
			return KStream.theEmptyStream;
		}
		
		public Flowable   BindArguments( Compound exp , Frame cframe , Environment env , Globals globals )	
		{	
			// (2 exp)
			
			if( exp.Length() == 2 )
			{	
				// m26 receives the first of the two arguments; z127 receives the second below.
				cframe = cframe.addBinding( new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, exp.car ) );
exp = exp.cdr ;
				cframe = cframe.addBinding( new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, exp.car ) );
exp = exp.cdr ;
				return cframe;
			}
			
			// Returned for any argument count other than two.
			return KStream.theEmptyStream;
		}
		
	}
}
