/*
 * Rewrites one call form. apply runs MUtils.mmpat over the arguments, which yields an environment
 * where z118155 holds the expression to match. That expression is checked for functor m18188, a
 * two-part target as its first argument and exactly nine further arguments, each bound by name.
 * The chain runs MatchAndRewrite, MatchCallPattern, MatchCallArguments, MatchTarget and
 * BindTarget, then reaches BindArguments through flatmap and the label-0 dispatcher, and each step
 * returns a binding frame or KStream.theEmptyStream. On a match, RewriteCall builds the
 * replacement from the environment extended with the first frame.
 */
using System;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps 

{
	/// <summary>
	/// A ClosureAtom subclass whose apply entry point runs the match and rewrite; it declares no
	/// fields of its own.
	/// </summary>
	public class com_ms_win32_Ole32_CoSetProxyBlanket : ClosureAtom
	{
		/// <summary>
		/// The env passed to the base is the one apply later reads as env when it calls
		/// MUtils.mmpat.
		/// </summary>
		public com_ms_win32_Ole32_CoSetProxyBlanket(Environment env):
		base(env){
		}
		
		/// <summary>
		/// exp is not read; only args and globals feed the match.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			// mmpat returns an environment rather than a frame, and MatchAndRewrite reads the
			// pattern from z118155 in it, so that name must be bound there.
			Environment args_CSTALL = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155,args,env);return MatchAndRewrite(args_CSTALL, globals);
			
		}
		/// <summary>
		/// getHead takes only the first value that z118155 is bound to as the expression to match.
		/// </summary>
		public Flowable MatchAndRewrite(Environment env, Globals globals){Sexp pat = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			// Each matcher starts from the empty frame PairFrame.nil and returns a stream of
			// frames. A non-empty result means success, and only its first frame is used, so any
			// later matches in the stream are ignored.
			Flowable ret;Frame cframe = PairFrame.nil;if((ret=MatchCallPattern(pat,cframe,env,globals))!=KStream.theEmptyStream)
			{
				// Adjoining the frame makes m18172, z118173 and the nine argument names visible to
				// the lookupVariable calls in RewriteCall.
				env = env.adjoin((Frame) ret.getHead());
				return RewriteCall(env, globals);
			}
			else if((ret=MatchAnything(pat,cframe,env,globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) ret.getHead());
				// On the fallback path the call maps to Compound.nil, and the adjoined frame holds
				// no bindings from BindTarget or BindArguments.
				return Compound.nil;
			}
			
			// Reached only when both matchers return KStream.theEmptyStream; MatchAnything,
			// defined next, hands back the frame it is given unchanged.
			return Globals.FALSE;
		}public  Flowable MatchAnything(Sexp expr, Frame cframe, Environment env, Globals globals){return  cframe;}
		/// <summary>
		/// Two calls run first for their effects: m18160 on a one-element list holding m21524, then
		/// m21538 on a list holding the target part bound as m18172. forceAllSolutions drives each
		/// stream to completion, and their results are discarded.
		/// </summary>
		public Flowable RewriteCall(Environment env, Globals globals){env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21524).cross((InternalFunction) Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross((InternalFunction) Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			// The result is z118191 applied to a two-element list. The first element is m18162
			// applied to (z118163 applied to m18164's result with no arguments) followed by the
			// constant z121883. The second is m18192 applied to the nine bound arguments, each
			// wrapped by m18178, in the order m18740, z118741, m18742, z118743, m18744, m21676,
			// z121677, m21790, z121791. Each cross with Compound.consFunc conses an element onto
			// the list after it, ending in Compound.nil.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil,null,globals).cross((InternalFunction) Compound.consFunc,Compound.nil),null,globals).cross((InternalFunction) Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z121883.cross((InternalFunction) Compound.consFunc,Compound.nil)),null,globals).cross((InternalFunction) Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18740).cross((InternalFunction) Compound.consFunc,Compound.nil),null,globals).cross((InternalFunction) Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118741).cross((InternalFunction) Compound.consFunc,Compound.nil),null,globals).cross((InternalFunction) Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18742).cross((InternalFunction) Compound.consFunc,Compound.nil),null,globals).cross((InternalFunction) Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118743).cross((InternalFunction) Compound.consFunc,Compound.nil),null,globals).cross((InternalFunction) Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18744).cross((InternalFunction) Compound.consFunc,Compound.nil),null,globals).cross((InternalFunction) Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21676).cross((InternalFunction) Compound.consFunc,Compound.nil),null,globals).cross((InternalFunction) Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z121677).cross((InternalFunction) Compound.consFunc,Compound.nil),null,globals).cross((InternalFunction) Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21790).cross((InternalFunction) Compound.consFunc,Compound.nil),null,globals).cross((InternalFunction) Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z121791).cross((InternalFunction) Compound.consFunc,Compound.nil),null,globals).cross((InternalFunction) Compound.consFunc,Compound.nil))))))))),null,globals).cross((InternalFunction) Compound.consFunc,Compound.nil)),null,globals);
		}
		/// <summary>
		/// The expression must carry functor m18188 and a non-empty argument list, and its first
		/// argument is matched as the target. flatmap passes each frame from that match to call
		/// with label 0, and the state array carries the remaining arguments, env and globals.
		/// </summary>
		public Flowable MatchCallPattern(Sexp exp, Frame cframe, Environment env, Globals globals){if((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188))!=null) return MatchCallArguments (((Compound)exp).cdr,cframe,env,globals); else return KStream.theEmptyStream;}public  Flowable MatchCallArguments(Compound exp, Frame cframe, Environment env, Globals globals){if(exp != Compound.nil)return MatchTarget(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,0,new object[]{exp.cdr,env,globals}));else return KStream.theEmptyStream;}
		/// <summary>
		/// Exactly nine arguments must remain after the target, so a ten-argument call passes while
		/// eight or ten remaining give the empty stream. addBinding returns the extended frame, and
		/// the reassignment to cframe is what keeps each binding.
		/// </summary>
		public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals){if(exp.Length() == 9){cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18740,exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118741,exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18742,exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118743,exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18744,exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21676,exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z121677,exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21790,exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z121791,exp.car));
					exp = exp.cdr;
					// The finished frame is returned directly as the single result that flatmap
					// collects.
					return cframe;
					
			}else return KStream.theEmptyStream;}
		/// <summary>
		/// The target must be a compound with functor m18176; anything else gives the empty stream
		/// and fails the whole call match.
		/// </summary>
		public Flowable MatchTarget(Sexp exp, Frame cframe, Environment env, Globals globals){if((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176))!=null) return BindTarget (((Compound)exp).cdr,cframe,env,globals); else return KStream.theEmptyStream;}
		/// <summary>
		/// The target needs exactly two parts, bound in order to m18172 and z118173; a target with
		/// three parts, for example, returns the empty stream.
		/// </summary>
		public Flowable BindTarget(Compound exp, Frame cframe, Environment env, Globals globals){if(exp.Length() == 2){cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172,exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173,exp.car));
					exp = exp.cdr;
					return cframe;
					
			}else return KStream.theEmptyStream;}
		/// <summary>
		/// Dispatcher for the GenericInternalFunction created in MatchCallArguments: label 0 passes
		/// the frame from MatchTarget, given as arg, to BindArguments, and any other label returns
		/// null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg){Flowable result=null;
			switch(label){
			// The state indices follow the array built in MatchCallArguments: the remaining
			// arguments, then the environment, then globals.
			case 0: result = BindArguments((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
				break;
				}return result;}}
}
