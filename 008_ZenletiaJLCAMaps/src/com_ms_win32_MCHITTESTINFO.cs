/*
 * Implements a closure whose clause test accepts any input. apply binds the argument list under
 * xxxx.m12756, evaluateClauses takes its first value and calls matchFirst, which returns the given
 * PairFrame.nil unchanged and binds nothing. Unless that frame is the empty-stream object,
 * buildResult runs: it calls z112761 on the value of m14634 for effect, then returns z112763
 * applied to m12764's result on a no-argument z112765 call, followed by the constant
 * xxxxx.z114635. matchDefault and the FALSE return are reached only when that identity test fails.
 */
using System;
using Kablok = Zenletia.Kablok.Runtime;
using Kmatcher = Zenletia.Kablok.Runtime.matcher;
using KUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
using Kparser = Zenletia.Kablok.Runtime.parser;
using Ksexpressions = Zenletia.Kablok.Runtime.parser.sexpressions;
using Ksatoms = Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Kscompounds = Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Kenvironments = Zenletia.Kablok.Runtime.evaluator.environments;
using Kstreams = Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.JLCA.Maps {
	public class com_ms_win32_MCHITTESTINFO : Ksatoms.ClosureAtom {
		public com_ms_win32_MCHITTESTINFO(Kenvironments.Environment env) : base(env) {}
		
		#region Interface
		
		public override Kstreams.Flowable apply(Kscompounds.Compound args,Kstreams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
					Kenvironments.Environment argsframe = null ;
			argsframe = KUtils.mmpat( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env );
			return evaluateClauses(argsframe, globals);
		}
		
		#endregion
		
		#region Implementation
		public Kstreams.Flowable evaluateClauses(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Kenvironments.Environment callerenv= env;
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp _cls=callerenv.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Kstreams.Flowable __frames = null;
			{
				  Kenvironments.Frame init=Kenvironments.PairFrame.nil;
				  // The reference test against theEmptyStream is the only thing that can route
				  // control past buildResult, since matchFirst adds no condition of its own.
				  if((object)(__frames=matchFirst(_cls,Kenvironments.PairFrame.nil,callerenv,globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
				    callerenv=callerenv.adjoin( (Kenvironments.Frame)__frames.getHead() );
				    return buildResult(callerenv,globals);;
				  }else if((object)(__frames=matchDefault(_cls,Kenvironments.PairFrame.nil,callerenv,globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
				    callerenv=callerenv.adjoin( (Kenvironments.Frame)__frames.getHead() );
				    return Kscompounds.Compound.nil;;
				  }else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				
			}
			
		}
		public Kstreams.Flowable matchDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			return cframe;
			
			
		}
		
		
		public Kstreams.Flowable buildResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			// Forces every solution of z112761 applied to (m14634's value) and drops them, so its
			// effects happen before the result is built.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m14634).cross((Kstreams.InternalFunction) Kscompounds.Compound.consFunc,(Kstreams.Flowable) Kscompounds.Compound.nil),(Kstreams.Flowable)null,globals).forceAllSolutions();
			// No operand bindings are read here. z112765 is called with no arguments and m12764
			// with a list of that result. z112763 then gets m12764's result followed by the
			// constant xxxxx.z114635.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply((Kscompounds.Compound) Kscompounds.Compound.nil,(Kstreams.Flowable)null,globals).cross((Kstreams.InternalFunction) Kscompounds.Compound.consFunc,(Kstreams.Flowable) Kscompounds.Compound.nil),(Kstreams.Flowable)null,globals).cross((Kstreams.InternalFunction) Kscompounds.Compound.consFunc,((Ksexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114635).cross( (Kstreams.InternalFunction) Kscompounds.Compound.consFunc,(Kstreams.Flowable) Kscompounds.Compound.nil) ),(Kstreams.Flowable)null,globals);
			
		}
		
		
		/// <summary>
		/// Ignores expr and returns the caller's frame as the match result, so every input counts
		/// as matching and no new bindings are added.
		/// </summary>
		public Kstreams.Flowable matchFirst(Ksexpressions.Sexp expr, Kenvironments.Frame cframe, Kenvironments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			return cframe;
			
		}
		
		#endregion
	}
}
