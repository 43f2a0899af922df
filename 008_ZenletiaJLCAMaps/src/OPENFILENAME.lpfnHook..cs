/*
 * Matches the call's arguments under the key m8, then checks the head of the m8 value against m30
 * with WfeHelper.wfeFunctorCheckExpression. If the rest of that expression has exactly two
 * elements, they are bound to m26 and z127, and the z113, m32 and m16 calls run in the extended
 * environment. Otherwise the fallback path returns Compound.nil or Globals.FALSE.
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
	public class com_ms_win32_OPENFILENAME_lpfnHook : ClosureAtom
	{
		public com_ms_win32_OPENFILENAME_lpfnHook(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
Environment matchedEnv = null;
matchedEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
return z169( matchedEnv, globals);
}

		public  Flowable z169(Environment env, Globals globals)
{
Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
Flowable result = null;
Frame frame = PairFrame.nil;
								// Failure is detected by reference identity with
								// KStream.theEmptyStream, so only that exact object counts as no
								// match; on success the result's head is cast to Frame and
								// adjoined to env.
								if ((object)(result = z171( head, frame, env, globals))!=(object)KStream.theEmptyStream)
{
env = env.adjoin( (Frame)result.getHead());
return m72( env, globals);
}
else
{
// m74 returns the frame it is given, so this fallback adds no bindings to the environment.
if ((object)(result = m74( head, PairFrame.nil, env, globals))!=(object)KStream.theEmptyStream)
{
env = env.adjoin( (Frame)result.getHead());
return Compound.nil;}
else
{
return Globals.FALSE;}
}
}

		public  Flowable m74(Sexp expr, Frame cframe, Environment env, Globals globals)
{
return cframe;
}

		public  Flowable m72(Environment env, Globals globals)
{
// Both z113 calls run only for their effects: they are forced to all solutions, their results are
// discarded, and both finish before m16 is applied.
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m14).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z115).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
// Returns m16 applied to the result of m32 on m26, crossed ahead of z173.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z173.cross(Compound.consFunc,Compound.nil)), null, globals);
}

		public  Flowable z171(Sexp exp, Frame cframe, Environment env, Globals globals)
{

// A null from the functor check yields the empty stream; otherwise only the cdr of the checked
// compound goes on to m70.
if((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30))!= (object)null)return m70( ((Compound)exp).cdr, cframe, env, globals);
else return KStream.theEmptyStream;
}

		public  Flowable m70(Compound exp, Frame cframe, Environment env, Globals globals)
{
// For (a b), m26 is bound to a and z127 to b; a list of one or three elements binds nothing and
// yields the empty stream.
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
