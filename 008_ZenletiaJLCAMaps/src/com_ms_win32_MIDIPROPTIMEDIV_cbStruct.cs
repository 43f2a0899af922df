/*
 * Runs a closure that matches its arguments against m12756 and checks the head expression for the
 * functor in z112777 with exactly two arguments. On a match it binds the first argument to z112773
 * and the second to m12774. It then makes one side-effect call and returns z112779 applied to the
 * first argument, paired with the constant z117585. Any other shape falls to the default clause.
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
	
	public class com_ms_win32_MIDIPROPTIMEDIV_cbStruct:ClosureAtom{
		
		public com_ms_win32_MIDIPROPTIMEDIV_cbStruct(Environment env):base(env){
			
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
			// The frame built by bindArguments is adjoined to env, which is how z112773 becomes
			// visible to solveFirstClause.
			if((result = matchFirstClause(expr, PairFrame.nil, env, globals))!=KStream.theEmptyStream){
				env = (Environment) env.adjoin((Frame) result.getHead());
				return solveFirstClause(env, globals);
			}
			// The default matcher returns the frame it is given, so an expression of the wrong
			// shape gets Compound.nil rather than FALSE.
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
							 // The z112761 call on [m17612] is fully forced and its value dropped;
							 // only its effects matter.
							 env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761)
								
								.apply( 
									((  Sexp) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m17612))
									
										.cross(Compound.consFunc,  Compound.nil),
												 null, 
												globals).forceAllSolutions();
							// Returns z112763 applied to two items: z112779 applied to [z112773's
							// bound value], and the constant z117585.
							return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763)
								
								.apply( 
									env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779)
									
										.apply( 
											((  Sexp) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773))
											
												.cross(Compound.consFunc,  Compound.nil),
												 null, 
												globals)
										.cross(Compound.consFunc, 
											((  Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z117585)
											
												.cross(Compound.consFunc,  Compound.nil)),
												 null, 
												globals);
						}
						public Flowable  matchFirstClause(Sexp exp, Frame cframe, Environment env, Globals globals){
							// wfeFunctorCheckExpression returns null when the functor check fails.
							// Otherwise the cdr holds the arguments after the functor.
							if((exp = WfeHelper.wfeFunctorCheckExpression(exp, 
							((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)))!=null) return bindArguments(((Compound) exp).cdr, cframe, env, globals);
							return KStream.theEmptyStream;
						}
						public Flowable  bindArguments(Compound exp, Frame cframe, Environment env, Globals globals){
							// Exactly two arguments are required. For f(a, b), z112773 is bound to
							// a and m12774 to b. For f(a) or f(a, b, c), the empty stream is
							// returned and no bindings are kept.
							if(exp.Length()==2){
								cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Flowable) exp.car));
								exp = exp.cdr;
								cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable) exp.car));
								exp = exp.cdr;
								return cframe;
							}
							return KStream.theEmptyStream;
						}
		#endregion
		

	}}
