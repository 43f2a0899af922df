/*
 * Rewrites a call form in the same way as the class above, except that the built result ends with
 * the constant m4192. The head of the value matched to m8 must have functor m30 and two arguments.
 * On a match, z113 is first applied to three looked-up values for their effects, and the result is
 * then returned. On no match, the default rule gives Compound.nil.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_SELCHANGE_nmhdr : ClosureAtom
	{
		public com_ms_win32_SELCHANGE_nmhdr( Environment env ) :base( env )
		{

			
		}

		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Environment matchEnv = null;
				
				// The pattern match runs against this.env, the environment captured by the
				// constructor, and yields the environment used by every later lookup.
				matchEnv =  (Environment) MUtils.mmpat( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, this.env );
				return	EvaluateRules( matchEnv,  globals);
			}
			public Flowable EvaluateRules(Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// Only the first element of the m8 value is tested by the rules.
				Sexp	head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
		
				Flowable SS0 = null;
				Frame cframe0 = PairFrame.nil;
				// A non-empty result means the functor and arity checks passed, and its head
				// carries the new bindings.
				if( (SS0 = MatchFunctor( head, cframe0, env,  globals)) != KStream.theEmptyStream) {
					env = env.adjoin((Frame)SS0.getHead());
					
					return	BuildResult(env,  globals);
				
				}else if( (SS0 = MatchDefault( head, PairFrame.nil, env,  globals)) != KStream.theEmptyStream) {
					env = env.adjoin((Frame)SS0.getHead());
					
					// This branch ignores the adjoined env and returns an empty list instead of
					// FALSE.
					return  Compound.nil;
				
				}return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					
			}
			public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{

				// This default rule adds no bindings, and it fails only if the frame passed in is
				// the empty stream.
				return cframe;
				}
			public Flowable BuildResult(Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// z113 is applied three times in a fixed order to one-element lists of m4462,
				// z14181 and z14463. Forcing all solutions runs each call to completion, and the
				// results are discarded.
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4462).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null,  globals).forceAllSolutions();
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z14181).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null,  globals).forceAllSolutions();
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z14463).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null,  globals).forceAllSolutions();
				
				{
						
				
				// The result is m16 applied to a two-element list: m32 applied to a list of m26,
				// followed by the constant m4192.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null,  globals).cross((InternalFunction)Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m4192).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null,  globals);

					 }
			}
			public Flowable MatchFunctor(Sexp exp0, Frame cframe0, Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
			
			{
				
				{
						
					// A null result means the head lacks functor m30, so the rule fails with the
					// empty stream.
					if( (exp0 = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp0, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null )
						return	BindArguments(((Compound)exp0).cdr, cframe0, env,  globals);
					else
						return	KStream.theEmptyStream;
				}
			}
			public Flowable BindArguments(Compound exp1, Frame cframe1, Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
			
			{
				
				// With exactly two arguments, the first is bound to m26 and the second to z127.
				// Any other count fails the rule.
				if (exp1.Length() == 2){
	cframe1 = cframe1.addBinding(new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, (Flowable)exp1.car));exp1 = exp1.cdr;cframe1 = cframe1.addBinding(new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Flowable)exp1.car));exp1 = exp1.cdr;
					return cframe1;
				}else
					return KStream.theEmptyStream;
					
			}
	}
}
