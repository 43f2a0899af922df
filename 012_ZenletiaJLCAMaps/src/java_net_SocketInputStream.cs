/*
 * Matches the argument list with MUtils.mmpat and tests two clauses against the head of the value
 * bound to m67056. Both matchers skip the expression and return the PairFrame.nil frame they
 * receive, which is adjoined to env on success. The first clause calls the function bound to
 * m67068 with a one-element list holding the constant z169167. The second returns Compound.nil,
 * and Globals.FALSE covers the case where neither succeeds.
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
    public class java_net_SocketInputStream : ClosureAtom {
        public java_net_SocketInputStream(Environment env):base(env){
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment matchEnv = null;
            matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67056, args, env);
            return m69576(matchEnv, globals);
        }
        public Flowable m69576(Environment env, Globals globals) {
            Sexp _expr__369577 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67056).getHead();
            Flowable _res__369578 = null;
            Frame cframe = PairFrame.nil;
            if ((_res__369578 = z169577(_expr__369577, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin(((Frame)(_res__369578.getHead())));
                // Crossing the constant with Compound.consFunc and Compound.nil wraps it as a
                // single-element argument list for the m67068 call.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67068).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxxx.z169167).cross(Compound.consFunc, Compound.nil), null, globals);
            }else if ((_res__369578 = m69578(_expr__369577, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin(((Frame)(_res__369578.getHead())));
                return Compound.nil;
            }else return Globals.FALSE;
        }
        public Flowable m69578(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
        /// <summary>
        /// Returns the given frame as its match result without reading expr, so the call to m67068
        /// sees no extra bindings.
        /// </summary>
        public Flowable z169577(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
    }
}
