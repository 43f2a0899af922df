/*
 * A callable closure that binds its arguments under z146341 and tests the first one against two
 * clauses in order. Both matchers return the frame they receive without inspecting the expression,
 * so dispatch depends only on that frame. The first clause applies z146407 to a one-element list
 * holding the constant m33746, the second returns nil, and Globals.FALSE ends the chain.
 */
using System;

namespace Zenletia.JLCA.Maps
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Kablok_clix = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq;
    public class java_text_ParseException : ClosureAtom
    {
        public java_text_ParseException(Environment env) : base(env) { }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment first = null;
            first = MUtils.mmpat(Kablok_clix.xxxx.z146341, args, env);
            return m49830(first, globals);
        }
        public Flowable m49830(Environment env, Globals globals)
        {
            Sexp l12 = env.lookupVariable(Kablok_clix.xxxx.z146341).getHead();
            Flowable tempFlow = null;
            Frame first = PairFrame.nil;
            // A non-empty result from z149831 means the first clause matches; its frame is
            // adjoined even though it binds no names.
            if ((tempFlow = z149831(l12, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)tempFlow.getHead());
                // Crossing m33746 with consFunc onto nil forms the single-argument list passed to
                // z146407.
                return env.lookupVariable(Kablok_clix.xxxx.z146407).apply(((Sexp)Kablok_clix.xxxxx.m33746).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals);
            }
            else if ((tempFlow = m49832(l12, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)tempFlow.getHead());
                return Compound.nil;
            }

            return Globals.FALSE;
        }
        public Flowable m49832(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
        public Flowable z149831(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
    }
}
