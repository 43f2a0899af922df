/*
 * Implements a callable closure that binds its argument, tests the head of the bound value against
 * three term shapes in turn, and builds a new expression for the first shape that matches. Each
 * matcher starts from a frame and returns either a frame of bindings or KStream.theEmptyStream for
 * no match. The chain m63364, z163363, m63362, z163361 checks one nested term a level at a time. A
 * successful frame is adjoined to the environment so the builder can read the bound parts back by
 * name.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
    public class com_ms_directX_IDirectSoundBuffer_getVolume : ClosureAtom
    {
        /// <summary>
        /// The environment is passed to the base class, and apply later matches against it as
        /// this.env.
        /// </summary>
        public com_ms_directX_IDirectSoundBuffer_getVolume(Environment env) : base(env)
        { 
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            // Matches the argument list against the m60892 pattern in the stored environment;
            // m63360 then searches the environment this returns.
            env = (Environment) MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60892,args,this.env);
            return m63360(env, globals);
        }
        public Flowable m63360(Environment env,Globals globals)
        { 
            // Only the head of the bound value is tested, and the rest is ignored.
            Sexp goal = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60892).getHead();
            Flowable goalResult = null;
            // Each matcher starts from the empty frame, so bindings from a failed attempt do not
            // carry into the next one.
            Frame initFrame = PairFrame.nil;
            if ((goalResult = m63364(goal, initFrame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) goalResult.getHead()); 
                // First shape: a z160911 term holding one two-part m60908 term. The result nests
                // calls as m60914(z160915(m60916(first part), z139427), z160917()), with each list
                // built right to left through cross and consFunc.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60914).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160915).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60904).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z139427).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160917).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
            } else if ((goalResult = m63366(goal, initFrame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) goalResult.getHead()); 
                // Second shape: a bare m60920 term. The result applies z160921 to five items:
                // FALSE, m60922(z160923()), z139427, m60924() and z160913().
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160921).apply(((Sexp) Globals.FALSE).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60922).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160923).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z139427).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60924).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160913).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
            } else if ((goalResult = z163367(goal, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) goalResult.getHead()); 
                        // z163367 returns its input frame, so this branch accepts any goal and
                        // yields the empty list.
                        return Compound.nil;
            } 
             else return Globals.FALSE;
        }
public Flowable z163367(Sexp expr,Frame cframe,Environment env,Globals globals)
{
// This adds no bindings and does not inspect expr.
return cframe;
}
        public Flowable m63366(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
// wfeFunctorCheckExpression gives null when the functor differs; on success, the argument list in
// its cdr must be empty.
if((exp=WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60920))!=null)
return z163365(((Compound) exp).cdr,cframe,env,globals); 
 else return KStream.theEmptyStream;
        }
public Flowable z163365(Compound exp,Frame cframe,Environment env,Globals globals)
{
if(exp==Compound.nil)
return cframe;
 else return KStream.theEmptyStream;
}
        public Flowable m63364(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
if((exp=WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160911))!=null)
return z163363(((Compound) exp).cdr,cframe,env,globals); 
 else return KStream.theEmptyStream;
        }
public Flowable z163363(Compound exp,Frame cframe,Environment env,Globals globals)
{
// The term needs exactly one argument, so a two-argument term fails here even if its first
// argument would match.
if(exp!=Compound.nil&&exp.cdr == Compound.nil)
return m63362(exp.car,cframe,env,globals);
 else return KStream.theEmptyStream;
}
        public Flowable m63362(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
if((exp=WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60908))!=null)
return z163361(((Compound) exp).cdr,cframe,env,globals); 
 else return KStream.theEmptyStream;
        }
public Flowable z163361(Compound exp,Frame cframe,Environment env,Globals globals)
{
// Example: for the arguments (a b), a is bound to m60904 and b to z160905; each cdr step moves to
// the next element.
if(exp.Length()==2)
{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60904, (Flowable) exp.car));
exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160905, (Flowable) exp.car));
exp = exp.cdr;
			// Starting from PairFrame.nil, the returned frame holds just these two bindings.
			return cframe;
} 
 else return KStream.theEmptyStream;
}
    }
}
