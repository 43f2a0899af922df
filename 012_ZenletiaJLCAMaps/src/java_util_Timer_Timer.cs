/*
 * Packs a call's arguments into an environment and picks a result by matching the first argument
 * against three clauses in order. A two-argument form under functor z158839 returns the value
 * bound to m58874. A one-argument form under the same functor runs a chain of nested calls. Any
 * other expression returns an empty compound. Globals.FALSE comes back only if every clause yields
 * the empty stream.
 */
namespace Zenletia.JLCA.Maps
{
    using System;

    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;

    public class java_util_Timer_Timer : ClosureAtom
    {
        public java_util_Timer_Timer(Environment env) : base(env)
        {
        }

        /// <summary>
        /// Binds the incoming argument list to the pattern variable z158819 in a new environment
        /// built from the closure's captured env, then hands that environment to the clause
        /// dispatcher.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment lenv=null;
            lenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158819, args, this.env);
            return z165755(lenv, globals);
        }

        public Flowable z165755(Environment env, Globals globals)
        {
            // The value of z158819 is a sequence, and only its head (the first argument) is
            // matched; the clauses below test it against the functor.
            Sexp expr=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158819).getHead();
            Flowable tsol=null;
            Frame cframe=PairFrame.nil;
            // Each clause returns either KStream.theEmptyStream for no match or a frame of
            // bindings, so reference comparison decides which branch runs.
            if ((object)(tsol = z165757(expr, cframe, env, globals))!=(object)KStream.theEmptyStream)
            {
                // The head of the returned solutions is the frame of bindings, and adjoining it
                // makes the bound variables visible to the lookup below.
                env = env.adjoin(tsol.getHead());
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58874);
            }
            else if ((object)(tsol = z165759(expr, cframe, env, globals))!=(object)KStream.theEmptyStream)
            {
                env = env.adjoin(tsol.getHead());
                // Calls z158929 and m58890 with no arguments. Consing their results onto nil
                // builds a two-element list, which goes to m58888. That result is wrapped in a
                // one-element list and passed to m58928.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58928).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58888).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158929).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58890).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
            }
            else if ((object)(tsol = m65760(expr, PairFrame.nil, env, globals))!=(object)KStream.theEmptyStream)
            {
                // Fallback clause: m65760 hands back the frame it was given, so nothing is bound
                // and the call yields an empty compound.
                env = env.adjoin(tsol.getHead());
                return Compound.nil;
            }
            return Globals.FALSE;
        }

        public Flowable m65760(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            // Matches any expression by returning the incoming frame unchanged, with no bindings
            // added.
            return cframe;
        }

        public Flowable z165759(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Checks that exp has the functor z158839, then passes only its argument list (the
            // cdr) to the arity-specific matcher.
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158839))!=null) return m65758(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable m65758(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Accepts exactly one argument. For (a), m58832 is bound to a. Both (a b) and an empty
            // list return the empty stream.
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58832, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable z165757(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158839))!=null) return m65756(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable m65756(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Accepts exactly two arguments and binds them in order. For (a b), m58832 is bound to
            // a and m58836 to b. The length check keeps the two cdr steps from running past the
            // list.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58832, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58836, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }

    }
}
