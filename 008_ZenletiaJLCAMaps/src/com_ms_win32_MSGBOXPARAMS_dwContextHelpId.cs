/*
 * Defines a closure that matches its call arguments against the xxxx.z118155 pattern and chooses
 * between two clauses on the head of the matched value. The first clause, m19058 with z119057,
 * requires an expression that passes the m18176 functor check and whose cdr holds exactly two
 * elements, binding them to m18172 and z118173. Its body, z119059, uses the m18172 value. If that
 * test gives the empty stream, z119061 returns its frame unchanged and the call yields an empty
 * list. FALSE results when both tests give the empty stream.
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
	public class com_ms_win32_MSGBOXPARAMS_dwContextHelpId:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public com_ms_win32_MSGBOXPARAMS_dwContextHelpId(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		
		public override Kablok.evaluator.streams.Flowable apply(Kablok.parser.sexpressions.compounds.Compound args, Kablok.evaluator.streams.Flowable exp, Kablok.evaluator.Globals globals)
		{
			Kablok.evaluator.environments.Environment nEnv000 = null;
			// env comes from the base ClosureAtom; the matched environment is where z118155 is
			// later looked up.
			nEnv000 = Kablok.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
			return m19056(nEnv000, globals);
		}
		
		public Kablok.evaluator.streams.Flowable m19056(Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			// Only the head of the z118155 value is given to the clause tests.
			Kablok.parser.sexpressions.Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			streams.Flowable Qans = null;
			environments.Frame cframe = Kablok.evaluator.environments.PairFrame.nil;
			if((Qans = m19058(expr, cframe, env, globals)) != kazlist.theEmptyStream)
			{
				// Adjoining the returned frame makes the m18172 and z118173 bindings visible to
				// z119059.
				env = env.adjoin((Kablok.evaluator.environments.Frame)Qans.getHead());
				return z119059(env, globals);
			}
			else if((Qans = z119061(expr, Kablok.evaluator.environments.PairFrame.nil, env, globals)) != kazlist.theEmptyStream)
			{
				env = env.adjoin((Kablok.evaluator.environments.Frame)Qans.getHead());
				// The second clause adds no bindings of its own, so the adjoined frame has no
				// effect on the empty-list result.
				return Kablok.parser.sexpressions.compounds.Compound.nil;
			}
			else
				return evaluator.Globals.FALSE;
		}
		
		public streams.Flowable z119061(sexprs.Sexp expr, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
		{
			return cframe;
		}
		public Kablok.evaluator.streams.Flowable z119059(Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals)
		{
			// m18160 is applied to a one-element list of m19040's value, and every solution is
			// forced so its effects complete before the return value is built; the stream itself
			// is discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19040).cross(Kablok.parser.sexpressions.compounds.Compound.consFunc, Kablok.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			// Passes the m18172 value alone to m18178, then conses that result before the constant
			// xxxxx.m19060 and applies m18162 to the resulting two-element list.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Kablok.parser.sexpressions.compounds.Compound.consFunc, Kablok.parser.sexpressions.compounds.Compound.nil), null, globals).cross(sexprcomp.Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m19060.cross(sexprcomp.Compound.consFunc, sexprcomp.Compound.nil)), null, globals);
		}
		public streams.Flowable m19058(sexprs.Sexp exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
		{
			// The functor check signals failure with null, which becomes the empty stream; on
			// success the cdr of the cast Compound is matched by z119057.
			if((exp = Kablok.matcher.WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
				return z119057(((sexprcomp.Compound) exp).cdr, cframe, env, globals);
			else
				return streams.KStream.theEmptyStream;
		}
		public streams.Flowable z119057(sexprcomp.Compound exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
		{
			// Binds the two elements in order: for (x y), m18172 gets x and z118173 gets y. Any
			// other length returns the empty stream and leaves cframe unextended.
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
