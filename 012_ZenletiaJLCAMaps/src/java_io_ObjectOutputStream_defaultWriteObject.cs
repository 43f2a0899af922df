/*
 * Maps a call to a replacement value by pattern matching its first argument. apply binds the
 * arguments under m20458, and z124971 tries three matchers in order, stopping at the first that
 * returns a frame rather than KStream.theEmptyStream. A z120477 expression holding one m20474
 * expression with two arguments yields the value of z120507. A bare z120497 yields the result of
 * calling m20498, and any other first argument yields the empty list.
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
    public class java_io_ObjectOutputStream_defaultWriteObject : ClosureAtom
    {
        public java_io_ObjectOutputStream_defaultWriteObject(Environment env) : base(env)
        { 
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // The environment from MUtils.mmpat carries the argument list under m20458, and
            // z124971's result is returned as is.
            Environment query1 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458, args, env);
            Flowable query1Result = this.z124971(query1, globals);
            return query1Result;
        }

        public Flowable z124971(Environment env, Globals globals)
        {
            // Only the first argument is matched, so any later arguments are ignored.
            Sexp ev1 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458).getHead();
            Flowable p1;
            Frame f1 = PairFrame.nil;
            if ((p1 = this.z124975(ev1, f1, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)p1.getHead());
                // Returns the value bound to z120507 without calling it; neither m20470 nor
                // z120471, both bound by the match, is read.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120507);
            }
            else if ((p1 = this.z124977(ev1, f1, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)p1.getHead());
                // Calls m20498 with an empty argument list, since this match binds nothing.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20498).apply(Compound.nil, null, globals);
            }
            else if ((p1 = this.m24978(ev1, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)p1.getHead());
                // Fallback: any other first argument maps to the empty list.
                return Compound.nil;
            }
            // Returned only if no matcher produced a frame.
            return Globals.FALSE;
        }

        public Flowable m24978(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            // Always succeeds by returning the frame it was given.
            return cframe;
        }

        public Flowable z124977(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp revar4;
            // Requires functor z120497 and, through m24976, no arguments after it.
            if ((revar4 = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120497)) != null)
                return this.m24976(((Compound)revar4).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable m24976(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
                return cframe;
            return KStream.theEmptyStream;
        }

        public Flowable z124975(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp revar5;
            // Requires functor z120477; m24974 then demands exactly one argument, which z124973
            // checks for functor m20474.
            if ((revar5 = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120477)) != null)
                return this.m24974(((Compound)revar5).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable m24974(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return this.z124973(exp.car, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable z124973(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp revar6;
            if ((revar6 = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20474)) != null)
                return this.m24972(((Compound)revar6).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable m24972(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // For example, (z120477 (m20474 a b)) reaches here as (a b) and binds m20470 to a and
            // z120471 to b, while any other length fails.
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
