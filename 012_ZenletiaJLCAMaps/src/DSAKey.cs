/*
 * Maps one argument to a result by trying match rules in order. The public apply binds the
 * arguments to p0_in. The environment overload reads that binding, tests rule 0 and then rule 1,
 * and returns Globals.FALSE if neither fires.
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
    public class java_security_interfaces_DSAKey : ClosureAtom
    {
        public java_security_interfaces_DSAKey(Environment env) : base(env)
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

            // A rule fires when its matcher returns anything other than KStream.theEmptyStream.
            // The head of the returned stream is the binding frame that gets pushed onto env.
            if ((_continue = matchRule0(x, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)_continue.getHead()); /*push()*/
                // Calls the function bound to p2_out with a one-element argument list, made by
                // consing xxxxx.z141943 onto nil.
                return env.lookupVariable(xxxx.p2_out).apply(xxxxx.z141943.cross(Compound.consFunc, Compound.nil), null, globals);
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
        /// Accepts any expression and returns the frame it was given, with no bindings added.
        /// </summary>
        public Flowable matchRule0(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
    }
}
