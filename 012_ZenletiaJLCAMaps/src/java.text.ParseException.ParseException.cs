/*
 * A callable closure that binds its arguments under z146341 and dispatches on the first one
 * through clauses tried in order. A clause matches when it returns a frame rather than the empty
 * stream, and that frame is adjoined to the environment before the clause body runs. The z146367
 * clause binds three arguments, after which m49852 makes two forced calls and then a nested call
 * chain. Otherwise the catch-all clause yields nil, or Globals.FALSE is returned.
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
    public class java_text_ParseException_ParseException : ClosureAtom
    {
        public java_text_ParseException_ParseException(Environment env) : base(env) { }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment first = null;
            // mmpat matches the whole argument list against z146341 in the closure's own
            // environment, so the returned environment holds the call's arguments under that name.
            first = MUtils.mmpat(Kablok_clix.xxxx.z146341, args, env);
            return z149849(first, globals);
        }
        public Flowable z149849(Environment env, Globals globals)
        {
            Sexp l12 = env.lookupVariable(Kablok_clix.xxxx.z146341).getHead();
            Flowable tempFlow = null;
            Frame l16 = PairFrame.nil;
            // The first result that is not the empty stream wins, so the z146367 clause takes
            // precedence over the catch-all; its frame is adjoined so m49852 can look up the three
            // bound names.
            if ((tempFlow = z149851(l12, l16, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)tempFlow.getHead());
                return m49852(env, globals);
            }
            else if ((tempFlow = z149853(l12, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)tempFlow.getHead());
                return Compound.nil;
            }

            return Globals.FALSE;
        }
        public Flowable z149853(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
        public Flowable m49852(Environment env, Globals globals)
        {
            // The third bound argument, z146721, is made a one-element list by crossing with
            // consFunc onto nil and passed to m46770; forceAllSolutions drives the lazy result so
            // this call completes before m46610 runs.
            env.lookupVariable(Kablok_clix.xxxx.m46770).apply(env.lookupVariable(Kablok_clix.xxxx.z146721).cross((InternalFunction)Compound.consFunc,
                (Flowable)Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(Kablok_clix.xxxx.m46610).apply((Compound)Compound.nil,
                null, globals).forceAllSolutions();
            // The chain is built from the inside out: the second bound argument m46720 goes to
            // z146433, that result goes to z146501, the list (m47692 called with no arguments,
            // z146501's result) goes to z146499, and its result alone goes to z147691.
            return env.lookupVariable(Kablok_clix.xxxx.z147691)
                .apply(env.lookupVariable(Kablok_clix.xxxx.z146499)
                    .apply(env.lookupVariable(Kablok_clix.xxxx.m47692)
                        .apply((Compound)Compound.nil, null, globals)
                        .cross((InternalFunction)Compound.consFunc,
                            env.lookupVariable(Kablok_clix.xxxx.z146501)
                                .apply(env.lookupVariable(Kablok_clix.xxxx.z146433)
                                    .apply(env.lookupVariable(Kablok_clix.xxxx.m46720)
                                        .cross((InternalFunction)Compound.consFunc,
                                            (Flowable)Compound.nil)
                                        , null, globals)
                                    .cross((InternalFunction)Compound.consFunc,
                                        (Flowable)Compound.nil), null, globals)
                            .cross((InternalFunction)Compound.consFunc,
                                (Flowable)Compound.nil)),
                        null, globals)
                    .cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil),
                null, globals);
        }
        public Flowable z149851(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Kablok_clix.xxxx.z146367)) != null)
                return m49850(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        public Flowable m49850(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly three arguments are required: for (a b c) the frame gets z146361 = a, m46720
            // = b and z146721 = c, while (a b) or (a b c d) yield the empty stream and fail the
            // clause.
            if (exp.Length() == 3)
            {
                cframe = cframe.addBinding(new Binding(Kablok_clix.xxxx.z146361, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Kablok_clix.xxxx.m46720, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Kablok_clix.xxxx.z146721, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
    }
}
