/*
 * Matches an argument list against a pattern, then evaluates the first of three clauses whose
 * shape fits the matched expression. apply calls MUtils.mmpat to bind m67056, and m69552 takes the
 * head of that binding and passes it to m69554, m69556 and z169557 in that order. Each matcher
 * returns KStream.theEmptyStream on failure or a frame of bindings on success. The winning frame
 * is adjoined to env before any name is looked up, so the clause's result expression sees its
 * bindings.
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
    public class java_net_SocketException_SocketException : ClosureAtom {
        public java_net_SocketException_SocketException(Environment env):base(env){
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment matchEnv = null;
            matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67056, args, env);
            return m69552(matchEnv, globals);
        }
        public Flowable m69552(Environment env, Globals globals) {
            // The head of the value bound to m67056 is the one expression that every clause tests.
            Sexp _expr__369555 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67056).getHead();
            Flowable _res__369556 = null;
            Frame cframe = PairFrame.nil;
            // The two-argument clause is tried before the one-argument clause, and both use the
            // same functor check against z167079, so argument count picks between them: (f a b)
            // matches here, while (f a) falls through to the next clause.
            if ((_res__369556 = m69554(_expr__369555, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin(((Frame)(_res__369556.getHead())));
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67060);
            }else if ((_res__369556 = m69556(_expr__369555, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin(((Frame)(_res__369556.getHead())));
                // Calls m67082 and z167083 with no arguments and builds the list (r1 r2) from
                // their results. That list goes to z167081, whose result is wrapped in a
                // one-element list and passed to m67080.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67080).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167081).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67082).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167083).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
            }else if ((_res__369556 = z169557(_expr__369555, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin(((Frame)(_res__369556.getHead())));
                return Compound.nil;
            }else return Globals.FALSE;
        }
        public Flowable z169557(Sexp expr, Frame cframe, Environment env, Globals globals) {
            // Ignores the expression and returns the incoming frame unchanged, so this clause adds
            // no bindings.
            return cframe;
        }
        public Flowable m69556(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // A null result means the functor test against z167079 failed; otherwise the result's
            // cdr is the argument list.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167079)) != null) return z169555(((Compound)(exp)).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        public Flowable z169555(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Accepts exactly one argument, meaning a non-empty list with an empty tail. For (a),
            // z167075 is bound to a, while () or (a b) yields the empty stream.
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167075, ((Flowable)(((Compound)(exp)).car))));
                return cframe;
            }else return KStream.theEmptyStream;
        }
        public Flowable m69554(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167079)) != null) return z169553(((Compound)(exp)).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        public Flowable z169553(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Accepts exactly two arguments and binds them in order: (a b) gives z167075 = a and
            // m67076 = b, and any other length fails.
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167075, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67076, ((Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }else return KStream.theEmptyStream;
        }
    }
}
