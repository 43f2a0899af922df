/*
 * Rewrites a call into an application of m20462. apply matches the arguments against m20458 and
 * reads the bound expression. The first matcher, m25810, accepts any expression without binding
 * anything. The environment is extended with an empty frame, and m20462 is applied to an argument
 * list built from xxxxx.m21372. Unlike the sibling rewrites, that argument list is not empty.
 */
namespace Zenletia.JLCA.Maps {
    public class java_io_OutputStream : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        public java_io_OutputStream(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base (env) {
        }

        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable
        apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment matchEnv = null;
            // The arguments are bound to m20458, and z125809 looks that binding up again to get
            // the expression.
            matchEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458, args, env);
            return z125809(matchEnv, globals);
        }


        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z125809(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458).getHead();

            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f2 = null;

            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // m25810 returns the empty frame for any expr. Success is judged by reference
            // comparison with theEmptyStream, and the first success decides the result.
            if ((f2 = m25810(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)f2.getHead());
                // The argument list for m20462 is obtained by calling cross on xxxxx.m21372 with
                // Compound.consFunc and Compound.nil, and the result is passed as args with a null
                // exp.
                return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20462).apply(
                    Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.m21372.cross(
                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            } else if ((f2 = z125811(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                       theEmptyStream) {
                // Taken only when m25810 produced theEmptyStream; it adds no bindings and yields
                // Compound.nil.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)f2.getHead());
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            } else {
                // Returned only when neither matcher produced a frame.
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }


        /// <summary>
        /// Returns the given frame without inspecting expr, so it matches any shape.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z125811(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe;
        }


        /// <summary>
        /// Accepts every expression and returns cframe untouched, which makes the m20462 branch
        /// independent of the expression's shape.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m25810(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe;
        }
    }
}
