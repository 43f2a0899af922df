/*
 * Maps one argument to a result through ordered match rules. The public apply binds the arguments
 * to p0_in, and the environment overload tries rule 0 and then rule 1 on the value bound there. It
 * returns Globals.FALSE when neither rule fires.
 */
using Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz_joufsgbdft00_nmtq;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
    public class java_security_interfaces_DSAParams : ClosureAtom
    {
        public java_security_interfaces_DSAParams(Environment env) : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment newEnv = null;
            newEnv = MUtils.mmpat(xxxx.p0_in, args, env);
            return apply(newEnv, globals);
        }

        public Flowable apply(Environment env, Globals globals)
        {
            Sexp x = env.lookupVariable(xxxx.p0_in).getHead();
            Flowable _continue = null;
            Frame f = PairFrame.nil;

            // The matcher's result is compared with KStream.theEmptyStream to decide a match. On
            // success, its head is the frame that env is extended with.
            if ((_continue = matchRule0(x, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)_continue.getHead()); /*push()*/
                // Invokes the p2_out function with the single argument xxxxx.z141983, wrapped into
                // a list by consing it onto nil.
                return env.lookupVariable(xxxx.p2_out).apply(xxxxx.z141983.cross(Compound.consFunc, Compound.nil), null, globals);
            }
            else if ((_continue = matchRule1(x, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)_continue.getHead()); /*push()*/
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }

        public Flowable matchRule1(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Binds nothing and returns the incoming frame as it is, whatever expression it is given.
        /// </summary>
        public Flowable matchRule0(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
    }
}
