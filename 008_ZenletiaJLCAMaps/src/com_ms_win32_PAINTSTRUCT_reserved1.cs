/*
 * Matches a call's arguments against a pattern, then checks whether the matched expression has the
 * functor held in xxxx.m30 and exactly two arguments. On success the two arguments go into a new
 * frame, the value of xxxx.z113 is applied and its solutions forced, and the result of applying
 * the value of xxxx.m16 is returned. Otherwise a fallback clause returns Compound.nil, or
 * Globals.FALSE if that clause also gives the empty stream. Control runs apply, z11641, z11643 and
 * m1642, then m1644 or m1646, with state carried only in the environments and frames passed along.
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
	/// A closure entered through apply; the remaining public methods are the steps apply chains
	/// together.
	/// </summary>
	public class com_ms_win32_PAINTSTRUCT_reserved1:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// The environment is given to ClosureAtom, and apply reads it back as env when it matches
		/// its arguments.
		/// </summary>
		public com_ms_win32_PAINTSTRUCT_reserved1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env){
			
		}
		
		/// <summary>
		/// Matches args against xxxx.m8 in the inherited environment, then returns z11641's result
		/// for the matched environment.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Environment matchEnv = null;
			matchEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8,args,env);
			return z11641(matchEnv,globals);
		}
		
		/// <summary>
		/// Two clauses are tried in order; the second is reached only when z11643 gives back
		/// KStream.theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z11641(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The expression both clauses inspect is the head of the value that matching bound to
			// xxxx.m8.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr202406 = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result202410 = null;
			// The first clause starts with the empty PairFrame.nil, and the second is handed
			// PairFrame.nil directly.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe202407 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Casting to object forces a reference comparison with the shared empty-stream
			// sentinel.
			if ((result202410 = z11643(expr202406,cframe202407,env,globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// A successful result's head is the frame built by m1642, so m1644 can look up the
				// bound arguments in env.
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result202410.getHead())));
				return m1644(env,globals);
			}
			else
				if ((result202410 = m1646(expr202406,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result202410.getHead())));
					return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				}
				else
					return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Fallback clause with no test: it returns its frame argument, so z11641 counts it as a
		/// match unless that frame is the empty-stream sentinel itself.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m1646(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe;
		}
		
		/// <summary>
		/// Body of the first clause; it depends on the xxxx.m26 binding that m1642 placed in env.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m1644(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Applies the value of xxxx.z113 to the value of xxxx.z11545 consed onto Compound.nil,
			// calls forceAllSolutions, and drops the result; this finishes before the next call is
			// built.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z11545).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).forceAllSolutions();
			// Builds the arguments inside out: the value of xxxx.m32 applied to the value of
			// xxxx.m26 is consed onto a list holding xxxxx.z11645, giving the value of xxxx.m16
			// two items, one computed and one fixed.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z11645)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
		}
		
		/// <summary>
		/// Test of the first clause: wfeFunctorCheckExpression checks exp against xxxx.m30 and
		/// returns null on a mismatch, which becomes the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z11643(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// On a match only the cdr, the elements after the first, is passed on; a non-Compound
			// cdr arrives as null because of the as cast.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
				return m1642(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound, cframe,env,globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly two arguments: for (a b) it binds xxxx.m26 to a and xxxx.z127 to b,
		/// while (a) or (a b c) gives the empty stream and the fallback clause runs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m1642(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp.Length() == 2)
			{
				// The as cast binds a non-Flowable element as null and raises no error.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26,exp.car as Zenletia.Kablok.Runtime.evaluator.streams.Flowable)); exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127,exp.car as Zenletia.Kablok.Runtime.evaluator.streams.Flowable)); exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
				// The frame goes back through z11643 to z11641, where it is adjoined to the
				// environment.
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
