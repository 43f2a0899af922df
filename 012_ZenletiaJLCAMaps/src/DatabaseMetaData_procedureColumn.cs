/*
 * Five closure atoms, each with the same body, rewrite an argument list by pattern matching. When
 * called, one binds the incoming arguments under m42040 and reads the head of that value. If the
 * head is a z142057 functor with exactly two arguments, it binds those arguments to z142053 and
 * m42054, adjoins them to the environment, and returns the value of m42062. If not, it falls back
 * to a default match that adds no bindings and returns Compound.nil. The call order in each class
 * is apply, then evaluateRules, then matchFunctor, then bindArguments, with matchDefault tried
 * only after the functor match fails.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;



using Zenletia.JLCA.Maps;



namespace Zenletia.JLCA.Maps
{
    /// <summary>
    /// Closure atom whose result depends only on whether the head argument is a two-argument
    /// z142057 form.
    /// </summary>
    public class java_sql_DatabaseMetaData_procedureColumnInOut
        : ClosureAtom
    {

        /// <summary>
        /// The environment passed here becomes this.env, which apply uses as the parent scope when
        /// binding call arguments.
        /// </summary>
        public java_sql_DatabaseMetaData_procedureColumnInOut(Environment env)
            : base(env) 

        {
        }


        /// <summary>
        /// mmpat binds the whole argument list under m42040 in a scope derived from this.env.
        /// evaluateRules reads m42040 back, so this binding must be made first.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040, args, this.env);
            return evaluateRules(env, globals);
        }

        public Flowable evaluateRules(Environment env, Globals globals)
        {
            // Only the head of the bound argument value is examined, so any later arguments have
            // no effect on the result.
            Sexp tmpExp = (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040).getHead());
            Flowable r = null;
            Frame cframe = PairFrame.nil;
            // A match is signalled by anything other than theEmptyStream, in which case the
            // result's head is cast to the Frame of new bindings.
            if ((r = matchFunctor(tmpExp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)r.getHead()));
                // The adjoined frame holds only z142053 and m42054, so m42062 is resolved through
                // env's enclosing scopes.
                return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42062));
            }
            else
                if ((r = matchDefault(tmpExp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
                {
                    env = env.adjoin(((Frame)r.getHead()));
                    // A default match yields the empty list Compound.nil rather than a value from
                    // the environment.
                    return (Compound.nil);
                }
            // Returned only if matchDefault also yields theEmptyStream.
            return (Globals.FALSE);
        }


        /// <summary>
        /// Returns the frame it was given, ignoring expr. evaluateRules passes PairFrame.nil, so a
        /// default match binds nothing.
        /// </summary>
        public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }




        /// <summary>
        /// wfeFunctorCheckExpression tests exp against the functor z142057 and returns null on a
        /// mismatch. A non-null result is cast to Compound, and its cdr, the argument list after
        /// the functor, is passed on.
        /// </summary>
        public Flowable matchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if(((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142057))) != null)
                return (bindArguments(((Compound)exp).cdr, cframe, env, globals));
            return KStream.theEmptyStream;
        }
        public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two arguments are required. For a checked form (F a b), the cdr is (a b)
            // with length 2, so a is bound to z142053 and b to m42054. The forms (F a) and (F a b
            // c) give theEmptyStream.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142053, exp.car));
                // Advancing to the cdr makes exp.car the second argument. addBinding returns the
                // extended frame, so each result is reassigned to cframe.
                exp = ((Compound)exp.cdr);
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42054, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

 


    }

    /// <summary>
    /// Same matching rules as the class above: a two-argument z142057 head gives the value of
    /// m42062, and anything else gives Compound.nil.
    /// </summary>
    public class java_sql_DatabaseMetaData_procedureColumnOut
        : ClosureAtom
    {

        public java_sql_DatabaseMetaData_procedureColumnOut(Environment env)
            : base(env) 

        {
        }


        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // Arguments are bound under m42040 in a scope built from this.env, the environment
            // supplied when this atom was constructed.
            Environment env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040, args, this.env);
            return evaluateRules(env, globals);
        }

        public Flowable evaluateRules(Environment env, Globals globals)
        {
            Sexp tmpExp = (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040).getHead());
            Flowable r = null;
            Frame cframe = PairFrame.nil;
            // The functor match always runs first; the default match is only a fallback.
            if ((r = matchFunctor(tmpExp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)r.getHead()));
                return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42062));
            }
            else
                if ((r = matchDefault(tmpExp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
                {
                    env = env.adjoin(((Frame)r.getHead()));
                    return (Compound.nil);
                }
            return (Globals.FALSE);
        }


        public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }




        public Flowable matchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if(((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142057))) != null)
                return (bindArguments(((Compound)exp).cdr, cframe, env, globals));
            return KStream.theEmptyStream;
        }
        public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // A length other than 2 rejects the form outright, and no partial bindings are
            // returned.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142053, exp.car));
                exp = ((Compound)exp.cdr);
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42054, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

 


    }

    /// <summary>
    /// Another atom with the identical two-step match. Only the class name distinguishes it from
    /// its neighbours.
    /// </summary>
    public class java_sql_DatabaseMetaData_procedureColumnResult
        : ClosureAtom
    {

        public java_sql_DatabaseMetaData_procedureColumnResult(Environment env)
            : base(env) 

        {
        }


        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040, args, this.env);
            return evaluateRules(env, globals);
        }

        public Flowable evaluateRules(Environment env, Globals globals)
        {
            // Each call starts from PairFrame.nil, so no bindings from earlier calls carry into
            // this match.
            Sexp tmpExp = (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040).getHead());
            Flowable r = null;
            Frame cframe = PairFrame.nil;
            if ((r = matchFunctor(tmpExp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)r.getHead()));
                return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42062));
            }
            else
                if ((r = matchDefault(tmpExp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
                {
                    env = env.adjoin(((Frame)r.getHead()));
                    return (Compound.nil);
                }
            return (Globals.FALSE);
        }


        /// <summary>
        /// Any expression, matching or not, is accepted here, because the frame comes back
        /// unchanged.
        /// </summary>
        public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }




        public Flowable matchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if(((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142057))) != null)
                return (bindArguments(((Compound)exp).cdr, cframe, env, globals));
            return KStream.theEmptyStream;
        }
        public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The first argument is bound before the second. Both land in the same frame, which is
            // returned as the match result.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142053, exp.car));
                exp = ((Compound)exp.cdr);
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42054, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

 


    }

    /// <summary>
    /// Same behaviour as the other atoms here: the z142057 functor check, exactly two bound
    /// arguments, then a lookup of m42062.
    /// </summary>
    public class java_sql_DatabaseMetaData_procedureColumnReturn
        : ClosureAtom
    {

        public java_sql_DatabaseMetaData_procedureColumnReturn(Environment env)
            : base(env) 

        {
        }


        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040, args, this.env);
            return evaluateRules(env, globals);
        }

        public Flowable evaluateRules(Environment env, Globals globals)
        {
            // getHead takes the first element of the m42040 value, and that element is what gets
            // matched.
            Sexp tmpExp = (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040).getHead());
            Flowable r = null;
            Frame cframe = PairFrame.nil;
            if ((r = matchFunctor(tmpExp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)r.getHead()));
                return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42062));
            }
            else
                if ((r = matchDefault(tmpExp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
                {
                    env = env.adjoin(((Frame)r.getHead()));
                    return (Compound.nil);
                }
            return (Globals.FALSE);
        }


        public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }




        public Flowable matchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // If the checked expression is null, the arguments are never inspected.
            if(((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142057))) != null)
                return (bindArguments(((Compound)exp).cdr, cframe, env, globals));
            return KStream.theEmptyStream;
        }
        public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142053, exp.car));
                exp = ((Compound)exp.cdr);
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42054, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

 


    }

    /// <summary>
    /// Last of the five atoms with this shared rule set.
    /// </summary>
    public class java_sql_DatabaseMetaData_procedureColumnUnknown
        : ClosureAtom
    {

        public java_sql_DatabaseMetaData_procedureColumnUnknown(Environment env)
            : base(env) 

        {
        }


        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040, args, this.env);
            return evaluateRules(env, globals);
        }

        public Flowable evaluateRules(Environment env, Globals globals)
        {
            Sexp tmpExp = (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040).getHead());
            Flowable r = null;
            Frame cframe = PairFrame.nil;
            if ((r = matchFunctor(tmpExp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)r.getHead()));
                // The environment extended with z142053 and m42054 is the one searched for m42062,
                // so those two bindings are visible to that lookup.
                return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42062));
            }
            else
                if ((r = matchDefault(tmpExp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
                {
                    env = env.adjoin(((Frame)r.getHead()));
                    return (Compound.nil);
                }
            return (Globals.FALSE);
        }


        public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }




        public Flowable matchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if(((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142057))) != null)
                return (bindArguments(((Compound)exp).cdr, cframe, env, globals));
            return KStream.theEmptyStream;
        }
        public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Two arguments produce a frame with two bindings; any other count falls through to
            // the default match in evaluateRules.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142053, exp.car));
                exp = ((Compound)exp.cdr);
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42054, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

 


    }
}
