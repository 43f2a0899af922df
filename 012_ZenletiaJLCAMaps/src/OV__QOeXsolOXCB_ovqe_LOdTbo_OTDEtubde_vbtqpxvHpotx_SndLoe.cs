/*
 * Defines five closure atoms whose code is the same except for class and method names. Each turns
 * a call's arguments into a looked-up value, an empty compound or the false constant. apply binds
 * the arguments under the key xxxx.m42040 on top of the inherited env. A dispatcher then reads the
 * head of that binding and tries clauses in order. The first clause accepts only a compound that
 * passes the functor check against xxxx.z142057 and has exactly two more elements. A catch-all
 * clause decides between Compound.nil and Globals.FALSE when the first clause fails.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx;

namespace Zenletia.JLCA.Maps
{
    /// <summary>
    /// Closure atom that checks the head of its argument binding for a two-argument form under
    /// xxxx.z142057; the class name plays no part in what the code does.
    /// </summary>
    public class @java_sql_DatabaseMetaData_tableIndexOther : ClosureAtom
    {
        /// <summary>
        /// Only forwards env to ClosureAtom; the class declares no fields, so instances differ only
        /// in what the base holds.
        /// </summary>
        public @java_sql_DatabaseMetaData_tableIndexOther(Environment env) : base(env)
        {
        }
        /// <summary>
        /// exp is never read; the result depends on args, the inherited env and globals.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment newEnv = null;
            // Binds args under xxxx.m42040 on top of the inherited env, so m45024 can read them
            // back by that same key.
            newEnv = MUtils.mmpat(xxxx.m42040, args, env);
            return m45024(newEnv, globals);
        }
        /// <summary>
        /// Tries the structural match from m45026 first, then the catch-all z145027, and returns at
        /// the first clause whose result is not KStream.theEmptyStream.
        /// </summary>
        public Flowable m45024(Environment env, Globals globals)
        {
            // Only the first element of the value bound under xxxx.m42040 is matched; if that
            // value has head P, nothing after P is looked at.
            Sexp tbody_gen_0 = env.lookupVariable(xxxx.m42040).getHead();
            Flowable tmp = null;
            // frame stays PairFrame.nil here, because the matcher passes its bindings back as a
            // return value built by addBinding and does not change this variable.
            Frame frame = PairFrame.nil;
            // A successful match returns the frame itself as the Flowable, and failure returns the
            // shared KStream.theEmptyStream, so this comparison is what tells the two outcomes
            // apart.
            if ((tmp = m45026(tbody_gen_0, frame, env, globals)) != KStream.theEmptyStream)
            {
                // Adds the bindings for xxxx.z142053 and xxxx.m42054 to the environment, casting
                // the head of tmp back to a Frame.
                env = env.adjoin((Frame)tmp.getHead());
                // The match never binds xxxx.m42062 itself, so its value must come from the
                // environment chain that apply built.
                return env.lookupVariable(xxxx.m42062);
            }
            else
            {
                // Reached when the head lacks the functor or its tail is not two elements long;
                // z145027 returns the frame it is given, here PairFrame.nil.
                if ((tmp = z145027(tbody_gen_0, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
                {
                    env = env.adjoin((Frame)tmp.getHead());
                    // The fallback ignores the argument's contents and yields the empty compound.
                    return Compound.nil;
                }
                else
                {
                    // Reached only if the frame returned by z145027 compares equal to
                    // KStream.theEmptyStream.
                    return Globals.FALSE;
                }
            }
        }
        /// <summary>
        /// Catch-all clause: it ignores expr, env and globals and returns the frame it receives.
        /// </summary>
        public Flowable z145027(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        public Flowable m45026(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The functor check returns null on a mismatch; on success exp becomes its result,
            // which is then treated as a Compound whose cdr holds the elements after the functor.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z142057)) != null)
            {
                // For example, a head of the form (F a b) that passes the check against
                // xxxx.z142057 leaves (a b) for z145025.
                return z145025(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable z145025(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Accepts exactly two elements; (a) or (a b c) yields the empty stream, which sends
            // m45024 to the fallback clause.
            if (exp.Length() == 2)
            {
                // The first element binds to xxxx.z142053 and, after stepping to cdr, the second
                // binds to xxxx.m42054; for (a b) the frame gains a and b in that order.
                cframe = cframe.addBinding(new Binding(xxxx.z142053, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(xxxx.m42054, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    }
    /// <summary>
    /// Same matching flow as the tableIndexOther atom under its own method names: a two-element
    /// form under xxxx.z142057 yields the value of xxxx.m42062, and anything else goes to the
    /// fallback.
    /// </summary>
    public class @java_sql_DatabaseMetaData_tableIndexStatistic : ClosureAtom
    {
        public @java_sql_DatabaseMetaData_tableIndexStatistic(Environment env) : base(env)
        {
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment newEnv = null;
            // The arguments must sit under xxxx.m42040, because m45032 reads that key back.
            newEnv = MUtils.mmpat(xxxx.m42040, args, env);
            return m45032(newEnv, globals);
        }
        public Flowable m45032(Environment env, Globals globals)
        {
            Sexp tbody_gen_0 = env.lookupVariable(xxxx.m42040).getHead();
            Flowable tmp = null;
            Frame frame = PairFrame.nil;
            // m45034 yields KStream.theEmptyStream unless the head passes the functor check and
            // its tail has length two.
            if ((tmp = m45034(tbody_gen_0, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)tmp.getHead());
                return env.lookupVariable(xxxx.m42062);
            }
            else
            {
                // z145035 returns PairFrame.nil unchanged, so this branch depends only on how that
                // frame compares with the empty stream.
                if ((tmp = z145035(tbody_gen_0, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
                {
                    env = env.adjoin((Frame)tmp.getHead());
                    return Compound.nil;
                }
                else
                {
                    return Globals.FALSE;
                }
            }
        }
        public Flowable z145035(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        public Flowable m45034(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z142057)) != null)
            {
                return z145033(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable z145033(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Length two is the only accepted shape; every other length falls through to the empty
            // stream.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(xxxx.z142053, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(xxxx.m42054, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    }
    /// <summary>
    /// Same clause order and shapes as the atoms above; only the method names differ.
    /// </summary>
    public class @java_sql_DatabaseMetaData_typeNoNulls : ClosureAtom
    {
        public @java_sql_DatabaseMetaData_typeNoNulls(Environment env) : base(env)
        {
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment newEnv = null;
            newEnv = MUtils.mmpat(xxxx.m42040, args, env);
            return m45040(newEnv, globals);
        }
        public Flowable m45040(Environment env, Globals globals)
        {
            Sexp tbody_gen_0 = env.lookupVariable(xxxx.m42040).getHead();
            Flowable tmp = null;
            Frame frame = PairFrame.nil;
            // On a match, xxxx.m42062 is looked up in the environment extended with the two new
            // bindings.
            if ((tmp = m45042(tbody_gen_0, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)tmp.getHead());
                return env.lookupVariable(xxxx.m42062);
            }
            else
            {
                if ((tmp = z145043(tbody_gen_0, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
                {
                    env = env.adjoin((Frame)tmp.getHead());
                    return Compound.nil;
                }
                else
                {
                    return Globals.FALSE;
                }
            }
        }
        public Flowable z145043(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        public Flowable m45042(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null from the functor check means the head is not a form of xxxx.z142057.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z142057)) != null)
            {
                return z145041(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable z145041(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // For (a b), a goes to xxxx.z142053 and b to xxxx.m42054; any other length gives the
            // empty stream.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(xxxx.z142053, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(xxxx.m42054, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    }
    /// <summary>
    /// Repeats the two-clause match of the atoms above, with m45048 as the dispatcher.
    /// </summary>
    public class @java_sql_DatabaseMetaData_typeNullable : ClosureAtom
    {
        public @java_sql_DatabaseMetaData_typeNullable(Environment env) : base(env)
        {
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment newEnv = null;
            newEnv = MUtils.mmpat(xxxx.m42040, args, env);
            return m45048(newEnv, globals);
        }
        public Flowable m45048(Environment env, Globals globals)
        {
            Sexp tbody_gen_0 = env.lookupVariable(xxxx.m42040).getHead();
            Flowable tmp = null;
            Frame frame = PairFrame.nil;
            if ((tmp = m45050(tbody_gen_0, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)tmp.getHead());
                // This lookup is the atom's result when the two-element form matches.
                return env.lookupVariable(xxxx.m42062);
            }
            else
            {
                if ((tmp = z145051(tbody_gen_0, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
                {
                    env = env.adjoin((Frame)tmp.getHead());
                    return Compound.nil;
                }
                else
                {
                    return Globals.FALSE;
                }
            }
        }
        public Flowable z145051(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        public Flowable m45050(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Casting to Compound relies on the functor check returning a compound whenever it is
            // non-null.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z142057)) != null)
            {
                return z145049(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable z145049(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The order of addBinding calls fixes which element goes to which key.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(xxxx.z142053, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(xxxx.m42054, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    }
    /// <summary>
    /// Last of the identical atoms; m45056 dispatches to m45058, then to the catch-all z145059.
    /// </summary>
    public class @java_sql_DatabaseMetaData_typeNullableUnknown : ClosureAtom
    {
        public @java_sql_DatabaseMetaData_typeNullableUnknown(Environment env) : base(env)
        {
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment newEnv = null;
            newEnv = MUtils.mmpat(xxxx.m42040, args, env);
            return m45056(newEnv, globals);
        }
        public Flowable m45056(Environment env, Globals globals)
        {
            Sexp tbody_gen_0 = env.lookupVariable(xxxx.m42040).getHead();
            Flowable tmp = null;
            Frame frame = PairFrame.nil;
            if ((tmp = m45058(tbody_gen_0, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)tmp.getHead());
                return env.lookupVariable(xxxx.m42062);
            }
            else
            {
                // The catch-all clause gets a fresh PairFrame.nil, not a frame from the failed
                // attempt.
                if ((tmp = z145059(tbody_gen_0, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
                {
                    env = env.adjoin((Frame)tmp.getHead());
                    return Compound.nil;
                }
                else
                {
                    return Globals.FALSE;
                }
            }
        }
        public Flowable z145059(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        public Flowable m45058(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z142057)) != null)
            {
                return z145057(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable z145057(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The two elements after the functor become bindings for xxxx.z142053 and xxxx.m42054.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(xxxx.z142053, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(xxxx.m42054, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                // Any length other than two makes this clause fail, so m45056 uses the catch-all.
                return KStream.theEmptyStream;
            }
        }
    }
}
