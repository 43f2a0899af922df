/*
 * Defines a closure that matches its call arguments against the xxxx.z118155 pattern and
 * dispatches on the head of the matched value. The first clause, z119049 with m19048, accepts an
 * expression that passes the m18176 functor check and whose cdr has exactly two elements. It binds
 * those two elements to m18172 and z118173 in a new frame, and m19050 then reads the m18172 value.
 * Otherwise the second clause, z119051, returns its frame unchanged and the call yields an empty
 * list. Globals.FALSE is returned when both tests give the empty stream.
 */
namespace Zenletia.JLCA.Maps
{
	using System;
	using Kablok = Zenletia.Kablok.Runtime;
	using evaluator = Zenletia.Kablok.Runtime.evaluator;
	using environments = Zenletia.Kablok.Runtime.evaluator.environments;
	using globs = Zenletia.Kablok.Runtime.evaluator.environments;
	using streams = Zenletia.Kablok.Runtime.evaluator.streams;
	using kazlist = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using matcher = Zenletia.Kablok.Runtime.matcher;
	using sexprs = Zenletia.Kablok.Runtime.parser.sexpressions;
	using sexprcomp = Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using atoms = Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	public class com_ms_win32_MSGBOXPARAMS_cbSize:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public com_ms_win32_MSGBOXPARAMS_cbSize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		
		public override Kablok.evaluator.streams.Flowable apply(Kablok.parser.sexpressions.compounds.Compound args, Kablok.evaluator.streams.Flowable exp, Kablok.evaluator.Globals globals)
		{
			Kablok.evaluator.environments.Environment nEnv000 = null;
			// env is the environment captured by the base ClosureAtom; the environment returned by
			// the match carries the z118155 binding that z119047 reads.
			nEnv000 = Kablok.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
			return z119047(nEnv000, globals);
		}
		
		public Kablok.evaluator.streams.Flowable z119047(Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			Kablok.parser.sexpressions.Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			streams.Flowable Qans = null;
			environments.Frame cframe = Kablok.evaluator.environments.PairFrame.nil;
			// cframe is still PairFrame.nil here, so the first clause starts from an empty frame,
			// just as the second clause does.
			if((Qans = z119049(expr, cframe, env, globals)) != kazlist.theEmptyStream)
			{
				env = env.adjoin((Kablok.evaluator.environments.Frame)Qans.getHead());
				// env now includes the m18172 and z118173 bindings made by m19048, which m19050
				// depends on.
				return m19050(env, globals);
			}
			else if((Qans = z119051(expr, Kablok.evaluator.environments.PairFrame.nil, env, globals)) != kazlist.theEmptyStream)
			{
				env = env.adjoin((Kablok.evaluator.environments.Frame)Qans.getHead());
				// Reached when the first clause returns the empty stream and z119051's frame does
				// not; the result is the empty list rather than FALSE.
				return Kablok.parser.sexpressions.compounds.Compound.nil;
			}
			else
				return evaluator.Globals.FALSE;
		}
		
		public streams.Flowable z119051(sexprs.Sexp expr, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
		{
			return cframe;
		}
		public Kablok.evaluator.streams.Flowable m19050(Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			// Applies m18160 to a one-element list of m19040's value and forces all its solutions
			// only for their effects; the resulting stream is dropped.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19040).cross(Kablok.parser.sexpressions.compounds.Compound.consFunc, Kablok.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			// Looks up m18172, the first matched element, and passes it alone to m18178. That
			// result and the constant xxxxx.m1960 are then sent as a two-element list to m18162.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Kablok.parser.sexpressions.compounds.Compound.consFunc, Kablok.parser.sexpressions.compounds.Compound.nil), null, globals).cross(sexprcomp.Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m1960.cross(sexprcomp.Compound.consFunc, sexprcomp.Compound.nil)), null, globals);
		}
		public streams.Flowable z119049(sexprs.Sexp exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
		{
			// A null from the functor check counts as a failed match and returns the empty stream;
			// otherwise the checked value is cast to a Compound and its cdr goes to m19048.
			if((exp = Kablok.matcher.WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
				return m19048(((sexprcomp.Compound) exp).cdr, cframe, env, globals);
			else
				return streams.KStream.theEmptyStream;
		}
		public streams.Flowable m19048(sexprcomp.Compound exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
		{
			// Requires exactly two elements. For a list (a b), the frame gains m18172 bound to a,
			// then z118173 bound to b. A list of one or three elements returns the empty stream,
			// so the dispatcher moves on to the second clause.
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new globs.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, exp.car));
				exp = (sexprcomp.Compound) exp.cdr;
				cframe = cframe.addBinding(new globs.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, exp.car));
				exp = (sexprcomp.Compound) exp.cdr;
				return cframe;
			}
			else
				return streams.KStream.theEmptyStream;
		}
	}
}
