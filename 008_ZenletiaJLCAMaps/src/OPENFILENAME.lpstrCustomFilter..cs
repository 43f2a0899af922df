/*
 * Matches the incoming arguments under the key m8 and tests the head of the m8 value against m30
 * using WfeHelper.wfeFunctorCheckExpression. When the remainder has exactly two elements, they
 * become bindings for m26 and z127, and the z113, m32 and m16 calls run in the extended
 * environment. When the test fails, the fallback path gives Compound.nil or Globals.FALSE.
 */
using Zenletia.JLCA.Maps;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_OPENFILENAME_lpstrCustomFilter : ClosureAtom
	{
		public com_ms_win32_OPENFILENAME_lpstrCustomFilter(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
Environment matchedEnv = null;
matchedEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
return z179( matchedEnv, globals);
}

		public  Flowable z179(Environment env, Globals globals)
{
Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
Flowable result = null;
Frame frame = PairFrame.nil;
								// The comparison is by reference with KStream.theEmptyStream, so
								// only that exact object means no match; on a match the head of
								// the result is cast to Frame and adjoined to env.
								if ((object)(result = z181( head, frame, env, globals))!=(object)KStream.theEmptyStream)
{
env = env.adjoin( (Frame)result.getHead());
return m82( env, globals);
}
else
{
// m84 hands back the frame it receives unchanged, so this branch adds no bindings.
if ((object)(result = m84( head, PairFrame.nil, env, globals))!=(object)KStream.theEmptyStream)
{
env = env.adjoin( (Frame)result.getHead());
return Compound.nil;}
else
{
return Globals.FALSE;}
}
}

		public  Flowable m84(Sexp expr, Frame cframe, Environment env, Globals globals)
{
return cframe;
}

		public  Flowable m82(Environment env, Globals globals)
{
// The two z113 calls run only for their effects: each is forced to all solutions, its result is
// dropped, and both complete before m16 runs.
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m14).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z115).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
// The return value is m16 applied to the result of m32 on m26, crossed ahead of z183.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z183.cross(Compound.consFunc,Compound.nil)), null, globals);
}

		public  Flowable z181(Sexp exp, Frame cframe, Environment env, Globals globals)
{

// A null from the functor check gives the empty stream; otherwise only the cdr of the checked
// compound reaches m80.
if((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30))!= (object)null)return m80( ((Compound)exp).cdr, cframe, env, globals);
else return KStream.theEmptyStream;
}

		public  Flowable m80(Compound exp, Frame cframe, Environment env, Globals globals)
{
// For (a b), m26 is bound to a and z127 to b; a list of one or three elements yields the empty
// stream without bindings.
if(exp.Length()==2)
{
cframe = cframe.addBinding( new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26,(Flowable) exp.car));
exp = exp.cdr;
cframe = cframe.addBinding( new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127,(Flowable) exp.car));
exp = exp.cdr;
return cframe;
}
else
return KStream.theEmptyStream;
}
	}
}
