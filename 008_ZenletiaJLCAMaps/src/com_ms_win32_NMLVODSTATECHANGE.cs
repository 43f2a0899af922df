/*
 * Binds the arguments to the pattern xxxx.z118155 and then picks between two clauses, neither of
 * which inspects the head. z120269 returns PairFrame.nil unchanged, so the first clause and its
 * body m20270 run unless that frame is the empty stream. The body runs m18160 for effect on the
 * values of z120271 and m19306. It then returns m18162 applied to a value derived from m18164 and
 * the constant xxxxx.m20272. The catch-all clause yields Compound.nil, and Globals.FALSE is the
 * last resort.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;

namespace Zenletia.JLCA.Maps
{
/// <summary>
/// A ClosureAtom whose constructor environment, held as this.env, is the scope that apply extends
/// with the matched arguments.
/// </summary>
public class com_ms_win32_NMLVODSTATECHANGE:ClosureAtom
{
	public com_ms_win32_NMLVODSTATECHANGE(Environment env): base(env)
	{
	}

 
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
		// mmpat binds the argument list to xxxx.z118155 within the closure environment, and m20268
		// reads that binding back.
		env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
		return m20268(env, globals);
	}



// com/ms/win32/com_ms_win32_NMLVODSTATECHANGE__0
	public Flowable m20268(Environment env, Globals globals)
	{
		// The head is extracted as in the sibling maps, but neither matcher in this class examines
		// it.
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp er = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
		Flowable l = null;
		Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		
		// z120269 returns the frame it is given, so the test here only checks that PairFrame.nil
		// is not KStream.theEmptyStream; no argument shape is required.
		if((l=z120269(er, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			// Adjoining the empty frame adds no bindings, so the body sees the same names as the
			// environment built by apply.
			env=env.adjoin((Frame)l.getHead()); return m20270(env, globals);
		}
		else if((l=z120273(er, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			// This branch is reached only if the first matcher yields the empty stream; z120273
			// behaves in the same way, so it would give that same result.
			env=env.adjoin((Frame)l.getHead()); return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		else return Globals.FALSE;
	}


// com/ms/win32/com_ms_win32_NMLVODSTATECHANGE__1
	public Flowable z120273(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Frame cframe, Environment env, Globals globals)=>cframe;



// com/ms/win32/com_ms_win32_NMLVODSTATECHANGE__2
	public Flowable m20270(Environment env, Globals globals)
	{
		// m18160 is applied to a one-element list holding the value of z120271, and then to one
		// holding the value of m19306; forceAllSolutions runs each call to completion before the
		// return expression is built.
		env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z120271).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
		env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
		// m18164 is called with no arguments, its result is passed to z118163, and that value
		// together with the constant xxxxx.m20272 forms the two arguments to m18162, whose result
		// is returned unforced.
		return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m20272.cross(Compound.consFunc, Compound.nil)), null, globals);
	}



// com/ms/win32/com_ms_win32_NMLVODSTATECHANGE__3
	public Flowable z120269(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Frame cframe, Environment env, Globals globals)=>cframe;
}
}
