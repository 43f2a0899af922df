/*
 * Evaluates a call by matching its argument expression against three alternatives in fixed order
 * and returning a result for the first that succeeds. apply stores the arguments under m42040, and
 * m45224 reads them back as the expression to test. Each matcher returns either the empty stream,
 * meaning no match, or a frame of bindings. That frame is adjoined to the environment before the
 * chosen branch builds its value.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
    public class java_sql_Date_getSeconds : ClosureAtom
    {
        public java_sql_Date_getSeconds(Environment env) : base(env) { }
        /// <summary>
        /// MUtils.mmpat returns the environment in which args is bound to m42040, and m45224
        /// depends on that binding being there.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env1_ = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040, args, env);
            return m45224(env1_, globals);
        }
        public Flowable m45224(Environment env, Globals globals)
        {
            // Only the head of the bound value is matched, so any later elements are ignored.
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040).getHead();
            Flowable t;
            Frame cframe = PairFrame.nil;
            // The branches are tried in this order, so a form that matches the first pattern never
            // reaches the second. Each matcher starts from the empty PairFrame.nil.
            if ((t = m45228(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Adjoining makes the matched bindings visible, and the value of m42062 is then
                // returned as is.
                env = env.adjoin((Frame)t.getHead());
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42062);
            }else if ((t = m45230(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)t.getHead());
                // Here the value of m42066 is invoked with an empty argument list, and its result
                // is returned.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42066).apply(Compound.nil, null, globals);
            }else if ((t = z145231(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // This branch yields Compound.nil. Globals.FALSE is reached only if the catch-all
                // matcher gives back the empty stream.
                env = env.adjoin((Frame)t.getHead());
                return Compound.nil;
            }
            else return Globals.FALSE;
        }
        /// <summary>
        /// This is the catch-all matcher. It ignores expr and returns the frame it was given, with
        /// no bindings added.
        /// </summary>
        public Flowable z145231(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        /// <summary>
        /// wfeFunctorCheckExpression yields null when exp is not a z142065 form. Otherwise it
        /// yields a Compound whose cdr holds the arguments.
        /// </summary>
        public Flowable m45230(Sexp exp, Frame cframe, Environment env, Globals globals)
        {if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142065)) != null) return z145229(((Compound)exp).cdr, cframe, env, globals); else	return KStream.theEmptyStream;}
        /// <summary>
        /// This succeeds only for an empty argument list and adds no bindings, so a z142065 form
        /// with one argument fails here.
        /// </summary>
        public Flowable z145229(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
                return cframe;
            else return KStream.theEmptyStream;
        }
        public Flowable m45228(Sexp exp, Frame cframe, Environment env, Globals globals)
        {if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142061)) != null) return z145227(((Compound)exp).cdr, cframe, env, globals); else	return KStream.theEmptyStream;}
        /// <summary>
        /// Exactly one argument is required: (z142061 x) passes x on, while zero or two arguments
        /// fail.
        /// </summary>
        public Flowable z145227(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return m45226(exp.car, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// This checks that the single argument is itself a z142057 form before its arguments are
        /// bound.
        /// </summary>
        public Flowable m45226(Sexp exp, Frame cframe, Environment env, Globals globals)
        {if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142057)) != null) return z145225(((Compound)exp).cdr, cframe, env, globals); else	return KStream.theEmptyStream;}
        /// <summary>
        /// Exactly two arguments are required; with three, Length() is 3 and the empty stream is
        /// returned.
        /// </summary>
        public Flowable z145225(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                // The first argument is bound to z142053 and the second to m42054, and the
                // extended frame is the match result.
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142053, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42054, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
    }
}
