/*
 * Acts as a callable closure that recognises one two-argument form of its input and computes a
 * result from the matched arguments. apply binds args, z12659 takes the bound head, and z12661 and
 * m2660 validate the functor and arity while binding both arguments. m2662 then reads those names
 * from the adjoined environment, so matching must precede it.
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
	
	public class com_ms_win32_POLYTEXT_x : ClosureAtom
	{	
		public com_ms_win32_POLYTEXT_x( Environment env) : base(env)
		{ 
			}

		/// <summary>
		/// mmpat binds the caller's args under m8, starting from the closure's env. Every later
		/// lookup goes through the environment it returns.
		/// </summary>
		public override  Flowable apply( Compound args,  Flowable exp,  Globals globals)
		{  Environment  env_r = null;
			env_r = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
			return z12659( env_r,  globals);
		}
		  
		/// <summary>
		/// Matchers signal failure with KStream.theEmptyStream; on success the frame from getHead()
		/// is adjoined to env. The specific shape is tried before the catch-all z12663, and
		/// Globals.FALSE is returned only if both fail.
		/// </summary>
		public Flowable z12659( Environment env, Globals globals)

		{ 
			Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
				  Flowable match = null;
				  Frame frame = PairFrame.nil;
				
				  if ((match = z12661(head, frame, env, globals)) != KStream.theEmptyStream)
				  {
				  	env = env.adjoin((Frame)match.getHead());
					return m2662(env, globals);
				  }
				  else if ((match = z12663(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
					{

					env = env.adjoin((Frame)match.getHead());
					return Compound.nil;

					}
				  else return Globals.FALSE;


		}




        /// <summary>
        /// Always matches in effect: it returns the given cframe, here PairFrame.nil, so no
        /// variables are added.
        /// </summary>
        public Flowable z12663(Sexp expr, Frame cframe, Environment env, Globals globals)
              { return cframe;}
            
		
		/// <summary>
		/// Runs z113 on the z12563 value and forces all its solutions, discarding them. Then it
		/// returns m16 applied to m32's result on the m26 binding, consed with the constant m2544.
		/// </summary>
		public Flowable m2662( Environment env, Globals globals)

		{ env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12563).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m2544).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals);
		}

		
		/// <summary>
		/// A null from the m30 functor check means no match; otherwise the cdr, without the
		/// functor, goes to m2660.
		/// </summary>
		public Flowable z12661( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
              {
				  if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
				  {
					  return m2660(((Compound)exp).cdr, cframe, env, globals);
				  }
				  else return KStream.theEmptyStream;
              }
		
		/// <summary>
		/// The arity must be exactly 2. With tail (u v), u is bound to m26 and v to z127 over
		/// cframe; a tail of length 0, 1 or 3 returns the empty stream.
		/// </summary>
		public Flowable m2660( Compound exp,  Frame cframe,  Environment env,  Globals globals)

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
