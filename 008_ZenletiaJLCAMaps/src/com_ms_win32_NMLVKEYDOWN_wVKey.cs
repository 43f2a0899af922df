/*
 * Runs a two-clause dispatch on the head of the argument list. apply binds the incoming arguments
 * to the pattern xxxx.z118155 and hands the new environment to m20258. m20258 takes the head of
 * the value bound to z118155 and tries m20260 first. That matcher accepts only a compound that
 * passes the functor check for xxxx.m18176 and has exactly two arguments, and binds those
 * arguments to m18172 and z118173. On a match the body z120261 runs in the extended environment.
 * Otherwise a catch-all clause yields Compound.nil, and Globals.FALSE is the last resort.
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
/// A ClosureAtom: the environment given to the constructor is kept by the base class as this.env
/// and is the scope into which apply binds its arguments.
/// </summary>
public class com_ms_win32_NMLVKEYDOWN_wVKey:ClosureAtom
{
	public com_ms_win32_NMLVKEYDOWN_wVKey(Environment env): base(env)
	{
	}

 
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
		// mmpat matches the argument list against the pattern xxxx.z118155 inside the closure
		// environment, so z118155 can be looked up in the returned env.
		env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
		return m20258(env, globals);
	}



// com/ms/win32/com_ms_win32_NMLVKEYDOWN_wVKey__0
	public Flowable m20258(Environment env, Globals globals)
	{
		// Only the first element of the bound value is inspected; any later elements play no part
		// in choosing a clause.
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp er = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
		Flowable l = null;
		Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		
		// A matcher signals failure by returning KStream.theEmptyStream, so comparing against that
		// exact object decides whether this clause applies.
		if((l=m20260(er, cframe, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			// The frame from the successful match is adjoined so that the body can look up m18172
			// and z118173.
			env=env.adjoin((Frame)l.getHead()); return z120261(env, globals);
		}
		else if((l=z120263(er, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			// z120263 returns the empty frame it was given without looking at the head, so this
			// clause catches whatever the first one rejects and yields Compound.nil.
			env=env.adjoin((Frame)l.getHead()); return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		else return Globals.FALSE;
	}


// com/ms/win32/com_ms_win32_NMLVKEYDOWN_wVKey__1
	public Flowable z120263(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Frame cframe, Environment env, Globals globals)=>cframe;



// com/ms/win32/com_ms_win32_NMLVKEYDOWN_wVKey__2
	public Flowable z120261(Environment env, Globals globals)
	{
		// These two calls run before the return expression and are forced in full with
		// forceAllSolutions, so their effects happen first and their results are discarded; m20224
		// and m19306 are not bound by the matcher and resolve through outer frames of env.
		env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m20224).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
		env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
		// The result is m18162 applied to two arguments: m18178 applied to the value bound to
		// m18172 (the head's first argument), and the constant xxxxx.m20262.
		return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m20262.cross(Compound.consFunc, Compound.nil)), null, globals);
	}



// com/ms/win32/com_ms_win32_NMLVKEYDOWN_wVKey__3
	public Flowable m20260(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		// wfeFunctorCheckExpression returns null when the head fails the check against m18176; on
		// success only the cdr (the arguments after the functor) goes on to the arity check.
		if((exp=WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176))!=null)return z120259(((Compound)exp).cdr, cframe, env, globals);
		else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}



// com/ms/win32/com_ms_win32_NMLVKEYDOWN_wVKey__4
	public Flowable z120259(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// Exactly two arguments are required: for a head (F a b) that passes the check, m18172 is
		// bound to a and z118173 to b, while (F a) or (F a b c) gives the empty stream and so
		// falls to the catch-all clause.
		if(exp.Length()==2)
		{
			// Bindings follow argument order, so swapping these two lines would exchange the
			// meaning of m18172 and z118173 in the body.
			cframe=cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Flowable)exp.car));
			exp=exp.cdr;
			cframe=cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable)exp.car));
			exp=exp.cdr;
			return cframe;
		}
		else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
}
}
