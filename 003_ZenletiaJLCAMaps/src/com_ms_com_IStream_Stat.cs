/*
 * Implements a closure that pattern-matches its argument and rewrites it into new expressions
 * built from functions looked up in the environment. apply binds the arguments against a pattern.
 * m16944 then takes the head of the bound value and tries three matchers in turn: z116949, m16952
 * and z116955. Each matcher returns either a stream whose head is a Frame of bindings or
 * KStream.theEmptyStream; the first frame obtained is adjoined to the environment so the builder
 * code can read the bound pieces through lookupVariable. The first matcher chains sub-matchers
 * with flatmap and resumes through the call dispatch method with a saved state array.
 */
namespace Zenletia.JLCA.Maps
{
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Expr=Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.utils;
    
    /// <summary>
    /// Closure atom whose apply receives the argument list; the env handed to the base constructor
    /// is the one apply later matches the arguments against.
    /// </summary>
    public class com_ms_com_IStream_Stat:ClosureAtom
    {
        public com_ms_com_IStream_Stat (Environment env):base(env) {}
        /// <summary>
        /// Binds args against the pattern m13096 in the closure's environment and hands the
        /// resulting environment to m16944.
        /// </summary>
        public override Flowable apply (Compound args, Flowable exp, Globals globals) {
            Environment solution__;
            solution__ = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096,
                                      args, env);
            return m16944(solution__, globals);
        }

