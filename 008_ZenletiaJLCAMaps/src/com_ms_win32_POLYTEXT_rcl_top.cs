/*
 * Acts as a callable closure that pattern-matches its arguments and builds a result from one
 * recognised shape. apply binds the args, z12639 takes the head of the bound value, and z12641
 * with m2640 check its functor and arity, then bind its two arguments. That frame must be adjoined
 * before m2642 runs, because m2642 reads those bindings back by name.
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
	
	public class com_ms_win32_POLYTEXT_rcl_top : ClosureAtom
	{	
		public com_ms_win32_POLYTEXT_rcl_top( Environment env) : base(env)
		{ 
			}

		/// <summary>
		/// MUtils.mmpat binds args under the m8 key against the closure's own env, and only the
		/// returned environment is used for dispatch.
		/// </summary>
		public override  Flowable apply( Compound args,  Flowable exp,  Globals globals)
		{  Environment  env_r = null;
			env_r = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
			return z12639( env_r,  globals);
		}
		  
		/// <summary>
		/// Each matcher returns KStream.theEmptyStream for no match, or a frame that is cast back
		/// to Frame before it extends env. The two-argument shape is tried first, then the
		/// catch-all; if both fail, the result is Globals.FALSE.
		/// </summary>
		public Flowable z12639( Environment env, Globals globals)

		{ 
			Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
				  Flowable match = null;
				  Frame frame = PairFrame.nil;
				
				  if ((match = z12641(head, frame, env, globals)) != KStream.theEmptyStream)
				  {
				  	env = env.adjoin((Frame)match.getHead());
					return m2642(env, globals);
				  }
				  else if ((match = m2644(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
					{

					env = env.adjoin((Frame)match.getHead());
					return Compound.nil;

					}
				  else return Globals.FALSE;


		}




        /// <summary>
        /// The catch-all ignores expr and returns the frame it was given (here PairFrame.nil), so
        /// it adds no bindings.
        /// </summary>
        public Flowable m2644(Sexp expr, Frame cframe, Environment env, Globals globals)
              { return cframe;}
            
		
		/// <summary>
		/// First applies the z113 function to the z12563 value and forces every solution, keeping
		/// none of them. Then m16 is applied to a consFunc list of m32's result on the m26 binding,
		/// followed by the constant z12643.
		/// </summary>
		public Flowable m2642( Environment env, Globals globals)

		{ env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12563).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z12643).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals);
		}

		
		public Flowable z12641( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
              {
				  if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
				  {
					  return m2640(((Compound)exp).cdr, cframe, env, globals);
				  }
				  else return KStream.theEmptyStream;
              }
		
		/// <summary>
		/// Exactly two arguments are required. For a tail (a b), a is bound to m26 and b to z127. A
		/// tail of one or three items yields the empty stream, and the caller falls through to the
		/// catch-all.
		/// </summary>
		public Flowable m2640( Compound exp,  Frame cframe,  Environment env,  Globals globals)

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
