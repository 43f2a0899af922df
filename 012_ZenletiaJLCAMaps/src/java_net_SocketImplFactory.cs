/*
 * Binds the argument list to m67056 through MUtils.mmpat and dispatches on the head of that
 * binding through two clauses. Both matchers ignore the expression and return the PairFrame.nil
 * frame passed to them, which is adjoined to env when it is not KStream.theEmptyStream. The first
 * clause yields the value bound to m67060, the second yields Compound.nil, and Globals.FALSE is
 * the result if both fail.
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
    public class java_net_SocketImplFactory : ClosureAtom {
        public java_net_SocketImplFactory(Environment env):base(env){
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment matchEnv = null;
            matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67056, args, env);
            return z169569(matchEnv, globals);
        }
        public Flowable z169569(Environment env, Globals globals) {
            Sexp _expr__369570 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67056).getHead();
            Flowable _res__369571 = null;
            Frame cframe = PairFrame.nil;
            // m69570 is tested first, so its m67060 lookup takes precedence over the Compound.nil
            // clause.
            if ((_res__369571 = m69570(_expr__369570, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin(((Frame)(_res__369571.getHead())));
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67060);
            }else if ((_res__369571 = z169571(_expr__369570, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin(((Frame)(_res__369571.getHead())));
                return Compound.nil;
            }else return Globals.FALSE;
        }
        public Flowable z169571(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
        /// <summary>
        /// Hands back the incoming frame without examining expr, so a match contributes no new
        /// bindings.
        /// </summary>
        public Flowable m69570(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
    }
}
