/*
 * Rewrites a call into a new expression by pattern matching its first argument. apply binds the
 * call's arguments under m20458, and z124959 tries three matchers in order. Each matcher returns a
 * frame of bindings on success or KStream.theEmptyStream on failure. The chain z124963, m24962,
 * z124961 and m24960 goes down one nesting level per step, z124965 and m24964 match a bare
 * functor, and m24966 accepts anything. The first frame found is adjoined to the environment, and
 * the expression built by that branch is returned.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;


namespace Zenletia.JLCA.Maps
{
    public class java_io_ObjectOutputStream_close : ClosureAtom
    {
        public java_io_ObjectOutputStream_close(Environment env) : base(env)
        { 
        }
        /// <summary>
        /// MUtils.mmpat binds args to m20458 in a new environment, and that environment is handed
        /// to z124959, whose result is returned unchanged.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment query1 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458, args, env);
            Flowable query1Result = this.z124959(query1, globals);
            return query1Result;
        }

        public Flowable z124959(Environment env, Globals globals)
        {
            // Only the head of the bound list is examined, so arguments after the first never
            // affect which branch is chosen.
            Sexp ev1 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458).getHead();
            Flowable p1;
            // Each matcher starts from the empty frame and adds bindings only on success.
            Frame f1 = PairFrame.nil;
            if ((p1 = this.z124963(ev1, f1, env, globals)) != KStream.theEmptyStream)
            {
                // Adjoining the frame makes the m20470 binding from the match visible to the
                // lookups in the expression below.
                env = env.adjoin((Frame)p1.getHead());
                // m20488 is applied to a one-element list holding m20470's value, m20490 to that
                // result followed by m20786, and m20526 to a two-element list of m20490's result
                // and the result of calling m20528 with no arguments; z120471 is bound but not
                // read here.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20526).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20490).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20488).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20470).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.m20786).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20528).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
            }
            else if ((p1 = this.z124965(ev1, f1, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)p1.getHead());
                // z120789 gets a five-element list: FALSE, m20790 applied to the results of
                // z120791 and m20792, m20786, the result of z120793, and m20462 applied to a list
                // holding z151; nothing in it depends on the matched expression beyond its shape.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120789).apply(((Sexp)Globals.FALSE).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20790).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120791).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20792).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.m20786).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120793).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20462).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.z151).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
            }
            else if ((p1 = this.m24966(ev1, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)p1.getHead());
                // The catch-all branch maps any other first argument to the empty list.
                return Compound.nil;
            }
            // Returned only when none of the three matchers produced a frame.
            return Globals.FALSE;
        }

        /// <summary>
        /// Matches unconditionally by returning the frame it was given, which makes it the fallback
        /// branch.
        /// </summary>
        public Flowable m24966(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable z124965(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp revar1;
            // A non-null result means exp has functor z120497, and its cdr holds the arguments
            // that follow the functor.
            if ((revar1 = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120497)) != null)
                return this.m24964(((Compound)revar1).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable m24964(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // For example, (z120497) matches, while (z120497 x) fails with the empty stream.
            if (exp == Compound.nil)
                return cframe;
            return KStream.theEmptyStream;
        }

        public Flowable z124963(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp revar2;
            // Succeeds only for functor z120477, whose arguments m24962 and z124961 check further.
            if ((revar2 = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120477)) != null)
                return this.m24962(((Compound)revar2).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable m24962(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // There must be exactly one argument: the list is non-empty and its tail is nil.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return this.z124961(exp.car, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable z124961(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp revar3;
            // The single inner argument must itself have functor m20474.
            if ((revar3 = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20474)) != null)
                return this.m24960(((Compound)revar3).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable m24960(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // For example, (z120477 (m20474 a b)) arrives here as (a b), and m20470 is bound to a
            // and z120471 to b, while (m20474 a) or (m20474 a b c) fail.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20470, (Flowable)exp.car));
                exp = (Compound)(exp.cdr);
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120471, (Flowable)exp.car));
                exp = (Compound)(exp.cdr);
                return cframe;
            }
            return KStream.theEmptyStream;
        }
    }
}
