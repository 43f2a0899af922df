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
	#region predicate handler atom: hItemHandle
	/// <summary>
	/// Rule handler for a reference to the hItemHandle field; matches a two-element argument list
	/// under the functor in m5258, and on a match evaluates the rewrite with constant m5704.
	/// </summary>
	public class com_ms_win32_HELPINFO_hItemHandle: ClosureAtom 
	{
		 /// <summary>
		///  Constructor
		/// </summary>
		/// <param name="env"></param> The SC++ environment
		public com_ms_win32_HELPINFO_hItemHandle (Environment env): base(env)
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
			 // Binds the incoming args to the m5224 variable in a new environment, so m5700 reads
			 // its input from there rather than from args directly.
			 newEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env);
			 return m5700(newEnv, globals);
		}
		
		/// <summary>
		///  Body for the handler.
		/// </summary>
		/// <param name="env"></param> The SC++ environment
		/// <returns></returns>
        public Flowable m5700(Environment env, Globals globals)
		{
			Sexp _P4Exp;
			Flowable _Flowable;
			
			// Only the head of the bound args is matched; any further elements of the list are not
			// examined.
			_P4Exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
			Frame _P4Frame = PairFrame.nil;
			// Matching the head is tried first; a non-empty stream carries the bindings frame as
			// its head, and adjoining it exposes z15255 and z15241 to the rewrite body.
			if ((_Flowable = m5702(_P4Exp, _P4Frame, env, globals)) != KStream.theEmptyStream){
				env = env.adjoin((Frame)_Flowable.getHead());
			    return z15703(env, globals);
			}
			else if ((_Flowable = z15705(_P4Exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream){
				env = env.adjoin((Frame)_Flowable.getHead());
			    return Compound.nil;
			}
			else return Globals.FALSE;
		} // end of method m5700
		
		/// <summary>
		///  Optimization for push down failure.
		/// </summary>
		/// <param name="expr"></param> 
		/// <param name="cframe"></param> 
		/// <param name="env"></param> 
		/// <returns></returns>
        public Flowable z15705(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		///  True Branch Body for the cut branch.
		/// </summary>
		/// <param name="env"></param> 
		/// <returns></returns>
        public Flowable z15703(Environment env, Globals globals)
		{
			// The two z15229 calls run for their effect only; forceAllSolutions drains each stream
			// so the effect happens now, before the rewrite result is built below.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5664).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15665).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),null, globals).forceAllSolutions();
			// The result is z15231 applied to a two-element list: m5260 applied to the z15255
			// binding, followed by the constant m5704.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),null, globals).cross((InternalFunction)Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.m5704.cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),null, globals);
		}
		
		/// <summary>
		///  Method used to match the head expression
		/// </summary>
		/// <param name="exp"></param> the expression
		/// <param name="cframe"></param> the last frame
		/// <param name="env"></param> The SC++ environment
		/// <returns></returns>
        public Flowable m5702(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null from the functor check means the head is not of the expected form, reported
			// as the empty stream so m5700 tries the next branch.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null )
				return z15701(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		///  Analyze/Execute method for the rule
		/// </summary>
		/// <param name="exp"></param> the expression
		/// <param name="cframe"></param> the last frame
		/// <param name="env"></param> The SC++ environment
		/// <returns></returns>
        public Flowable z15701(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are required; the first is bound to z15255 and the second to
			// z15241, so a list of any other length does not match.
			if (exp.Length() == 2){
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241,exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		} // end of method z15701
	} // end of class com_ms_win32_HELPINFO_hItemHandle
	#endregion
}
