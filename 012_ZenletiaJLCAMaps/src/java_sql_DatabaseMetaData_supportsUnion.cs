/*
 * Takes the head of the value bound to xxxx.m42040 after the call's arguments are bound, and tests
 * it against three rules in fixed order; the first that succeeds decides the result. A z142061
 * form holding one two-argument z142057 form returns the value of m42062. A bare z142065 form
 * calls the closure under m42066. Anything else reaches a rule that returns an empty compound.
 * Each matcher signals failure with KStream.theEmptyStream, and the dispatcher adjoins a
 * successful result's head to the environment before reading from it.
 */
namespace Zenletia.JLCA.Maps
{
    using System;
    using Zenletia.JLCA.Maps;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.matcher;
    using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx;
    
    /// <summary> Closure definition.</summary>
    public class java_sql_DatabaseMetaData_supportsUnion : ClosureAtom
    {
        public java_sql_DatabaseMetaData_supportsUnion(Environment env) : base(env)
        {
        }
        /// <summary>
        /// Binds args to xxxx.m42040 in a new environment through MUtils.mmpat, then dispatches on
        /// it; exp is not used.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment extsub = null;
            extsub = MUtils.mmpat(xxxx.m42040,args,env);
            return m44984(extsub,globals);
        }
        /// <summary>
        /// The order of the branches matters: the third rule returns its frame whatever its input,
        /// so placing it first would shadow the other two.
        /// </summary>
        public Flowable m44984(Environment env, Globals globals)
        {
            Sexp dgv_rules36_dtd = env.lookupVariable(xxxx.m42040).getHead();
            Flowable sss_streams1 = null;
            Frame rframe = (Frame)PairFrame.nil;

            if (((sss_streams1 = m44988(dgv_rules36_dtd,rframe,env,globals)) != KStream.theEmptyStream))
            {
                // The frame holds z142053 and m42054 from the inner form; adjoining it lets the
                // lookup see those bindings.
                env = env.adjoin((Frame)sss_streams1.getHead());
                return (env.lookupVariable(xxxx.m42062));
            }
            else if (((sss_streams1 = m44990(dgv_rules36_dtd,rframe,env,globals)) != KStream.theEmptyStream))
            {
                env = env.adjoin((Frame)sss_streams1.getHead());
                // The closure under m42066 is applied to an empty argument list with a null
                // expression.
                return (env.lookupVariable(xxxx.m42066).apply((Compound)Compound.nil,null,globals));
            }
            else if (((sss_streams1 = z144991(dgv_rules36_dtd,(Frame)PairFrame.nil,env,globals)) != KStream.theEmptyStream))
            {
                env = env.adjoin((Frame)sss_streams1.getHead());
                return (Compound.nil);
            }
            else
                return (Globals.FALSE);
        }
        /// <summary>
        /// Returns the given frame unchanged and ignores expr.
        /// </summary>
        public Flowable z144991(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        public Flowable m44990(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp,xxxx.z142065)) != null)
                return z144989(((Compound)exp).cdr,cframe,env,globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Succeeds only when nothing follows the functor, so z142065 with any argument fails and
        /// adds no bindings.
        /// </summary>
        public Flowable z144989(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
                return cframe;
            else
                return KStream.theEmptyStream;
        }
        public Flowable m44988(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp,xxxx.z142061)) != null)
                return z144987(((Compound)exp).cdr,cframe,env,globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly one argument, a non-empty list with an empty tail: one element passes
        /// on, while zero or two elements fail.
        /// </summary>
        public Flowable z144987(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return m44986(exp.car,cframe,env,globals);
            else
                return KStream.theEmptyStream;
        }
        public Flowable m44986(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp,xxxx.z142057)) != null)
                return z144985(((Compound)exp).cdr,cframe,env,globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly two arguments; for (a b) it binds z142053 to a, then m42054 to b, and
        /// any other count yields the empty stream.
        /// </summary>
        public Flowable z144985(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(xxxx.z142053,exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(xxxx.m42054,exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
    }
}
