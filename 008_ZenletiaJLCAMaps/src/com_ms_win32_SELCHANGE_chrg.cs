/*
 * Rewrites a call form. apply matches the arguments into an environment, and EvaluateRules takes
 * the head of the value bound to m8. If that head has functor m30 and exactly two arguments,
 * BuildResult runs three calls through z113 and then applies m16. Otherwise MatchDefault yields
 * Compound.nil, and Globals.FALSE is returned only if that rule also fails.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_SELCHANGE_chrg : ClosureAtom
	{
		public com_ms_win32_SELCHANGE_chrg( Environment env ) :base( env )
		{

			
		}

		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Environment matchEnv = null;
				
				// Matches args against pattern m8 on top of the closure's stored env, so later
				// lookups of m8 read the matched value.
				matchEnv =  (Environment) MUtils.mmpat( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, this.env );
				return	EvaluateRules( matchEnv,  globals);
			}
			public Flowable EvaluateRules(Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Sexp	head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
		
				Flowable SS0 = null;
				Frame cframe0 = PairFrame.nil;
				// Rules are tried in order, the functor rule first and then the default; a rule
				// fails by returning KStream.theEmptyStream.
				if( (SS0 = MatchFunctor( head, cframe0, env,  globals)) != KStream.theEmptyStream) {
					// BuildResult looks up m26, so the bindings made by BindArguments must be
					// adjoined to env before it runs.
					env = env.adjoin((Frame)SS0.getHead());
					
					return	BuildResult(env,  globals);
				
				}else if( (SS0 = MatchDefault( head, PairFrame.nil, env,  globals)) != KStream.theEmptyStream) {
					env = env.adjoin((Frame)SS0.getHead());
					
					return  Compound.nil;
				
				}return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					
			}
			public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{

				// Returns the frame it receives unchanged (PairFrame.nil from EvaluateRules) and
				// adds no bindings.
				return cframe;
				}
			public Flowable BuildResult(Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// Each of these three calls applies z113 to a list built by consing a looked-up
				// value onto nil. forceAllSolutions drives every solution before the result is
				// built, and the values are discarded.
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4462).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null,  globals).forceAllSolutions();
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z14181).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null,  globals).forceAllSolutions();
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z14463).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null,  globals).forceAllSolutions();
				
				{
						
				
				// m26 is consed onto nil and passed to m32; that result is consed onto the list
				// holding the constant m4474, and m16 is applied to the pair.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null,  globals).cross((InternalFunction)Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m4474).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null,  globals);

					 }
			}
			public Flowable MatchFunctor(Sexp exp0, Frame cframe0, Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
			
			{
				
				{
						
					// The check returns null when exp0 lacks functor m30; otherwise the cdr of the
					// checked form is its argument list.
					if( (exp0 = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp0, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null )
						return	BindArguments(((Compound)exp0).cdr, cframe0, env,  globals);
					else
						return	KStream.theEmptyStream;
				}
			}
			public Flowable BindArguments(Compound exp1, Frame cframe1, Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
			
			{
				
				// For arguments (a b), m26 is bound to a and z127 to b. One or three arguments
				// return the empty stream, which sends EvaluateRules to the default rule.
				if (exp1.Length() == 2){
	cframe1 = cframe1.addBinding(new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, (Flowable)exp1.car));exp1 = exp1.cdr;cframe1 = cframe1.addBinding(new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Flowable)exp1.car));exp1 = exp1.cdr;
					return cframe1;
				}else
					return KStream.theEmptyStream;
					
			}
	}
}
