/*
 * Matches the argument list with MUtils.mmpat, then tries two clauses on the head of the value
 * bound to m67056. Neither matcher inspects the expression; each returns the frame it is given,
 * PairFrame.nil, so success depends only on that frame differing from KStream.theEmptyStream. The
 * first clause adjoins its frame and returns the value of m67060, the second returns Compound.nil,
 * and Globals.FALSE is returned when neither succeeds.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.JLCA.Maps;
namespace Zenletia.JLCA.Maps
{
    public class java_net_SocketImpl : ClosureAtom {
        public java_net_SocketImpl(Environment env):base(env){
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment matchEnv = null;
            matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67056, args, env);
            return m69562(matchEnv, globals);
        }
        public Flowable m69562(Environment env, Globals globals) {
            Sexp _expr__369563 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67056).getHead();
            Flowable _res__369564 = null;
            Frame cframe = PairFrame.nil;
            // Clause order decides the result, because the m67060 lookup is tried before the
            // Compound.nil clause.
            if ((_res__369564 = z169563(_expr__369563, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin(((Frame)(_res__369564.getHead())));
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67060);
            }else if ((_res__369564 = m69564(_expr__369563, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin(((Frame)(_res__369564.getHead())));
                return Compound.nil;
            }else return Globals.FALSE;
        }
        public Flowable m69564(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
        /// <summary>
        /// Returns the caller's frame untouched and never reads expr, so this clause adds no
        /// bindings to env.
        /// </summary>
        public Flowable z169563(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
    }
}
