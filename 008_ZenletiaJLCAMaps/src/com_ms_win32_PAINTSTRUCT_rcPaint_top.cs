/*
 * Matches a call's arguments against a pattern, then checks whether the matched expression has the
 * functor held in xxxx.m30 and exactly two arguments. If it does, the two arguments are bound in a
 * new frame, the value of xxxx.z113 is applied and its solutions forced, and the result of
 * applying the value of xxxx.m16 is returned. If not, a fallback clause returns Compound.nil, or
 * Globals.FALSE if that clause also gives the empty stream. Control runs apply, z11631, z11633 and
 * m1632, then m1634 or m1636, and state moves only through the environments and frames passed
 * along.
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
	/// A closure whose apply is the entry point; the other public methods are the steps it chains.
	/// </summary>
	public class com_ms_win32_PAINTSTRUCT_rcPaint_top:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// The given environment goes to ClosureAtom, and apply later reads it as env when matching
		/// its arguments.
		/// </summary>
		public com_ms_win32_PAINTSTRUCT_rcPaint_top(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env){
			
		}
		
		/// <summary>
		/// Matches args against xxxx.m8 in the inherited environment and returns whatever z11631
		/// produces from the resulting environment.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Environment matchEnv = null;
			matchEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8,args,env);
			return z11631(matchEnv,globals);
		}
		
		/// <summary>
		/// Tries two clauses in order; the second runs only when z11633 gives back
		/// KStream.theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z11631(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Both clauses examine the head of the value that matching bound to xxxx.m8.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr202404 = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result202409 = null;
			// The first clause starts from the empty PairFrame.nil; the second is also handed
			// PairFrame.nil directly.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe202405 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The object cast makes this a reference comparison against the shared empty-stream
			// sentinel.
			if ((result202409 = z11633(expr202404,cframe202405,env,globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The head of a successful result is the frame from m1632, so m1634 sees the two
				// bound argument values through env.
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result202409.getHead())));
				return m1634(env,globals);
			}
			else
				if ((result202409 = m1636(expr202404,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result202409.getHead())));
					return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				}
				else
					return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Fallback clause with no test: it returns the frame it is given, so z11631 treats it as a
		/// match unless that frame is the empty-stream sentinel itself.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m1636(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe;
		}
		
		/// <summary>
		/// Body of the first clause; it reads the binding of xxxx.m26 that m1632 placed in env.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m1634(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Applies the value of xxxx.z113 to the value of xxxx.z11545 consed onto Compound.nil
			// and calls forceAllSolutions on the result, which is then dropped; this runs before
			// the call below is built.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z11545).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).forceAllSolutions();
			// Builds the argument list inside out: the value of xxxx.m32 applied to the value of
			// xxxx.m26 is consed onto a list holding xxxxx.z11635, so the value of xxxx.m16
			// receives two items, one computed and one fixed.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z11635)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
		}
		
		/// <summary>
		/// The first clause's test: wfeFunctorCheckExpression checks exp against xxxx.m30 and
		/// returns null on a mismatch, which becomes the empty stream here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z11633(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// On a match, the cdr (everything after the first element) is passed on; a cdr that is
			// not a Compound arrives as null through the as cast.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
				return m1632(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound, cframe,env,globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Takes apart exactly two arguments: for (a b) it binds xxxx.m26 to a and xxxx.z127 to b,
		/// while (a) or (a b c) gives the empty stream and the fallback clause runs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m1632(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp.Length() == 2)
			{
				// Because of the as cast, an element that is not a Flowable is bound as null and
				// no error is raised.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26,exp.car as Zenletia.Kablok.Runtime.evaluator.streams.Flowable)); exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127,exp.car as Zenletia.Kablok.Runtime.evaluator.streams.Flowable)); exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
				// This frame goes back through z11633 to z11631, which adjoins it to the
				// environment.
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
