/*
 * Acts as a callable closure that matches its arguments against a two-argument form and builds its
 * result from the captured values. apply binds the args, z12649 takes their head, and z12651 with
 * m2650 check the functor against m30 and then bind both arguments. m2652 reads those bindings by
 * name, so it depends on the frame adjoined just before it.
 */
namespace Zenletia.JLCA.Maps
{
    using Zenletia.Kablok.Runtime.evaluator.environments;	
    using Zenletia.Kablok.Runtime.evaluator.streams;	
    using Zenletia.Kablok.Runtime.matcher;	
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;	
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;	
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
	
	public class com_ms_win32_POLYTEXT_uiFlags : ClosureAtom
	{	
		public com_ms_win32_POLYTEXT_uiFlags( Environment env) : base(env)
		{ 
			}

		/// <summary>
		/// mmpat places args under m8 in the environment returned for dispatch; the closure's env
		/// is the starting point.
		/// </summary>
		public override  Flowable apply( Compound args,  Flowable exp,  Globals globals)
		{  Environment  env_r = null;
			env_r = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
			return z12649( env_r,  globals);
		}
		  
		/// <summary>
		/// The first matcher that does not return KStream.theEmptyStream wins, and its frame
		/// extends env. The catch-all branch returns Compound.nil, and Globals.FALSE is left for
		/// when neither branch matches.
		/// </summary>
		public Flowable z12649( Environment env, Globals globals)

		{ 
			Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
				  Flowable match = null;
				  Frame frame = PairFrame.nil;
				
				  if ((match = z12651(head, frame, env, globals)) != KStream.theEmptyStream)
				  {
				  	env = env.adjoin((Frame)match.getHead());
					return m2652(env, globals);
				  }
				  else if ((match = m2654(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
					{

					env = env.adjoin((Frame)match.getHead());
					return Compound.nil;

					}
				  else return Globals.FALSE;


		}




        /// <summary>
        /// Matches anything by returning the supplied cframe untouched, which here is PairFrame.nil
        /// with no bindings.
        /// </summary>
        public Flowable m2654(Sexp expr, Frame cframe, Environment env, Globals globals)
              { return cframe;}
            
		
		/// <summary>
		/// The z113 call on the z12563 value is forced to all solutions purely for its effects, and
		/// its result is dropped. The returned value is m16 applied to m32's result on m26, consed
		/// ahead of the constant z12653.
		/// </summary>
		public Flowable m2652( Environment env, Globals globals)

		{ env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12563).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z12653).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals);
		}

		
		/// <summary>
		/// Gives the empty stream when wfeFunctorCheckExpression returns null; otherwise only the
		/// argument tail after the functor reaches m2650.
		/// </summary>
		public Flowable z12651( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
              {
				  if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
				  {
					  return m2650(((Compound)exp).cdr, cframe, env, globals);
				  }
				  else return KStream.theEmptyStream;
              }
		
		/// <summary>
		/// Binds the first argument to m26 and the second to z127 only when the tail has length 2.
		/// For (p q), m26 holds p and z127 holds q; any other length fails the match.
		/// </summary>
		public Flowable m2650( Compound exp,  Frame cframe,  Environment env,  Globals globals)

		{  if (  exp.Length() == 2)
				  {
					  cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, exp.car));
					  exp = exp.cdr;
					  cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, exp.car));
					  exp = exp.cdr;
					  return cframe;
				  }
				  else return KStream.theEmptyStream;

		}

	}
}
