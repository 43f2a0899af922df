using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.JLCA.Maps
{
	#region predicate handler atom: iCtrlId
	/// <summary>
	/// Rule handler for a reference to the iCtrlId field; same shape as the other field rules,
	/// differing only in the constant m5724 used when building the result.
	/// </summary>
	public class com_ms_win32_HELPINFO_iCtrlId: ClosureAtom 
	{
		 /// <summary>
		///  Constructor
		/// </summary>
		/// <param name="env"></param> The SC++ environment
		public com_ms_win32_HELPINFO_iCtrlId (Environment env): base(env)
		{
		}
		
		/// <summary>
		///  Class application
		/// </summary>
		/// <param name="args"></param> the args for class application
		/// <param name="exp"></param> the expression
		/// <param name="globals"></param> the global state
		/// <returns></returns>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newEnv = null;
			 // Binds the incoming args to m5224 so the body looks them up through the environment.
			 newEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env);
			 return m5720(newEnv, globals);
		}
		
		/// <summary>
		///  Body for the handler.
		/// </summary>
		/// <param name="env"></param> The SC++ environment
		/// <returns></returns>
        public Flowable m5720(Environment env, Globals globals)
		{
			Sexp _P4Exp;
			Flowable _Flowable;
			
			_P4Exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
			Frame _P4Frame = PairFrame.nil;
			// A matched head adjoins its bindings before z15723 runs, which reads z15255 from the
			// environment.
			if ((_Flowable = m5722(_P4Exp, _P4Frame, env, globals)) != KStream.theEmptyStream){
				env = env.adjoin((Frame)_Flowable.getHead());
			    return z15723(env, globals);
			}
			else if ((_Flowable = z15725(_P4Exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream){
				env = env.adjoin((Frame)_Flowable.getHead());
			    return Compound.nil;
			}
			else return Globals.FALSE;
		} // end of method m5720
		
		/// <summary>
		///  Optimization for push down failure.
		/// </summary>
		/// <param name="expr"></param> 
		/// <param name="cframe"></param> 
		/// <param name="env"></param> 
		/// <returns></returns>
        public Flowable z15725(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		///  True Branch Body for the cut branch.
		/// </summary>
		/// <param name="env"></param> 
		/// <returns></returns>
        public Flowable z15723(Environment env, Globals globals)
		{
			// Forced for effect in this order before the result is built; the values are
			// discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5664).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15665).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),null, globals).forceAllSolutions();
			// Builds z15231 applied to (m5260 applied to the z15255 binding, m5724).
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),null, globals).cross((InternalFunction)Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.m5724.cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),null, globals);
		}
		
		/// <summary>
		///  Method used to match the head expression
		/// </summary>
		/// <param name="exp"></param> the expression
		/// <param name="cframe"></param> the last frame
		/// <param name="env"></param> The SC++ environment
		/// <returns></returns>
        public Flowable m5722(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null from the functor check means no match, returned as the empty stream.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null )
				return z15721(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		///  Analyze/Execute method for the rule
		/// </summary>
		/// <param name="exp"></param> the expression
		/// <param name="cframe"></param> the last frame
		/// <param name="env"></param> The SC++ environment
		/// <returns></returns>
        public Flowable z15721(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments match: the first is bound to z15255 and the second to z15241.
			if (exp.Length() == 2){
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241,exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		} // end of method z15721
	} // end of class com_ms_win32_HELPINFO_iCtrlId
	#endregion
}
