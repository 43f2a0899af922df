/*
 * Rewrites one call form into another. apply matches the call's arguments against m20458, reads
 * the bound expression, and tries three matchers in a fixed order. Each matcher either returns a
 * Frame holding its bindings or KStream.theEmptyStream on failure. The first form is
 * z120477(m20474(a, b), c), which binds m20470, z120471 and z120529 and then applies m24404. The
 * second form is z120477's sibling z120497 with one argument, bound to z120529, which then applies
 * m20498. Any other expression yields Compound.nil. Matching the first form takes two steps: the
 * nested call is matched first, and the remaining arguments are matched later through flatmap and
 * call with label 0.
 */
namespace Zenletia.JLCA.Maps {
    public class java_io_ObjectStreamField_setOffset : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        public java_io_ObjectStreamField_setOffset(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base (env) {
        }

        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable
        apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment matchEnv = null;
            // mmpat binds the incoming argument list against m20458, and z125777 reads that
            // binding back out of matchEnv, so the pattern used here and the variable looked up
            // there must stay the same.
            matchEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458, args, env);
            return z125777(matchEnv, globals);
        }


        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z125777(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // getHead takes the first value bound to m20458, so only the first expression of the
            // match is rewritten.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458).getHead();

            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f2 = null;

            // Every alternative starts from the empty PairFrame. Bindings found by one failed
            // alternative therefore never leak into the next.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Alternatives are tried in order and the first one that does not return
            // theEmptyStream wins, so reordering them changes which rewrite applies when an input
            // could match more than one. Success is detected by reference comparison with
            // KStream.theEmptyStream.
            if ((f2 = m25782(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                theEmptyStream) {
                // The matched frame is adjoined to env, so m24404 sees m20470, z120471 and z120529
                // when it is applied with an empty argument list.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)f2.getHead());
                return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m24404).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
            } else if ((f2 = m25784(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                       theEmptyStream) {
                // Reached only when expr has functor z120497 and exactly one argument. That
                // argument is bound to z120529 before m20498 is applied with no arguments.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)f2.getHead());
                return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20498).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
            } else if ((f2 = z125785(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                       theEmptyStream) {
                // z125785 returns the frame it is given for any expr, so this branch adds no
                // bindings and the result is Compound.nil.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)f2.getHead());
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            } else {
                // Returned when none of the alternatives produced a frame.
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }

        /// <summary>
        /// Ignores expr and returns cframe unchanged. This makes it the fallback that matches every
        /// shape.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z125785(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe;
        }


        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m25784(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // wfeFunctorCheckExpression gives back a non-null expression only when the functor is
            // z120497. Its cdr is then the argument list.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120497)) != null){
                return z125783(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }


        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z125783(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Accepts exactly one argument: (x) passes, while () and (x y) both return
            // theEmptyStream.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(
                    new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                        Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529,
                        exp.car));
                ;
                return cframe;
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }


        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m25782(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Only expressions whose functor is z120477 go on to argument matching; everything
            // else fails at once.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120477)) != null){
                return z125781(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }


        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z125781(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // At least one argument is required. The first argument must itself match m25780, and
            // the rest are matched afterwards inside the continuation.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // f2 is either a frame with m20470 and z120471 bound or theEmptyStream when the
                // first argument has the wrong shape.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable f2 = m25780(exp.car, cframe, env, globals);

                java_io_ObjectStreamField_setOffset p2 = this;
                int label = 0;
                // The order here (remaining arguments, env, globals) must match the casts of
                // state[0], state[1] and state[2] in call.
                object[] state = {
                    exp.cdr, env, globals
                };
                // flatmap hands each frame from f2 to call with label 0, so the bindings from the
                // first argument become the cframe that m25778 extends.
                return f2.flatmap(
                    new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(p2, label, state));
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }


        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m25778(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Runs as the continuation of z125781 with the first argument's frame as cframe. It
            // requires exactly one remaining argument and adds z120529 for it. With the arguments
            // (m20474(a, b) c), the final frame holds m20470=a, z120471=b and z120529=c.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(
                    new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                        Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529,
                        exp.car));
                ;
                return cframe;
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }


        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m25780(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Only an expression with functor m20474 proceeds; its argument list is passed to
            // z125779.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20474)) != null){
                return z125779(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }


        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z125779(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Exactly two arguments are required. For (p q), m20470 is bound to p and then z120471
            // to q; any other count fails.
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(
                    new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                        Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20470,
                        exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(
                    new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                        Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120471,
                        exp.car));
                ;
                exp = exp.cdr;
                return cframe;
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Continuation entry point used by GenericInternalFunction. The label chooses the step to
        /// resume and state carries the values captured in z125781.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal = null;

            switch (label) {
                case 0:
                    // arg is the frame produced by m25780, passed in as cframe so the earlier
                    // bindings are kept.
                    return m25778(
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),
                        ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (
                            (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),
                        ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
            }

            // Any label other than 0 falls through and returns null.
            return retVal;
        }
    }
}
