/*
 * Binds the call's arguments under xxxx.m42040 and inspects the head of that value. A two-argument
 * z142057 form binds its parts and returns the value of m42062 from the extended environment. Any
 * other input reaches a fallback rule that returns an empty compound. Matchers report failure with
 * KStream.theEmptyStream.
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
    public class java_sql_DatabaseMetaData_tableIndexClustered : ClosureAtom
    {
        public java_sql_DatabaseMetaData_tableIndexClustered(Environment env) : base(env)
        {
        }
        /// <summary>
        /// Builds the environment with MUtils.mmpat from args and xxxx.m42040; exp is ignored.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment extsub = null;
            extsub = MUtils.mmpat(xxxx.m42040,args,env);
            return m45008(extsub,globals);
        }
        /// <summary>
        /// The z142057 rule is tried before the fallback, because the fallback returns its frame
        /// whatever the input.
        /// </summary>
        public Flowable m45008(Environment env, Globals globals)
        {
            Sexp dgv_rules36_dtd = env.lookupVariable(xxxx.m42040).getHead();
            Flowable sss_streams1 = null;
            Frame rframe = (Frame)PairFrame.nil;

            if (((sss_streams1 = m45010(dgv_rules36_dtd,rframe,env,globals)) != KStream.theEmptyStream))
            {
                // Makes the bindings for z142053 and m42054 visible before m42062 is looked up.
                env = env.adjoin((Frame)sss_streams1.getHead());
                return (env.lookupVariable(xxxx.m42062));
            }
            else if (((sss_streams1 = z145011(dgv_rules36_dtd,(Frame)PairFrame.nil,env,globals)) != KStream.theEmptyStream))
            {
                env = env.adjoin((Frame)sss_streams1.getHead());
                return (Compound.nil);
            }
            else
                return (Globals.FALSE);
        }
        /// <summary>
        /// Returns cframe unchanged without examining expr.
        /// </summary>
        public Flowable z145011(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        public Flowable m45010(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp,xxxx.z142057)) != null)
                return z145009(((Compound)exp).cdr,cframe,env,globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Needs exactly two arguments: for (a b) it binds z142053 to a and m42054 to b; one or
        /// three arguments return the empty stream.
        /// </summary>
        public Flowable z145009(Compound exp, Frame cframe, Environment env, Globals globals)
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
