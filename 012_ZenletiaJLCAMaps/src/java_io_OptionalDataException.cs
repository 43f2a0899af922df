/*
 * Rewrites a call to the value of z120507. apply matches the arguments against m20458 and reads
 * the bound expression. The first matcher, z125803, accepts any expression with no bindings, so
 * the result is the value looked up for z120507 itself, not the result of applying it. The later
 * branches return Compound.nil or FALSE when the first matcher yields KStream.theEmptyStream.
 */
namespace Zenletia.JLCA.Maps {
    public class java_io_OptionalDataException : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        public java_io_OptionalDataException(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base (env) {
        }

        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable
        apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment matchEnv = null;
            // mmpat binds the call's arguments to m20458, which m25802 reads back as the
            // expression to inspect.
            matchEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458, args, env);
            return m25802(matchEnv, globals);
        }


        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m25802(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458).getHead();

            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f2 = null;

            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // z125803 returns the empty frame it is given regardless of expr, and success is
            // judged by reference comparison with theEmptyStream.
            if ((f2 = z125803(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)f2.getHead());
                // Unlike the sibling rewrites, the looked-up value is returned as it is rather
                // than applied to an argument list.
                return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120507);
            } else if ((f2 = m25804(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                       theEmptyStream) {
                // Taken only when z125803 produced theEmptyStream; the result is then
                // Compound.nil.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)f2.getHead());
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }


        /// <summary>
        /// Returns the frame it receives without looking at expr.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m25804(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe;
        }


        /// <summary>
        /// Accepts every expression and adds no bindings, so the first branch of m25802 does not
        /// depend on the shape of the argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z125803(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe;
        }
    }
}