        /// <summary>
        /// Classifies the value bound to m13096 and builds a result for the first shape that
        /// matches. The order of the tests decides which branch wins, and only the head frame of a
        /// successful match is used, so any further solutions in the stream are ignored.
        /// </summary>
        public Flowable m16944 (Environment env, Globals globals) {
			Expr target;
            Environment env_, env__;
            
			// getHead takes the first element of the bound value as the expression to classify.
			target = env.lookupVariable(
							pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096).getHead();
					// Holder reused for each matcher's result; each result is compared with
					// KStream.theEmptyStream by reference.
					Flowable collected2630_ = null;
					collected2630_ = z116949(target,PairFrame.nil,env,globals);
					if (collected2630_!=KStream.theEmptyStream)
					{
						// Adjoining the frame makes m13158, m13108, z113109 and m13110 (bound by
						// m16946 and z116945) visible to the lookups below.
						env=env.adjoin((Frame) collected2630_.getHead());
						// Builds the result inside out. Each argument list is made with cross and
						// Compound.consFunc, ending in Compound.nil, and each looked-up function
						// is applied to it with a null expression and the shared globals. m13124
						// gets two items: m13164 of (z113129 of m13158, constant m16950), and
						// m13126 of (z114653 of z113129 of z113109, z113129 of m13110).
						return
							env.lookupVariable(
								pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13124).apply(
								
								env.lookupVariable(
									pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13164).apply(
								
									env.lookupVariable(
										pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(
									
										env.lookupVariable(
											pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158).cross(
												Compound.consFunc,Compound.nil
										),
										null,
										globals
									).cross(
										Compound.consFunc,
										((Expr) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m16950).cross(
											Compound.consFunc,
											Compound.nil
										)
									),
									null,
									globals
								).cross(
									Compound.consFunc,
									env.lookupVariable(
										pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13126).apply(
									
										env.lookupVariable(
											pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z114653).apply(
										
											env.lookupVariable(
												pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(
											
												env.lookupVariable(
													pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113109).cross(
														Compound.consFunc,Compound.nil
												),
												null,
												globals
											).cross(
												Compound.consFunc,
												Compound.nil
											),
											null,
											globals
										).cross(
											Compound.consFunc,
											env.lookupVariable(
												pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(
											
												env.lookupVariable(
													pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13110).cross(
														Compound.consFunc,Compound.nil
												),
												null,
												globals
											).cross(
												Compound.consFunc,
												Compound.nil
											)
										),
										null,
										globals
									).cross(
										Compound.consFunc,
										Compound.nil
									)
								),
								null,
								globals);
					}
					else if ((collected2630_ = m16952(target,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
					{
						// Second shape: a z113167 term with exactly two arguments, whose frame
						// supplies z113109 and m13110 to z116953.
						env_=env.adjoin((Frame) collected2630_.getHead());
						return z116953(env_,globals);
					}
					else if((collected2630_ = z116955(target,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
					{
						// z116955 does not inspect the target, so here the frame is adjoined and
						// Compound.nil is returned without reading any binding.
						env__=env.adjoin((Frame) collected2630_.getHead());
						return Compound.nil;
					}
					else
					{
						// Globals.FALSE signals that no matcher produced a frame.
						return Globals.FALSE;
					}
		}
		
		/// <summary>
		/// Matches any expression by returning the incoming frame unchanged, adding no bindings.
		/// </summary>
		public Flowable z116955 (Expr expr, Frame cframe,Environment env, Globals globals) {
					return cframe;
		}
		
		/// <summary>
		/// Runs a side-effecting call and only then builds and returns the result expression.
		/// </summary>
		public Flowable z116953 (Environment env, Globals globals) {
			// Wraps m14658 with MUtils.theexecuting under the name z114657 and applies it to
			// z113425 of z114659. forceAllSolutions drives every solution before the return value
			// is built, and the result of this call is discarded.
			MUtils.theexecuting(
			                    new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z114657,
			                                 Compound.nil
			                                ),
			                    env.lookupVariable(
			                                       pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m14658
			                                      )
			                   )
			       .apply(
			              env.lookupVariable(
			                                 pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113425
			                                ).apply(
			                                        env.lookupVariable(
			                                                           pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z114659
			                                                          ).cross(
			                                                                  Compound.consFunc,
			                                                                  Compound.nil
			                                                         ),
			                                        null,
			                                        globals).cross(
			                                                       Compound.consFunc,
			                                                       Compound.nil),
			              null,
			              globals
			             ).forceAllSolutions();
			// Returns m13168 applied to five items: Globals.TRUE, z113169 of m13170's result, the
			// constant m16950, an m13172 result, and m13100 of the constant m7352. The m13172 list
			// holds two parallel z113173 items. One combines z114661's result, z113175 of the
			// executed z113109 and m13100 of m16954. The other combines m13174's result, z113175
			// of the executed m13110 and m13190's result.
			return env.lookupVariable(
				pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13168).apply(
				((Expr) Globals.TRUE).cross(
					Compound.consFunc,
					env.lookupVariable(
						pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113169).apply(
						env.lookupVariable(
							pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13170).apply(
							Compound.nil,
							null,
							globals).cross(
								Compound.consFunc,
								Compound.nil),
						null,
						globals).cross(
							Compound.consFunc,
							((Expr) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m16950).cross(
								Compound.consFunc,
								env.lookupVariable(
									pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13172).apply(
									env.lookupVariable(
										pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113173).apply(
										env.lookupVariable(
											pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z114661).apply(
											Compound.nil,
											null,
											globals).cross(
												Compound.consFunc,
												env.lookupVariable(
													pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113175).apply(
													MUtils.theexecuting(
														new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13176,
														             Compound.nil),
														env.lookupVariable(
															pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113109)
													).cross(
														Compound.consFunc,
														Compound.nil),
													null,
													globals).cross(
														Compound.consFunc,
														env.lookupVariable(
															pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply(
															((Expr) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m16954).cross(
																Compound.consFunc,
																Compound.nil),
															null,
															globals).cross(
																Compound.consFunc,
																Compound.nil))),
										null,
										globals).cross(
											Compound.consFunc,
											env.lookupVariable(
												pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113173).apply(
												env.lookupVariable(
													pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13174).apply(
													Compound.nil,
													null,
													globals).cross(
														Compound.consFunc,
														env.lookupVariable(
															pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113175).apply(
															MUtils.theexecuting(
																new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13176,
																             Compound.nil),
																env.lookupVariable(
																	pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13110)
															).cross(
																Compound.consFunc,
																Compound.nil),
															null,
															globals).cross(
																Compound.consFunc,
																env.lookupVariable(
																	pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13190).apply(
																	Compound.nil,
																	null,
																	globals).cross(
																		Compound.consFunc,
																		Compound.nil))),
												null,
												globals).cross(
													Compound.consFunc,
													Compound.nil)),
									null,
									globals).cross(
										Compound.consFunc,
										env.lookupVariable(
											pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply(
											((Expr) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m7352).cross(
												Compound.consFunc,
												Compound.nil),
											null,
											globals).cross(
												Compound.consFunc,
												Compound.nil))))),
				null,
				globals);
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression returns null unless exp carries functor z113167. On a match
		/// the argument list goes to z116951; otherwise the result is theEmptyStream.
		/// </summary>
		public Flowable m16952 (Expr exp, Frame cframe, Environment env, Globals globals) {
        	if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113167))!=null)
        		return z116951(((Compound) exp).cdr,cframe,env,globals);
        	else
        		return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts exactly two arguments and binds them onto cframe. For example, args (x y) give
		/// z113109=x and m13110=y, while one or three args give theEmptyStream.
		/// </summary>
		public Flowable z116951 (Compound exp, Frame cframe, Environment env, Globals globals) {
        	if (exp.Length()==2)
			{
				cframe=cframe.addBinding(
										 new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113109,exp.car));
					exp=exp.cdr;
					cframe=cframe.addBinding(
										 new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13110,exp.car));
					exp=exp.cdr;
					return cframe;
				}
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// First-shape matcher: requires functor m13122 and delegates the argument list to m16948.
		/// </summary>
		public Flowable z116949 (Expr exp, Frame cframe,Environment env, Globals globals) {
        	if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13122))!=null)
        		return m16948(((Compound) exp).cdr,cframe,env,globals);
        	else
        		return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the first argument with z116947 and continues with the remaining arguments for
		/// each frame it yields. An empty argument list fails at once with theEmptyStream.
		/// </summary>
		public Flowable m16948 (Compound exp, Frame cframe,Environment env, Globals globals) {
			Flowable collected2630_;
			if (exp!=Compound.nil)
			{
				collected2630_ = z116947(exp.car,cframe,env,globals);
				// The GenericInternalFunction with label 0 stores exp.cdr, env and globals in its
				// state array. flatmap then passes each frame from z116947 to call as arg, which
				// forwards it to z116945.
				return collected2630_.flatmap(new GenericInternalFunction(this,0,new object[]{exp.cdr,env,globals}));
			} else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Checks the arguments left after the nested term; there must be exactly two, bound to
		/// z113109 and m13110. With z116947 this means the m13122 term has three arguments in all,
		/// as in (m13122 (z113161 a b) c d).
		/// </summary>
		public Flowable z116945 (Compound exp, Frame cframe,Environment env, Globals globals) {
        	if (exp.Length()==2)
			{
				cframe=cframe.addBinding(
										 new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113109,exp.car));
					exp=exp.cdr;
					cframe=cframe.addBinding(
										 new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13110,exp.car));
					exp=exp.cdr;
					return cframe;
				}
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires the first argument of the m13122 term to be a z113161 compound, whose arguments
		/// m16946 then binds.
		/// </summary>
		public Flowable z116947 (Expr exp, Frame cframe,Environment env, Globals globals) {
        	if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113161))!=null)
        		return m16946(((Compound) exp).cdr,cframe,env,globals);
        	else
        		return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds exactly two arguments to m13158 and m13108; any other count fails with
		/// theEmptyStream.
		/// </summary>
		public Flowable m16946 (Compound exp, Frame cframe, Environment env, Globals globals)
		{
        	if (exp.Length()==2)
			{
				cframe=cframe.addBinding(
										 new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158,exp.car));
					exp=exp.cdr;
					cframe=cframe.addBinding(
										 new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13108,exp.car));
					exp=exp.cdr;
					return cframe;
				}
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Continuation dispatch for GenericInternalFunction. Label 0 is the one created in m16948;
		/// its state must hold the remaining arguments, the environment and the globals in that
		/// order, and arg is the frame produced by z116947. Any other label returns null.
		/// </summary>
		public override Flowable call (int label, object[] state, Expr arg)
		{
			Flowable result;
			switch(label)
			{case 0:
				result=
					z116945((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
					break;
			default:
					result=null;
					break;
			}
			return result;
		}
    }
}
