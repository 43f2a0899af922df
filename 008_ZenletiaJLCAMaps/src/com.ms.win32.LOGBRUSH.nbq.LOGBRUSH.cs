/*
 * Implements a closure that matches its first argument against one rule and, on success, builds
 * its result by calling closures looked up in the environment. apply builds an environment from
 * the arguments. m13006 takes the head of the m12756 value and tries two clauses in order. First,
 * m13008 and z113007 match the functor z112789 with one argument. If that fails, m13010 is tried
 * as a fallback. A successful match frame is adjoined to the environment before z113009 runs.
 */
namespace Zenletia.JLCA.Maps
{

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;

public class  com_ms_win32_LOGBRUSH_LOGBRUSH : ClosureAtom 
{
	

    public com_ms_win32_LOGBRUSH_LOGBRUSH(Environment env)
        : base(env)
    {
        
    }

     override public Flowable  apply (Compound  args, Flowable exp, Globals globals)
    {
		Environment tmpEnv;
		tmpEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
		return m13006(tmpEnv, globals);

    }


public  Flowable m13006 (Environment env, Globals globals) 
{
 		Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
		Flowable answer;
		Frame cframe = PairFrame.nil;
		
		// A clause succeeds when its result is not KStream.theEmptyStream; the head of that result
		// is the binding frame.
		if ((answer = m13008(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{ env = env.adjoin((Frame)answer.getHead());

 
		return z113009(env, globals);
} else 		if ((answer = m13010(expr, PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{ env = env.adjoin((Frame)answer.getHead());

// m13010 hands back the PairFrame.nil it receives, so whether this yields Compound.nil or
// Globals.FALSE depends only on how that frame compares with KStream.theEmptyStream.
return Compound.nil;
} else return Globals.FALSE;

 }

public  Flowable m13010 (Sexp expr, Frame cframe, Environment env, Globals globals) 
{
 return cframe;
}

  public Flowable z113009 (Environment env, Globals globals) 
 {
 
// Calls z112761 with the value of z112969 as its single argument and forces every solution; the
// result is discarded, and this runs before the result below is built.
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112969).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions()
;
// Read inside out: z112765 with no arguments feeds m12764, whose result feeds z112763. That result
// and the constant m12970 become the two arguments of m12792. Its result and that of z112793 are
// the two arguments passed to z112791.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112791).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m12970.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals)
;
  }


public  Flowable m13008 (Sexp exp, Frame cframe, Environment env, Globals globals) 
{
 if((exp = WfeHelper.wfeFunctorCheckExpression(exp,
		pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789)) != null)
		return z113007(((Compound)exp).cdr, cframe, env, globals);
		
 return KStream.theEmptyStream;
}
  

public  Flowable z113007 (Compound exp, Frame cframe, Environment env, Globals globals) 
{
 // Requires exactly one argument: for (f a) the cdr is (a) and a is bound to m12774, while () or
 // (a b) fail.
 if(((exp != Compound.nil) && (exp.cdr == Compound.nil)))
{
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable)exp.     car));

return cframe;
}
		return KStream.theEmptyStream;
}
  


 }
 }
