/*
 * Defines three closure atoms for the Kablok runtime. Each binds its argument list to one pattern,
 * takes the head of the bound value and chooses a result by trying match clauses in order. Each
 * clause starts from PairFrame.nil and returns either a frame of bindings or
 * KStream.theEmptyStream. The first clause whose result is not the empty stream has its frame
 * adjoined to the environment before its consequent runs. Nested helpers take the value apart step
 * by step: functor check, then argument count, then inner bindings. If no clause matches,
 * Globals.FALSE is returned.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps
{
	namespace pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq00_nmtq
		{
			public partial class xxxxx
			{
			}
		}

    /// <summary>
    /// Closure whose result comes from a fixed chain of calls to functions looked up in the
    /// environment. The input value only decides which clause fires.
    /// </summary>
    public class java_sql_ResultSet : ClosureAtom {

        public java_sql_ResultSet(Environment env)
            : base(env)
        {
        }

        /// <summary>
        /// MUtils.mmpat matches args against the pattern m77392 in the environment captured at
        /// construction, and produces the environment that the dispatcher reads.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment frmls = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77392, args, env);
            return java_sql_ResultSet_8(frmls, globals);
        }

        public Flowable java_sql_ResultSet_8(Environment env, Globals globals)
        {
            // Clauses see only the head of the value bound to m77392. Any further elements of that
            // binding play no part in choosing a branch.
            Sexp TextValue = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77392).getHead();
            Flowable res = null;
            Frame nil = PairFrame.nil;
            // Clause1 returns the frame it was handed without looking at TextValue. So this branch
            // is taken whenever that frame differs from the empty stream, and clause2 is tried
            // only otherwise.
            if ((res = java_sql_ResultSet_8_clause1((TextValue), nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)res.getHead()));
                return java_sql_ResultSet_8_consequent(env, globals);
            }
            else if ((res = java_sql_ResultSet_8_clause2((TextValue), nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)res.getHead()));
                return Compound.nil;
            }

            else return Globals.FALSE;
        }

        /// <summary>
        /// Accepts any expression and hands back the incoming frame unchanged.
        /// </summary>
        public Flowable java_sql_ResultSet_8_clause2(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Runs one call only for its evaluation, then returns the result of a second, nested chain
        /// of calls.
        /// </summary>
        public Flowable java_sql_ResultSet_8_consequent(Environment env, Globals globals)
        {

            // This builds the four-element argument list (value of z177399, m61252, m77400,
            // z177401) and applies m77398 to it. That result is wrapped as a one-element list and
            // passed to z177397. The outcome is forced with forceAllSolutions and then dropped, so
            // the line matters only for what that evaluation does.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177397).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77398).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177399).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m61252).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m77400).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.z177401).cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // A left fold of m77402 over three constants. It starts with r0 = z177403 applied to
            // (m132), then r1 = m77402(r0, z142441), then r2 = m77402(r1, m77404), and returns
            // m77402(r2, z177405).
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77402).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77402).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77402).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177403).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m132).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.z142441).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m77404).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.z177405).cross(Compound.consFunc, Compound.nil)), null, globals);

        }

        /// <summary>
        /// Like clause2, it matches any expression and returns the frame it was given.
        /// </summary>
        public Flowable java_sql_ResultSet_8_clause1(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
    }

    /// <summary>
    /// Picks one of three results from the shape of the argument's head. A z177419 term wrapping an
    /// m77416 pair gives one result, a bare z177423 term gives another, and anything else gives the
    /// empty list.
    /// </summary>
    public class java_sql_ResultSet_absolute : ClosureAtom
    {
        public java_sql_ResultSet_absolute(Environment env)
            : base(env)
        {
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment frmls = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77392, args, env);
            return java_sql_ResultSet_absolute_7(frmls, globals);
        }
        /// <summary>
        /// The order of the three clause checks is significant. Clause3 accepts anything, so it
        /// must come last or it would hide the other two.
        /// </summary>
        public Flowable java_sql_ResultSet_absolute_7(Environment env, Globals globals)
        {
            Sexp rowを指定 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77392).getHead();
            Flowable res = null;
            Frame nil = PairFrame.nil;
            // Example: a head shaped (z177419 (m77416 a b)) passes clause1, which binds m77412 to
            // a and z177413 to b. A head (z177419 x y) fails here because clause1 requires exactly
            // one argument, then fails clause2's functor test and falls through to clause3.
            if ((res = java_sql_ResultSet_absolute_7_clause1(rowを指定, nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)res.getHead()));
                // The result is the value that m77420 has in the environment after the clause1
                // bindings are adjoined.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77420);
            }
            else if ((res = java_sql_ResultSet_absolute_7_clause2(rowを指定, nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)res.getHead()));
                // A bare z177423 term leads to m77424 being called with an empty argument list.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77424).apply((Compound)Compound.nil, null, globals);
            }
            else if ((res = java_sql_ResultSet_absolute_7_clause3(rowを指定, nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)res.getHead()));
                return Compound.nil;
            }

            else return Globals.FALSE;
        }

        /// <summary>
        /// Catch-all clause that accepts any head that clause1 and clause2 rejected.
        /// </summary>
        public Flowable java_sql_ResultSet_absolute_7_clause3(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// A non-null result from wfeFunctorCheckExpression is treated as a compound, and its cdr
        /// holds the term's arguments.
        /// </summary>
        public Flowable java_sql_ResultSet_absolute_7_clause2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177423)) != null)
                return java_sql_ResultSet_absolute_7_clause2_args(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Succeeds only when the term has no arguments. For example, (z177423) matches but
        /// (z177423 x) does not.
        /// </summary>
        public Flowable java_sql_ResultSet_absolute_7_clause2_args(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
                return cframe;
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// First gate for clause1: the head must carry the functor z177419, and its arguments are
        /// checked next.
        /// </summary>
        public Flowable java_sql_ResultSet_absolute_7_clause1(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177419)) != null)
                return java_sql_ResultSet_absolute_7_1(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly one argument. An empty list and lists of two or more both give the
        /// empty stream.
        /// </summary>
        public Flowable java_sql_ResultSet_absolute_7_1(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return EmptyAtom_Object_7(exp.car, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// The single argument must itself be an m77416 term. Its argument list goes on to the
        /// binding step.
        /// </summary>
        public Flowable EmptyAtom_Object_7(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77416)) != null)
                return EmptyAtom_Object_7_395(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds only when the m77416 term has exactly two arguments. For (m77416 a b), the frame
        /// gains m77412 bound to a and then z177413 bound to b.
        /// </summary>
        public Flowable EmptyAtom_Object_7_395(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                // Each addBinding returns a new frame that is reassigned to cframe, so the second
                // binding builds on the first.
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77412, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177413, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Has the same clause structure and results as java_sql_ResultSet_absolute. The functors,
    /// bound names and consequents are the same, so the two classes give equal results for equal
    /// input.
    /// </summary>
    public class java_sql_ResultSet_afterLast : ClosureAtom
    {
        public java_sql_ResultSet_afterLast(Environment env)
            : base(env)
        {
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment frmls = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77392, args, env);
            return java_sql_ResultSet_afterLast_1(frmls, globals);
        }
        /// <summary>
        /// Clause order is clause1, then clause2, then the catch-all clause3, as in the absolute
        /// variant. Placing clause3 earlier would hide the other two.
        /// </summary>
        public Flowable java_sql_ResultSet_afterLast_1(Environment env, Globals globals)
        {
            Sexp JDBC結果 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77392).getHead();
            Flowable res = null;
            Frame nil = PairFrame.nil;
            // A head shaped (z177419 (m77416 a b)) takes this branch, with m77412 bound to a and
            // z177413 bound to b before m77420 is looked up.
            if ((res = java_sql_ResultSet_afterLast_1_clause1(JDBC結果, nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)res.getHead()));
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77420);
            }
            else if ((res = java_sql_ResultSet_afterLast_1_clause2(JDBC結果, nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)res.getHead()));
                // Reached only for a z177423 term with no arguments. That term triggers m77424
                // with an empty argument list.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77424).apply((Compound)Compound.nil, null, globals);
            }
            else if ((res = java_sql_ResultSet_afterLast_1_clause3(JDBC結果, nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)res.getHead()));
                return Compound.nil;
            }

            else return Globals.FALSE;
        }

        /// <summary>
        /// Accepts any remaining head, so this class returns the empty list rather than FALSE
        /// whenever the incoming frame is not the empty stream.
        /// </summary>
        public Flowable java_sql_ResultSet_afterLast_1_clause3(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable java_sql_ResultSet_afterLast_1_clause2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177423)) != null)
                return java_sql_ResultSet_afterLast_1_clause2_args(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable java_sql_ResultSet_afterLast_1_clause2_args(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
                return cframe;
            return KStream.theEmptyStream;
        }

        public Flowable java_sql_ResultSet_afterLast_1_clause1(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177419)) != null)
                return java_sql_ResultSet_afterLast_1_1(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Exactly one argument must follow the z177419 functor. With zero or several arguments,
        /// the clause fails and dispatch moves on to clause2.
        /// </summary>
        public Flowable java_sql_ResultSet_afterLast_1_1(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return EmptyAtom_Object_1(exp.car, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable EmptyAtom_Object_1(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77416)) != null)
                return EmptyAtom_Object_1_452(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The m77416 term must have exactly two arguments. Any other count yields the empty
        /// stream, and the whole of clause1 fails.
        /// </summary>
        public Flowable EmptyAtom_Object_1_452(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77412, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177413, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
    }
}
