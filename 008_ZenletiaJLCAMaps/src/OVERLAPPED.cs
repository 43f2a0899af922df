/*
 * Three closure classes share one shape and differ only in the constant each passes on. Each one
 * passes its arguments with the m8 key to MUtils.mmpat to get an environment. It then reads the
 * head of the m8 value there and checks whether that head is a compound with the m30 functor and
 * exactly two arguments. On a match, the arguments are bound as m26 and z127 in a frame layered
 * onto the environment, and the body runs. The body first runs the z113 function for its effects,
 * then returns m16 applied to the m32 result for m26 and the class's constant. A head that fails
 * the check falls to a catch-all clause.
 */
namespace Zenletia.JLCA.Maps {
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    
    
    /// <summary>
    /// Closure for the InternalHigh form; its body ends with the constant z11283.
    /// </summary>
    public class com_ms_win32_OVERLAPPED_InternalHigh : ClosureAtom {
        
        public com_ms_win32_OVERLAPPED_InternalHigh(Environment env) : 
                base(env) {
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment evalEnv = null;
            // The environment comes from this.env, captured at construction, together with args;
            // z11279 then reads m8 from it, so that key must be bound in the result.
            evalEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, this.env);
            return z11279(evalEnv, globals);
        }
        
        public Flowable z11279(Environment env, Globals globals) {
            // Only the head of the m8 value is inspected; both clauses ignore any further
            // elements.
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
            Flowable resultFlow = null;
            Frame cframe = PairFrame.nil;
            // Clauses are tried in order: the structured match first, then the catch-all. A failed
            // clause signals failure by returning the KStream.theEmptyStream object itself, which
            // is compared by reference.
            if (((resultFlow = z11281(expr, cframe, env, globals))!= KStream.theEmptyStream)) {
                // The head of the clause result is taken as the frame of bindings and layered onto
                // env, so that m1282 can look up m26 in it.
                env = env.adjoin(((Frame)(resultFlow.getHead())));
                return m1282(env, globals);
            }
            else if (((resultFlow = m1284(expr, PairFrame.nil, env, globals))!= KStream.theEmptyStream)) {
                env = env.adjoin(((Frame)(resultFlow.getHead())));
                return Compound.nil;
            }
            // Reached only when both clauses return the empty stream.
            return Globals.FALSE;
        }
        
        public Flowable m1284(Sexp expr, Frame cframe, Environment env, Globals globals) {
            // Accepts any expression and adds no bindings; its result is the frame it was given.
            return cframe;
        }
        
        public Flowable m1282(Environment env, Globals globals) {
            // The z113 function is called with a one-element argument list holding the m1252
            // value. forceAllSolutions drains it and the result is dropped, so only its effects
            // matter, and they happen before the return value is built.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m1252).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Each argument list is built with cross and Compound.consFunc, ending in
            // Compound.nil. For a head (m30 a b), m26 is a, so the result is m16 applied to (r,
            // z11283), where r is m32 applied to (a).
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z11283.cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        
        public Flowable z11281(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // A null result from the check means the head is not an m30 form, and the clause fails
            // with the empty stream. Otherwise the result is used as a Compound, and only its cdr
            // (the argument list) goes on.
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30))!= null)) {
                return m1280(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable m1280(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Exactly two arguments are required. With one or three arguments this returns the
            // empty stream, and z11279 falls through to the catch-all.
            if ((exp.Length() == 2)) {
                // Bindings follow argument order: the first argument goes to m26 and the second to
                // z127. Each addBinding result is reassigned so the frame keeps both bindings.
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, exp.car));
                exp = exp.cdr;
                // The frame itself is the clause's result; z11279 reads it back through getHead.
                return cframe;
            }
            return KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Closure for the Offset form; it matches exactly like the InternalHigh closure, and only the
    /// constant z11293 in m1292 differs.
    /// </summary>
    public class com_ms_win32_OVERLAPPED_Offset : ClosureAtom {
        
        public com_ms_win32_OVERLAPPED_Offset(Environment env) : 
                base(env) {
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment evalEnv = null;
            evalEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, this.env);
            return z11289(evalEnv, globals);
        }
        
        public Flowable z11289(Environment env, Globals globals) {
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
            Flowable resultFlow = null;
            Frame cframe = PairFrame.nil;
            // Same order as in InternalHigh: the two-argument m30 match is tried first, then the
            // catch-all.
            if (((resultFlow = z11291(expr, cframe, env, globals))!= KStream.theEmptyStream)) {
                env = env.adjoin(((Frame)(resultFlow.getHead())));
                return m1292(env, globals);
            }
            else if (((resultFlow = m1294(expr, PairFrame.nil, env, globals))!= KStream.theEmptyStream)) {
                env = env.adjoin(((Frame)(resultFlow.getHead())));
                return Compound.nil;
            }
            return Globals.FALSE;
        }
        
        public Flowable m1294(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
        
        public Flowable m1292(Environment env, Globals globals) {
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m1252).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Returns m16 applied to the m32 result for the m26 value and z11293, after the z113
            // call above has been fully drained.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z11293.cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        
        public Flowable z11291(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30))!= null)) {
                return m1290(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable m1290(Compound exp, Frame cframe, Environment env, Globals globals) {
            // A head with any argument count other than two fails here and drops to the catch-all,
            // which yields Compound.nil.
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Closure for the OffsetHigh form; it has the same matching and body as the other two, with
    /// z11303 as its constant.
    /// </summary>
    public class com_ms_win32_OVERLAPPED_OffsetHigh : ClosureAtom {
        
        public com_ms_win32_OVERLAPPED_OffsetHigh(Environment env) : 
                base(env) {
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment evalEnv = null;
            evalEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, this.env);
            return z11299(evalEnv, globals);
        }
        
        public Flowable z11299(Environment env, Globals globals) {
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
            Flowable resultFlow = null;
            Frame cframe = PairFrame.nil;
            // The first clause needs an m30 head with two arguments; its frame binds m26 and z127
            // before m1302 runs.
            if (((resultFlow = z11301(expr, cframe, env, globals))!= KStream.theEmptyStream)) {
                env = env.adjoin(((Frame)(resultFlow.getHead())));
                return m1302(env, globals);
            }
            else if (((resultFlow = m1304(expr, PairFrame.nil, env, globals))!= KStream.theEmptyStream)) {
                env = env.adjoin(((Frame)(resultFlow.getHead())));
                return Compound.nil;
            }
            return Globals.FALSE;
        }
        
        public Flowable m1304(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
        
        public Flowable m1302(Environment env, Globals globals) {
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m1252).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Returns m16 applied to the m32 result for m26 and z11303; this constant is the only
            // difference from the other two bodies.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z11303.cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        
        public Flowable z11301(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30))!= null)) {
                return m1300(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable m1300(Compound exp, Frame cframe, Environment env, Globals globals) {
            // As in the other classes, exactly two arguments are required; otherwise the empty
            // stream is returned.
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
    }
}
