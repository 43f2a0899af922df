/*
 * Runs a closure for the Kablok evaluator. apply matches the arguments against the pattern in
 * xxxx.m12756, and m13760 then chooses between two clauses. Both clause tests, z113761 and
 * z113765, return the frame they receive, PairFrame.nil, so each one compares that same frame
 * against KStream.theEmptyStream. If the first test passes, m13762 runs; otherwise the result is
 * Globals.FALSE. m13762 forces one call for its effects and then returns a small nested call tree.
 */
using System;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_LUID:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{
		
		public com_ms_win32_LUID(
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		
		/// <summary>
		/// Binds args to the pattern symbol xxxx.m12756 in the closure's environment and evaluates
		/// the body in the result. The exp parameter is ignored.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment matched;
			matched = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,args,env);
			return m13760(matched,
				globals);
			
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
			m13760(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame;
			// The head of the matched value is passed to both tests, although neither test reads
			// it.
			head = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756)).getHead();
			result = null;
			frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// A result other than the empty-stream sentinel is a frame. Its head is adjoined to
			// env before m13762 runs, so the body sees whatever that frame binds.
			if (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (result = z113761(head, (
				Zenletia.Kablok.Runtime.evaluator.environments.Frame) 
				Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, 
				globals))) != ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) 
				Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((
					Zenletia.Kablok.Runtime.evaluator.streams.InputPair) result).getHead());
				return m13762(env, globals);
			}
			else if (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (result = z113765(head, (
				Zenletia.Kablok.Runtime.evaluator.environments.Frame) 
				Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, 
				env, globals))) != ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) 
				Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((
					Zenletia.Kablok.Runtime.evaluator.streams.InputPair) result).getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			// Returned only when both tests give KStream.theEmptyStream.
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			
		}
		
		/// <summary>
		/// Clause test that places no condition on its input. It ignores expr, env and globals and
		/// returns cframe as given.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
			z113765(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		
		/// <summary>
		/// Forces the function at xxxx.z112761 over a one-element list holding the value of
		/// xxxx.z113763 and discards the outcome. It then returns z112763(m12764(z112765()),
		/// m13764). Here z112765 receives no arguments, m12764 receives z112765's result as its
		/// only argument, and z112763 receives that result followed by the constant xxxxx.m13764.
		/// Each list is built with cross and Compound.consFunc, ending in Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
			m13762(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.
				xxxx.z112761)).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.
				xxxx.z113763).cross(
				(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) 
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) 
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), 
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) 
				null, globals).forceAllSolutions();
			// This return value is built only after the forced call above has run to completion.
			return ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(
				Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.
				xxxx.z112763)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(
				Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.
				xxxx.m12764)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) 
				env.lookupVariable(Zenletia.JLCA.Maps
				.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765)).apply(
				(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) 
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, 
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, 
				globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) 
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).
				cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) 
				Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.
				xxxxx.m13764).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) 
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		
		
		/// <summary>
		/// First clause's test. Like z113765, it ignores expr, env and globals and returns cframe
		/// unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
			z113761(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		
	}
}
