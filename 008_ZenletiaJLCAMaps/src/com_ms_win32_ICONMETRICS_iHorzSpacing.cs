/*
 * A closure that pattern-matches its arguments against m5224, tests the head of the matched value
 * with wfeFunctorCheckExpression against m5258, and requires exactly two further elements. apply
 * does the match. z16103 chooses the branch. z16105 and m6104 run the test and build a frame
 * binding z15255 and z15241. m6106 runs with that frame adjoined and returns a call that carries
 * xxxxx.z16107. If the test fails, the m6108 fallback returns Compound.nil, and Globals.FALSE is
 * returned only when neither branch produces a frame.
 */
using System;
using ArrayList = System.Collections.ArrayList;
namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Has no fields of its own; the environment passed to the constructor goes to the ClosureAtom
	/// base, and apply reads it from there.
	/// </summary>
	public class com_ms_win32_ICONMETRICS_iHorzSpacing : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public com_ms_win32_ICONMETRICS_iHorzSpacing(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		
		/// <summary>
		/// Matches args against m5224 in the inherited env and continues in z16103 with the
		/// resulting environment; exp is not read.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment newEnv = null;
			// z16103 reads m5224 from this returned environment, so the match has to happen before
			// that lookup.
			newEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env);
			return  z16103(newEnv, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z16103(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of the value bound to m5224 is examined by either branch.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flw = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = null;
			frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// KStream.theEmptyStream, compared by reference, is the failure result of z16105 and
			// m6104; any other object counts as a match.
			if ((object)(flw = z16105(expr, frame, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
			{
				// The frame built by m6104 is adjoined here, which is what lets m6106 look up
				// z15255.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) flw.getHead());
				return  m6106(env, globals);
			}
			else if ((object)(flw = m6108(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
			{
				// m6108 returns the PairFrame.nil passed to it, so this branch adds no bindings
				// and is taken unless that object is theEmptyStream itself.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) flw.getHead());
				return  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Fallback matcher: ignores expr, env and globals and returns cframe as given.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m6108(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return  cframe;
		}
		/// <summary>
		/// Runs in env extended with the m6104 frame and makes three calls in order; only the last
		/// one's result is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m6106(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// z15229 is applied to a list built by cross with consFunc from the value of z16077
			// and Compound.nil; forceAllSolutions is called on the result, which is then dropped.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z16077).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			// The same call with the value of m6078, made after the one above.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m6078).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			// Returns z15231 applied to two items: m5260 applied to the value of z15255, then
			// xxxxx.z16107. For example, a head whose remaining elements are (a b) yields z15231
			// applied to (m5260 of a, z16107).
			return  env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z16107).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// A null from wfeFunctorCheckExpression becomes theEmptyStream. Otherwise the result is
		/// cast to Compound and its cdr, the elements after the first, is handed to m6104.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z16105(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null)
				return  m6104(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts exactly two elements: for (a b) the frame gains z15255 = a, then z15241 = b, and
		/// is returned. A list of length 1 or 3 returns theEmptyStream, so the match fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m6104(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp.Length() == 2))
			{
				// Each element is cast to Flowable for its Binding, and addBinding's result
				// replaces cframe so the second binding builds on the first.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
