/*
 * Matches a call's arguments against a pattern, then checks whether the matched expression has the
 * functor held in xxxx.m30 and exactly two arguments. When it does, those two arguments are bound
 * in a new frame, the value of xxxx.z113 is applied and its solutions forced, and the result of
 * applying the value of xxxx.m16 is returned. Otherwise a fallback clause returns Compound.nil, or
 * Globals.FALSE if that clause also gives the empty stream. Control runs apply, z11651, z11653 and
 * m1652, then m1654 or m1656, and only the environments and frames passed between them carry
 * state.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;
namespace Zenletia.JLCA.Maps {
	/// <summary>
	/// A closure whose entry point is apply; the other public methods are the steps it chains.
	/// </summary>
	public class com_ms_win32_PAINTSTRUCT_reserved2:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// The environment passed in goes to ClosureAtom, and apply uses it as env when matching
		/// its arguments.
		/// </summary>
		public com_ms_win32_PAINTSTRUCT_reserved2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env){
			
		}
		
		/// <summary>
		/// Matches args against xxxx.m8 in the inherited environment and hands the matched
		/// environment to z11651, whose result is returned.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Environment matchEnv = null;
			matchEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8,args,env);
			return z11651(matchEnv,globals);
		}
		
		/// <summary>
		/// Two clauses are tried in order; the second runs only if z11653 gives back
		/// KStream.theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z11651(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Both clauses work on the head of the value that matching bound to xxxx.m8.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr202408 = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result202411 = null;
			// The first clause begins from the empty PairFrame.nil, and the second is given
			// PairFrame.nil directly.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe202409 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The object cast makes this a reference check against the shared empty-stream
			// sentinel.
			if ((result202411 = z11653(expr202408,cframe202409,env,globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The head of a successful result is the frame from m1652, so m1654 finds the
				// bound arguments in env.
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result202411.getHead())));
				return m1654(env,globals);
			}
			else
				if ((result202411 = m1656(expr202408,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result202411.getHead())));
					return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				}
				else
					return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Fallback clause with no test: it returns the frame it receives, so z11651 treats it as a
		/// match unless that frame is the empty-stream sentinel itself.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m1656(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe;
		}
		
		/// <summary>
		/// Body of the first clause; it reads the xxxx.m26 binding that m1652 added to env.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m1654(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Applies the value of xxxx.z113 to the value of xxxx.z11545 consed onto Compound.nil,
			// calls forceAllSolutions, and drops the result before the call below is built.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z11545).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).forceAllSolutions();
			// Builds the arguments inside out: the value of xxxx.m32 applied to the value of
			// xxxx.m26 is consed onto a list holding xxxxx.z11655, so the value of xxxx.m16
			// receives two items, one computed and one fixed.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z11655)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
		}
		
		/// <summary>
		/// Test of the first clause: wfeFunctorCheckExpression checks exp against xxxx.m30 and
		/// returns null on a mismatch, which becomes the empty stream here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z11653(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// On a match the cdr, the elements after the first, goes on; a cdr that is not a
			// Compound arrives as null through the as cast.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
				return m1652(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound, cframe,env,globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts exactly two arguments: for (a b) it binds xxxx.m26 to a and xxxx.z127 to b,
		/// while (a) or (a b c) gives the empty stream and the fallback clause runs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m1652(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp.Length() == 2)
			{
				// With the as cast, an element that is not a Flowable is bound as null and no
				// error is raised.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26,exp.car as Zenletia.Kablok.Runtime.evaluator.streams.Flowable)); exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127,exp.car as Zenletia.Kablok.Runtime.evaluator.streams.Flowable)); exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
				// This frame returns through z11653 to z11651, which adjoins it to the
				// environment.
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
