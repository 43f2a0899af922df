/*
 * Runs a closure that matches its arguments against m12756 and accepts a head expression with the
 * functor in z112777 and exactly two arguments. It binds those arguments to z112773 and m12774. It
 * then forces one side-effect call and returns z112779 applied to the first argument, paired with
 * the constant m17632. A head of any other shape yields Compound.nil from the default clause.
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
	
	public class com_ms_win32_MIDIPROPTIMEDIV_dwTimeDiv:ClosureAtom{
		
		public com_ms_win32_MIDIPROPTIMEDIV_dwTimeDiv(Environment env):base(env){
			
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
			// cframe is still PairFrame.nil here, so the binding frame starts empty. A match
			// adjoins the head of the resulting frame to env.
			if((result = matchFirstClause(expr, cframe,  env, globals))!=KStream.theEmptyStream){
				env = (Environment) env.adjoin((Frame) result.getHead());
				return solveFirstClause(env, globals);
			}
			// The default matcher returns its frame unchanged, which gives Compound.nil for
			// expressions that fail the first clause.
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
							 // The z112761 call on [m17612] is forced to all solutions for its
							 // effects; its value is discarded before the result is built.
							 env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761)
								
								.apply( 
									((  Sexp) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m17612))
									
										.cross(Compound.consFunc,  Compound.nil),
												 null, 
												globals).forceAllSolutions();
							// Returns z112763 applied to a two-element list: z112779's result on
							// [z112773's value], then the constant m17632.
							return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763)
								
								.apply( 
									env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779)
									
										.apply( 
											((  Sexp) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773))
											
												.cross(Compound.consFunc,  Compound.nil),
												 null, 
												globals)
										.cross(Compound.consFunc, 
											((  Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m17632)
											
												.cross(Compound.consFunc,  Compound.nil)),
												 null, 
												globals);
						}
						public Flowable  matchFirstClause(Sexp exp, Frame cframe, Environment env, Globals globals){
							// A null from wfeFunctorCheckExpression means the functor did not
							// match. On success only the argument tail is passed on for binding.
							if((exp = WfeHelper.wfeFunctorCheckExpression(exp, 
							((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)))!=null) return bindArguments(((Compound) exp).cdr, cframe, env, globals);
							return KStream.theEmptyStream;
						}
						public Flowable  bindArguments(Compound exp, Frame cframe, Environment env, Globals globals){
							// For f(x, y), x is bound under z112773 and y under m12774, in that
							// order. With any count other than two, nothing is bound.
							if(exp.Length()==2){
								cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Flowable) exp.car));
								exp = exp.cdr;
								cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable) exp.car));
								exp = exp.cdr;
								return cframe;
							}
							// The empty stream here makes evaluate skip the first clause.
							return KStream.theEmptyStream;
						}
		#endregion
		

	}}
