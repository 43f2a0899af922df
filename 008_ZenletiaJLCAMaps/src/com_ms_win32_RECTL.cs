/*
 * Evaluates a fixed chain of calls when applied as a closure. The argument list is bound to
 * pattern m8, and the head of that binding is offered to two matchers in turn. The first success
 * decides the reply. Both matchers return the frame they are given, so no new bindings come from
 * them, and the reply is built from variables already in the environment plus the constant z14087.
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

namespace Zenletia.JLCA.Maps
{
	
	public class com_ms_win32_RECTL : ClosureAtom
	{
		public com_ms_win32_RECTL(Environment env):base(env)
		{
		}
		
		/// <summary>
		/// Matching uses env, the environment given to the constructor, and the resulting env2 is
		/// the only state handed on to z14083.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env2 = null;
			env2 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
			return z14083(env2, globals);
		}
		public Flowable z14083(Environment env, Globals globals) 
		{
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Flowable retVal = null;
			Frame cframe = PairFrame.nil;
			// Matchers are tried in order, and the first whose result is not
			// KStream.theEmptyStream wins. The head of its frame is adjoined to env before that
			// branch runs.
			if ((retVal = m4084(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) retVal.getHead());
				return z14085(env, globals);
			}
			if ((retVal = m4088(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) retVal.getHead());
				return Compound.nil;
			}
			// Reached only when both matchers return the empty stream.
			return Globals.FALSE;
		}
		/// <summary>
		/// Accepts any expression by returning cframe unchanged. m4084 below does the same.
		/// </summary>
		public Flowable m4088(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable z14085(Environment env, Globals globals) 
		{
			// z113 gets a one-element list holding the value of m4086. forceAllSolutions drives
			// that call to the end and drops its result, so this call must come before the return
			// expression.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4086).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
			// m18 is called with no arguments. Its result, wrapped in a one-element list, goes to
			// z117, and that result is consed in front of z14087 to form the two-element argument
			// list for m16.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(
			                                                                                                                                                  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117).apply(
			                                                                                                                                                                                                                                                        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z14087).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
		}
		public Flowable m4084(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	}
}
