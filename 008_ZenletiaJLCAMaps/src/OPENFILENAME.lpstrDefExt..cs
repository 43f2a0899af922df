/*
 * Matches the arguments of the call under the key m8, then checks the head of the m8 value against
 * m30 through WfeHelper.wfeFunctorCheckExpression. If exactly two elements follow, they are bound
 * to m26 and z127, and the z113, m32 and m16 calls run in the environment extended with those
 * bindings. Otherwise the fallback returns Compound.nil or Globals.FALSE.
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
	public class com_ms_win32_OPENFILENAME_lpstrDefExt : ClosureAtom
	{
		public com_ms_win32_OPENFILENAME_lpstrDefExt(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
Environment matchedEnv = null;
matchedEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
return z189( matchedEnv, globals);
}

		public  Flowable z189(Environment env, Globals globals)
{
Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
Flowable result = null;
Frame frame = PairFrame.nil;
								// No match is signalled only by the very object
								// KStream.theEmptyStream, since the test is by reference; on a
								// match the result's head is cast to Frame and adjoined to env.
								if ((object)(result = z191( head, frame, env, globals))!=(object)KStream.theEmptyStream)
{
env = env.adjoin( (Frame)result.getHead());
return m92( env, globals);
}
else
{
// m94 returns its frame argument as is, so the fallback adds no bindings.
if ((object)(result = m94( head, PairFrame.nil, env, globals))!=(object)KStream.theEmptyStream)
{
env = env.adjoin( (Frame)result.getHead());
return Compound.nil;}
else
{
return Globals.FALSE;}
}
}

		public  Flowable m94(Sexp expr, Frame cframe, Environment env, Globals globals)
{
return cframe;
}

		public  Flowable m92(Environment env, Globals globals)
{
// These z113 calls run only for their effects: each is forced to all solutions, its result is
// ignored, and both run before m16 is applied.
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m14).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z115).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
// Produces m16 applied to the result of m32 on m26, crossed ahead of z193.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z193.cross(Compound.consFunc,Compound.nil)), null, globals);
}

		public  Flowable z191(Sexp exp, Frame cframe, Environment env, Globals globals)
{

// A null from the functor check returns the empty stream; otherwise only the cdr of the checked
// compound is passed to m90.
if((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30))!= (object)null)return m90( ((Compound)exp).cdr, cframe, env, globals);
else return KStream.theEmptyStream;
}

		public  Flowable m90(Compound exp, Frame cframe, Environment env, Globals globals)
{
// For (a b), m26 is bound to a and z127 to b; one or three elements produce the empty stream with
// no bindings.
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
