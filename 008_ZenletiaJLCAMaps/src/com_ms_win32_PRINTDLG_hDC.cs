/*
 * Three closure classes take a call expression, check that it has a given functor with exactly two
 * operands, and rewrite it into a new expression built from functions looked up in the
 * environment. In each class, apply binds the incoming arguments under a pattern symbol with
 * MUtils.mmpat, and dispatch reads that binding back and tries matchFunctor first. matchFunctor
 * checks the functor and passes the operands to bindArguments, which puts them into a frame. On a
 * match the frame is adjoined to the environment and rewrite runs; otherwise the catch-all
 * matchDefault clause answers with Compound.nil. The classes behave alike except for the constant
 * that rewrite places second in its result list.
 */
namespace Zenletia.JLCA.Maps
{
    using global::Zenletia.Kablok.Runtime.evaluator;
    using global::Zenletia.Kablok.Runtime.evaluator.environments;
    using global::Zenletia.Kablok.Runtime.evaluator.streams;
    using global::Zenletia.Kablok.Runtime.matcher;
    using global::Zenletia.Kablok.Runtime.parser.sexpressions;
    using global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    
    
    /// <summary>
    /// The constructor hands the environment to the ClosureAtom base, and that stored env is the
    /// one apply extends on every call.
    /// </summary>
    public class com_ms_win32_PRINTDLG_hDC : ClosureAtom
    {
        
        public com_ms_win32_PRINTDLG_hDC(Environment env) : 
                base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment expTest;
            // mmpat matches args against the pattern symbol and returns an environment built on
            // the closure's env. dispatch looks up that same symbol, so both places must use the
            // same constant.
            expTest = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
            return this.dispatch(expTest, globals);
        }
        
        public Flowable dispatch(Environment env, Globals globals)
        {
            Sexp exp;
            // getHead takes the first value bound to the pattern symbol, and that expression is
            // what the functor and arity checks below inspect.
            exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
            Flowable temp;
            Frame cframe;
            // Matching starts from the empty frame PairFrame.nil, so the only new bindings rewrite
            // can see are the two that bindArguments adds.
            cframe = PairFrame.nil;
            // The functor clause is tried before the default clause. KStream.theEmptyStream means
            // no match; any other result carries the frame of bindings as its head.
            if ((temp = this.matchFunctor(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Adjoining the frame makes both operand bindings reachable through lookupVariable
                // inside rewrite.
                env = env.adjoin((Frame)temp.getHead());
                return rewrite(env, globals);
            }
            // This is reached when either the functor check or the arity check fails. matchDefault
            // hands back the frame it is given, so this branch returns Compound.nil instead of a
            // rewritten expression whenever that frame is not the empty stream.
            if ((temp = this.matchDefault(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)temp.getHead());
                return Compound.nil;
            }
            return Globals.FALSE;
        }

        public Flowable matchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression returns null when exp lacks the expected functor.
            // Otherwise its result is cast to Compound, and the cdr, everything after the functor,
            // goes on to be bound.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
            {
                return bindArguments(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The arity rule is exactly two operands. For the operand list (a b), a is bound under
            // the first symbol and b under the second. With one or three operands the method
            // returns the empty stream, and dispatch falls through to the default clause.
            if ((exp.Length() == 2))
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, exp.car));
                exp = exp.cdr;
                // The frame itself is returned as the Flowable result, and dispatch takes its head
                // and casts it back to Frame.
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            // Every expression is accepted here without adding bindings, which makes this the
            // catch-all clause after matchFunctor.
            return cframe;
        }

        public Flowable rewrite(Environment env, Globals globals)
        {
            // This step runs only for its effect. The function under z113 is applied to a
            // one-element argument list built from the value under m2680, and forceAllSolutions
            // drives all of its solutions before the result is built.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2680).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // The result is the function under m16 applied to a two-element list. The first
            // element is the function under m32 applied to the first bound operand; the second is
            // the constant m2700. The second bound operand is not read in this method.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m2700)).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
    }
    
    /// <summary>
    /// This class repeats the matching, arity check and side-effect call of the class above. A
    /// change to that logic has to be made in all three classes to keep them consistent.
    /// </summary>
    public class com_ms_win32_PRINTDLG_hDevMode : ClosureAtom
    {
        
        public com_ms_win32_PRINTDLG_hDevMode(Environment env) : 
                base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment expTest;
            expTest = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
            return this.dispatch(expTest, globals);
        }
        
        public Flowable dispatch(Environment env, Globals globals)
        {
            Sexp exp;
            exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
            Flowable temp;
            Frame cframe;
            cframe = PairFrame.nil;
            if ((temp = this.matchFunctor(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // The frame from bindArguments is adjoined here in the same way, so the rewrite
                // below resolves the same operand symbols.
                env = env.adjoin((Frame)temp.getHead());
                return rewrite(env, globals);
            }
            if ((temp = this.matchDefault(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)temp.getHead());
                return Compound.nil;
            }
            return Globals.FALSE;
        }

        public Flowable matchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
            {
                return bindArguments(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The same two-operand rule applies: any other count gives the empty stream and the
            // Compound.nil answer from dispatch.
            if ((exp.Length() == 2))
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable rewrite(Environment env, Globals globals)
        {
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2680).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Here the constant that follows the converted first operand is z11341; everything
            // else in the rewritten list is built as in the other classes.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z11341)).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
    }
    
    /// <summary>
    /// In this class rewrite and matchDefault are declared before the matcher methods. Declaration
    /// order has no effect, because dispatch calls matchFunctor before matchDefault.
    /// </summary>
    public class com_ms_win32_PRINTDLG_hDevNames : ClosureAtom
    {
        
        public com_ms_win32_PRINTDLG_hDevNames(Environment env) : 
                base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment expTest;
            expTest = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
            return this.dispatch(expTest, globals);
        }
        
        public Flowable dispatch(Environment env, Globals globals)
        {
            Sexp exp;
            exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
            Flowable temp;
            Frame cframe;
            cframe = PairFrame.nil;
            if ((temp = this.matchFunctor(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)temp.getHead());
                // rewrite runs only after the two-operand frame has been adjoined, since it looks
                // up the first operand by name.
                return rewrite(env, globals);
            }
            if ((temp = this.matchDefault(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)temp.getHead());
                return Compound.nil;
            }
            return Globals.FALSE;
        }

        /// <summary>
        /// As in the other classes, this default returns its input frame unchanged, so dispatch
        /// never reaches Globals.FALSE unless this returned frame is the empty stream.
        /// </summary>
        public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable rewrite(Environment env, Globals globals)
        {
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2680).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // This class's rewrite differs only in the trailing constant z11351 placed after the
            // converted first operand.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z11351)).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable matchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null from the functor check sends dispatch on to the default clause instead of
            // rewrite.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
            {
                return bindArguments(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two operands are required here as well; the first binding is the one rewrite
            // converts.
            if ((exp.Length() == 2))
            {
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
