/*
 * Runs one match-and-rewrite rule as a closure. apply binds the arguments under m8, and applyRule
 * matches the head of that value against the functor m30 with exactly two arguments, which are
 * bound as m26 and z127. On a match, applyPattern runs z113 for its effects, then applies m16 to
 * m32's result on m26 together with the constant z11665. With no match, the matchAny fallback
 * returns Compound.nil.
 */
namespace Zenletia.JLCA.Maps{
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions;	
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator;

	public class com_ms_win32_PAINTSTRUCT_reserved3
		: ClosureAtom
	{	
		public com_ms_win32_PAINTSTRUCT_reserved3( Environment env ) : base( env ) 
		{}
		
		/// <summary>
		/// MUtils.mmpat builds the environment from this closure's captured env, and applyRule
		/// reads m8 back from it.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment env = null;
env = MUtils.mmpat( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, this.env );
return applyRule(env,globals);
		}
		public Flowable applyRule( Environment env,Globals globals ) { 
			// Both matchers start from the empty PairFrame.nil, and the winning frame is adjoined
			// to env so that applyPattern can look up m26.
			Sexp fr = env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8 ).getHead();
Flowable pred_value; Frame start_frame = PairFrame.nil;
if ( (pred_value=matchPattern(fr,start_frame,env,globals))!=KStream.theEmptyStream ) {
env = env.adjoin((Frame)pred_value.getHead() );
return applyPattern(env,globals);}
else if ( (pred_value=matchAny(fr,PairFrame.nil,env,globals))!=KStream.theEmptyStream ) {
	env = env.adjoin((Frame)pred_value.getHead() );
return Compound.nil;}
else {return Globals.FALSE;}

		}
		/// <summary>
		/// Fallback that accepts any expression: it returns the given frame unchanged and adds no
		/// bindings.
		/// </summary>
		public Flowable matchAny( Sexp expr,Frame cframe,Environment env,Globals globals ) {
			return cframe; 
		}
		public Flowable applyPattern( Environment env,Globals globals ) { 
			// All solutions of z113 are forced and then discarded, so this call matters only for
			// its effects, which happen before m16 is evaluated.
			env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113 
).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z11545 ).cross( Compound.consFunc,Compound.nil ),null,globals ).forceAllSolutions();
			// Evaluated inside out: m32 is applied to a list holding m26's value, that result is
			// crossed with Compound.consFunc onto a list holding z11665, and m16 receives the
			// combined list.
			return env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26 ).cross( Compound.consFunc,Compound.nil ),null,globals ).cross( Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z11665).cross( Compound.consFunc,Compound.nil ) ),null,globals ) ;
		}
		public Flowable matchPattern( Sexp exp,Frame cframe,Environment env,Globals globals ) {
			// A null result from the functor check counts as no match and gives the empty stream.
			// Otherwise the cdr of the checked expression, cast to Compound, is its argument list.
			if ((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression( exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30 )	) != null )
						return matchPatternArgs(((Compound)(Sexp)exp).cdr,cframe,env,globals)	;
					else return KStream.theEmptyStream;
		}
		public Flowable matchPatternArgs( Compound exp,Frame cframe,Environment env,Globals globals ) {
			// For arguments (a b), m26 is bound to a and then z127 to b. One or three arguments
			// give the empty stream, and applyRule falls back to matchAny.
			if ( exp.Length() == 2 ) { cframe= cframe.addBinding(  new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26,(Flowable)exp.car ) );
						exp = exp.cdr ; 
						cframe= cframe.addBinding(  new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127,(Flowable)exp.car ) );
						exp = exp.cdr ; 
						return cframe;}
					else return KStream.theEmptyStream;
		}
	}
}
