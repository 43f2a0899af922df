/*
 * Implements a closure that matches the first element of its argument against one fixed term shape
 * and rewrites it into a new call. apply binds the argument compound under m8, and m3530 tries the
 * structural matcher first. That matcher needs functor m232 with five arguments, the first being
 * an m30 term of exactly two. The chain z13535 → m3534 → z13533 → m3532 fills a Frame, and flatmap
 * continues through call label 0 into z13531 for the other four. A match is adjoined to the
 * environment and m3536 builds the result; otherwise m3538 is tried, then Globals.FALSE.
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
	/// A ClosureAtom whose pattern variables are all bound into Frames by the matcher methods below
	/// and read back by m3536 through env.lookupVariable.
	/// </summary>
	public class com_ms_win32_PROPENUMPROCEX_propenumprocex : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// The env given here is handed to ClosureAtom and is the base environment that apply
		/// extends through MUtils.mmpat.
		/// </summary>
		public com_ms_win32_PROPENUMPROCEX_propenumprocex(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		/// <summary>
		/// Binds args under m8 on top of the closure's environment into a new env1, then delegates
		/// the match and rewrite to m3530; the closure's own env is not reassigned.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env1 = null;
			
			env1 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env); 
			return 
				m3530(env1, globals);
			
		}
		
		/// <summary>
		/// Tries the matchers in order, structural first, and returns the rewrite, Compound.nil or
		/// Globals.FALSE depending on which one succeeds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m3530(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the first element of the value bound to m8 is examined; any further elements
			// play no part in the match.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
			// Matching starts from an empty frame, so every binding in a successful result comes
			// from z13531 and m3532.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame tmptypesFrame = PairFrame.nil;
			if((tmp = z13535(head, tmptypesFrame, env, globals)) != KStream.theEmptyStream)
			{
				// Only the first frame of the result stream is adjoined, so if the flatmap
				// produced several frames, the first alone drives the rewrite.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp.getHead());
				return 
					m3536(env, globals);
			}
			else if((tmp = m3538(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// Reached only when the structural match yields the empty stream; m3538 hands back
				// the empty frame it is given, and this branch returns Compound.nil instead of a
				// rewrite.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp.getHead());
				return 
					Compound.nil;
			}
			else
				return 
					Globals.FALSE;
		}
		/// <summary>
		/// Fallback matcher that ignores expr and returns the incoming cframe unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m3538(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
			
		}
		/// <summary>
		/// Runs one side-effect call and then builds and evaluates the rewritten expression from
		/// the bindings the match placed in env.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m3536(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// z113 is applied to a one-element argument list holding m3500's value;
			// forceAllSolutions drains that stream so its effects finish before the rewrite is
			// built, and the result is discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m3500).cross(Compound.consFunc, Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).forceAllSolutions();
			// Evaluates z1235 on a two-element list. The first element is m16 applied to (m32 of
			// m26, constant z13537). The second is m236 applied to the list of m32 applied to
			// m2118, z12119, m2120 and z13511 in that order. Argument lists are built with cross
			// and Compound.consFunc ending in Compound.nil.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1235).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross(Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z13537).cross(Compound.consFunc, Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m236).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2118).cross(Compound.consFunc, Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12119).cross(Compound.consFunc, Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2120).cross(Compound.consFunc, Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z13511).cross(Compound.consFunc, Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross(Compound.consFunc, Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross(Compound.consFunc, Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		
		/// <summary>
		/// A null from wfeFunctorCheckExpression means the functor is not m232, giving the empty
		/// stream; otherwise the argument list (cdr) goes on to m3534.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z13535(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m232)) != null)
				return m3534(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// An empty argument list fails at once. Otherwise the first argument is matched by z13533,
		/// and each frame it yields goes to GenericInternalFunction label 0 with the remaining
		/// arguments, env and globals as state, which call routes to z13531.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m3534(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Compound.nil)
				return 
					z13533(exp.car, cframe, env, globals).flatmap( new GenericInternalFunction(this, 0, new Object[]{exp.cdr, env, globals}) ); 
			else
				return KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// Accepts exactly four remaining arguments and binds them by position, e.g. (c d e f)
		/// gives m2118=c, z12119=d, m2120=e, z13511=f; any other length yields the empty stream.
		/// Each element is cast to Flowable before binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z13531(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp.Length() == 4)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2118,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12119,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2120,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z13511,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// Matches the first argument of the outer term, which must carry functor m30; otherwise
		/// the result is the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z13533(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
				return m3532(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// Accepts exactly two arguments, binding the first to m26 and the second to z127, e.g. (a
		/// b) gives m26=a, z127=b. The extended frame itself is returned as the result, and m3534's
		/// flatmap continues from it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m3532(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
			
		}
		/// <summary>
		/// Continuation entry used by GenericInternalFunction: label 0 unpacks state as (remaining
		/// arguments, env, globals) and takes arg as the frame built by z13533.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
			switch(label)
			{
				case 0: tmp = z13531((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);  break;
				
				// Any other label leaves tmp null, so the caller receives null and not an empty
				// stream.
				default: break;
			}
			return tmp; 
		}
		
	}
}
