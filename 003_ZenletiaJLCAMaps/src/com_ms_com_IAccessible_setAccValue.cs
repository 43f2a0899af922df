/*
 * Implements a callable closure that matches its argument against three patterns in turn and
 * builds its result from the first one that matches. apply binds the arguments to the pattern
 * variable m13096 and hands over to z114911, which reads that binding's head and tries m14916,
 * then z114919, then m14920. Each matcher returns KStream.theEmptyStream on failure, or a match
 * result whose head is the Frame of new bindings. That frame is adjoined to the environment before
 * the branch body looks the bound names up. The first matcher chains a second step through
 * flatmap, which comes back in through call with label 0.
 */
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps {

    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.matcher;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;


    /// <summary>
    /// apply matches against the env field inherited from the base class, which the constructor
    /// passes on.
    /// </summary>
    public class com_ms_com_IAccessible_setAccValue : ClosureAtom {
        public com_ms_com_IAccessible_setAccValue(Environment env) : base(env) {
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals) { 
            Environment zenv;
            // mmpat matches args against the m13096 pattern; the resulting environment carries the
            // binding that z114911 reads next.
            zenv=MUtils.mmpat(xxxx.m13096,args,env);
            return z114911(zenv, globals); 
        }
        
        public Flowable z114911(Environment env, Globals globals) { 
            // Only the head of the m13096 binding is matched, and each matcher starts from the
            // empty PairFrame.nil.
            Sexp zvar_m13130=env.lookupVariable(xxxx.m13096).getHead();
            Flowable npatfail;
            Frame cframe;
            cframe=PairFrame.nil;
            npatfail=m14916(zvar_m13130,cframe,env,globals);
            // Any result other than the empty stream means the pattern matched; only its head
            // frame is used, so further matches a flatmap might yield are not used.
            if (npatfail!=KStream.theEmptyStream) {
                env=env.adjoin((Frame)npatfail.getHead());
                // Calls m13124 on two values: m13164 applied to z113129 of m13158 together with
                // the constant z114917, and m13126 applied to z113129 of z113109 and z113129 of
                // m13110. Each argument list is built by cross with Compound.consFunc, ending in
                // Compound.nil.
                return env.lookupVariable(xxxx.m13124).apply(env.lookupVariable(xxxx.m13164).apply(env.lookupVariable(xxxx.z113129).apply(env.lookupVariable(xxxx.m13158).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,xxxxx.z114917.cross((InternalFunction)Compound.consFunc,Compound.nil)),null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(xxxx.m13126).apply(env.lookupVariable(xxxx.z113129).apply(env.lookupVariable(xxxx.z113109).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(xxxx.z113129).apply(env.lookupVariable(xxxx.m13110).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil)),null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil)),null,globals);
            }
            else {
                // Tried only after the first pattern fails: a z113167 compound with exactly two
                // arguments.
                npatfail=z114919(zvar_m13130,cframe,env,globals);
                if (npatfail!=KStream.theEmptyStream) {
                    env=env.adjoin((Frame)npatfail.getHead());
                    // Calls m13168 with Globals.FALSE first, followed by z113169 of m13170's
                    // result, the constant z114917, an m13172 call over two z113173 terms, and
                    // m13100 of the constant m7352. Each z113173 term takes m13174's result,
                    // z113175 of MUtils.theexecuting on a new m13176 compound with the bound
                    // z113109 (first term) or m13110 (second), and m13100 of m4976 or m2582
                    // respectively.
                    return env.lookupVariable(xxxx.m13168).apply(Globals.FALSE.cross((InternalFunction)Compound.consFunc,env.lookupVariable(xxxx.z113169).apply(env.lookupVariable(xxxx.m13170).apply(Compound.nil,null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,xxxxx.z114917.cross((InternalFunction)Compound.consFunc,env.lookupVariable(xxxx.m13172).apply(env.lookupVariable(xxxx.z113173).apply(env.lookupVariable(xxxx.m13174).apply(Compound.nil,null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(xxxx.z113175).apply(MUtils.theexecuting(new Compound(xxxx.m13176,Compound.nil),env.lookupVariable(xxxx.z113109)).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(xxxx.m13100).apply(xxxxx.m4976.cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil))),null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(xxxx.z113173).apply(env.lookupVariable(xxxx.m13174).apply(Compound.nil,null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(xxxx.z113175).apply(MUtils.theexecuting(new Compound(xxxx.m13176,Compound.nil),env.lookupVariable(xxxx.m13110)).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(xxxx.m13100).apply(xxxxx.m2582.cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil))),null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil)),null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(xxxx.m13100).apply(xxxxx.m7352.cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil))))),null,globals);
                }
                else {
                    // Last resort: m14920 binds nothing, so this branch returns Compound.nil;
                    // Globals.FALSE comes back only when its result is the empty stream.
                    npatfail=m14920(zvar_m13130,PairFrame.nil,env,globals);
                    if (npatfail!=KStream.theEmptyStream) {
                        env=env.adjoin((Frame)npatfail.getHead());
                        return Compound.nil;
                    }
                    else return Globals.FALSE;
                }
            }
        }
        
        /// <summary>
        /// Accepts any expression and returns the frame it is given unchanged, adding no bindings.
        /// </summary>
        public Flowable m14920(Sexp expr, Frame cframe, Environment env, Globals globals) { 
            return cframe;
        }
        
        public Flowable z114919(Sexp exp, Frame cframe, Environment env, Globals globals) { 
            // wfeFunctorCheckExpression yields null unless exp has functor z113167; otherwise its
            // cdr is the argument list passed on.
            if ((Sexp)(exp=WfeHelper.wfeFunctorCheckExpression(exp,xxxx.z113167))!=null) 
                return m14918(((Compound)exp).cdr,cframe,env,globals); 
            else return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Requires exactly two arguments: the first is bound to z113109 and the second to m13110;
        /// any other count, including zero, fails with the empty stream. For (a b) the frame gains
        /// z113109=a and m13110=b.
        /// </summary>
        public Flowable m14918(Compound exp, Frame cframe, Environment env, Globals globals) { 
            if (exp.Length()==2) {
                cframe=cframe.addBinding(new Binding(xxxx.z113109,(Flowable)exp.car));
                exp=exp.cdr;
                cframe=cframe.addBinding(new Binding(xxxx.m13110,(Flowable)exp.car));
                exp=exp.cdr;
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Matches an m13122 compound whose arguments are a z113161 compound followed by exactly
        /// two more items, three in all.
        /// </summary>
        public Flowable m14916(Sexp exp, Frame cframe, Environment env, Globals globals) { 
            if ((Sexp)(exp=WfeHelper.wfeFunctorCheckExpression(exp,xxxx.m13122))!=null) 
                return z114915(((Compound)exp).cdr,cframe,env,globals); 
            else return KStream.theEmptyStream;
        }
        
        public Flowable z114915(Compound exp, Frame cframe, Environment env, Globals globals) { 
            // An empty argument list fails before any element is examined.
            if (exp!=Compound.nil) {
                Flowable zouter_1;
                zouter_1=m14914(exp.car,cframe,env,globals);
                // flatmap runs the continuation on each frame the first element yields; the
                // GenericInternalFunction carries the remaining arguments, env and globals as
                // state, and call label 0 uses them to match the rest with m14912.
                return zouter_1.flatmap(new GenericInternalFunction(this,0,new Object[] {exp.cdr,env,globals}));
            }
            else return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Same two-binding rule as m14918, applied to the arguments left after the z113161
        /// element; reached only through call.
        /// </summary>
        public Flowable m14912(Compound exp, Frame cframe, Environment env, Globals globals) { 
            if (exp.Length()==2) {
                cframe=cframe.addBinding(new Binding(xxxx.z113109,(Flowable)exp.car));
                exp=exp.cdr;
                cframe=cframe.addBinding(new Binding(xxxx.m13110,(Flowable)exp.car));
                exp=exp.cdr;
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
        
        public Flowable m14914(Sexp exp, Frame cframe, Environment env, Globals globals) { 
            // The first argument must have functor z113161, or the whole first pattern fails.
            if ((Sexp)(exp=WfeHelper.wfeFunctorCheckExpression(exp,xxxx.z113161))!=null) 
                return z114913(((Compound)exp).cdr,cframe,env,globals); 
            else return KStream.theEmptyStream;
        }
        
        public Flowable z114913(Compound exp, Frame cframe, Environment env, Globals globals) { 
            // Binds the z113161 compound's two arguments to m13158 and m13108; for (p q), m13158=p
            // and m13108=q.
            if (exp.Length()==2) {
                cframe=cframe.addBinding(new Binding(xxxx.m13158,(Flowable)exp.car));
                exp=exp.cdr;
                cframe=cframe.addBinding(new Binding(xxxx.m13108,(Flowable)exp.car));
                exp=exp.cdr;
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Continuation dispatcher for flatmap: label 0 unpacks state as remaining arguments,
        /// environment and globals and treats arg as the frame built so far; any other label yields
        /// null.
        /// </summary>
        public override Flowable call(int label,object[] state, Sexp arg) {
            Flowable RESULT;
            switch (label) {
                case 0:
                    RESULT=m14912((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                    break;
                default:
                    RESULT=null;
                    break;
            }
            return RESULT;
        }
    }
}
