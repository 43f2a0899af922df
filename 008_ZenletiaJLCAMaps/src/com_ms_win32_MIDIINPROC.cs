/*
 * Implements a callable closure that pattern-matches its argument list and then picks one of two
 * fixed branches based on the head of the matched value. apply binds the arguments against the
 * pattern kept under m12756 and passes the resulting environment to z117377. z117377 runs the
 * matcher m17378; when it yields a frame, z117377 adjoins that frame and hands off to z117379,
 * which evaluates a nested call chain through functions looked up in the environment. If m17378
 * yields no frame, m17382 gives an empty list, and Globals.FALSE is returned only when neither
 * yields a frame.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.Maps {
	public class com_ms_win32_MIDIINPROC:ClosureAtom {
		public com_ms_win32_MIDIINPROC(Environment env):base(env){
		}
		/// <summary>
		/// Matches the incoming arguments against the m12756 pattern; every later lookup uses the
		/// resulting environment, not the closure's own env.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals){
			Environment matchEnv;
			matchEnv=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,args,env);
			return z117377(matchEnv,globals);
		}
		public Flowable z117377(Environment env,Globals globals){
			Sexp head=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable result=null;
			 // m17378 ignores expr and returns the frame it is given, so this branch is taken
			 // unless that frame is itself the empty stream; only the first frame of a result is
			 // adjoined.
			 if((result=m17378(head,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
				env=env.adjoin((Frame)result.getHead());
				return z117379(env,globals);
			}
			else if((result=m17382(head,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
				env=env.adjoin((Frame)result.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		public Flowable m17382(Sexp expr,Frame cframe,Environment env,Globals globals){
			return cframe;
		}
		public Flowable z117379(Environment env,Globals globals){
			// Calls the z112761 function with the one-element list (value of m17380), forces every
			// solution and drops the result; it runs first, so its effects precede the returned
			// call.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m17380).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).forceAllSolutions();
			// Returns z112763 applied to (m12764 applied to (z112765 applied to no arguments),
			// z117381); each cross with consFunc conses a value onto a tail, so x.cross(cons, nil)
			// is the list (x).
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply((Compound)Compound.nil,(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z117381).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals);
		}
		public Flowable m17378(Sexp expr,Frame cframe,Environment env,Globals globals){
			return cframe;
		}
	}
}
