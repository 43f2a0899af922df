/*
 * Runs a closure that matches its arguments against the pattern variable m12756 and takes the head
 * of that binding as the expression. It then picks a clause. The first matcher hands back the
 * frame it receives, so control normally goes to solveFirstClause. That method makes one call only
 * for its side effects and returns a second, nested call.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps
{
	
	public class com_ms_win32_MIDIPROPTIMEDIV:ClosureAtom{
		
		public com_ms_win32_MIDIPROPTIMEDIV(Environment env):base(env){
			
		}
		

		#region apply section
		public override Flowable apply(Compound args, Flowable exp, Globals globals)  {   
		 Environment matchEnv; 
		 matchEnv= MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
		 return evaluate(matchEnv,  globals);
		}
		public  Flowable evaluate( Environment env, Globals globals){
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			// The clause is taken unless the matcher returns KStream.theEmptyStream; the head of
			// the returned frame is adjoined to env before solving.
			if((result = matchFirstClause(expr, PairFrame.nil, env, globals))!=KStream.theEmptyStream){
				env = (Environment) env.adjoin((Frame) result.getHead());
				return solveFirstClause(env, globals);
			}
			// Reached only if the first matcher yielded the empty stream; this matcher also
			// returns its frame, and the clause answers Compound.nil.
			if((result = matchDefaultClause(expr, PairFrame.nil, env, globals))!=KStream.theEmptyStream){
				env = (Environment) env.adjoin((Frame) result.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		public Flowable  matchDefaultClause(Sexp expr, Frame cframe, Environment env, Globals globals){
			return cframe;
		}
						public  Flowable solveFirstClause( Environment env, Globals globals){
							 // Applies z112761 to a one-element list holding m17612's value.
							 // forceAllSolutions runs every solution and the result is discarded,
							 // so this runs before the returned call.
							 env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761)
								
								.apply( 
									((  Sexp) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m17612))
									
										.cross(Compound.consFunc,  Compound.nil),
												 null, 
												globals).forceAllSolutions();
							// Result: z112763 applied to a two-element list, first m12764 applied
							// to [z112765 applied to an empty list], then the constant z117613.
							return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763)
								
								.apply( 
									env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764)
									
										.apply( 
											env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765)
											
												.apply(Compound.nil, 
												null, 
												globals)
												.cross(Compound.consFunc,  Compound.nil),
												 null, 
												globals)
										.cross(Compound.consFunc, 
											((  Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z117613)
											
												.cross(Compound.consFunc,  Compound.nil)),
												 null, 
												globals);
						}
						/// <summary>
						/// Ignores expr and returns cframe as given, so any expression matches.
						/// </summary>
						public Flowable  matchFirstClause(Sexp expr, Frame cframe, Environment env, Globals globals){
							return cframe;
						}
		#endregion
		

	}}
