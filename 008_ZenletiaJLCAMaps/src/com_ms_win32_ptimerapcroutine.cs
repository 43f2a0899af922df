/*
 * Implements a closure that rewrites the first element of its argument into one fixed call,
 * whatever that element looks like. apply binds the argument compound under m8, and z13543 tries
 * m3544, then m3548. Both return the empty frame they receive without looking at the expression.
 * When the first one's result is not the empty stream, z13545 runs z113 on m3546's value for its
 * effects. It then returns m16 applied to z117's result on m18() together with the constant
 * z13547.
 */
using System;
using Zenletia.JLCA.Maps;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// A ClosureAtom with no pattern variables: its matchers add no bindings, and z13545 reads only
	/// fixed symbols from env.
	/// </summary>
	public class com_ms_win32_PTIMERAPCROUTINE : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public com_ms_win32_PTIMERAPCROUTINE(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		/// <summary>
		/// Binds args under m8 on top of the closure's environment into env1 and hands it to
		/// z13543.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env1 = null;
			
			env1 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env); 
			return 
				z13543(env1, globals);
			
		}
		
		/// <summary>
		/// Same dispatch shape as a pattern-matching closure: the first matcher leads to the
		/// rewrite, the second to Compound.nil, and failure of both to Globals.FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z13543(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
			if((tmp = m3544(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// The adjoined frame comes from m3544, which returns PairFrame.nil unchanged, so
				// no new bindings are added.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp.getHead());
				return 
					z13545(env, globals);
			}
			else if((tmp = m3548(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// Reached only when m3544's result is the empty stream; this branch returns
				// Compound.nil.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp.getHead());
				return 
					Compound.nil;
			}
			else
				return 
					Globals.FALSE;
		}
		/// <summary>
		/// Fallback matcher that ignores expr and returns cframe unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m3548(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
			
		}
		/// <summary>
		/// Runs one side-effect call, then evaluates the fixed rewrite.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z13545(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// z113 is applied to a one-element list holding m3546's value; forceAllSolutions
			// drains the stream so its effects complete first, and the result is discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m3546).cross(Compound.consFunc, Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).forceAllSolutions();
			// m18 is applied to an empty argument list, z117 wraps that result in a one-element
			// list, and m16 receives (z117 result, constant z13547).
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18).apply(Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross(Compound.consFunc, Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross(Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z13547).cross(Compound.consFunc, Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		
		/// <summary>
		/// Primary matcher; it accepts any expression by returning the given cframe unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m3544(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
			
		}
	}
}
