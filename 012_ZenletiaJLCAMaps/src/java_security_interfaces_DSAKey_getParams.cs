/*
 * Translates a call form by structural pattern matching. Rule 0 matches p2_in(p1_in(a, b)), rule 1
 * matches a bare p4_in with no arguments, and rule 2 accepts anything. Each matcher narrows the
 * expression by one level and hands it on, threading a binding frame and returning
 * KStream.theEmptyStream at the first mismatch. apply tries the rules in that order and builds its
 * result from the bindings of the first rule that fires, or returns Globals.FALSE.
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
    public class java_security_interfaces_DSAKey_getParams : ClosureAtom
    {
        public java_security_interfaces_DSAKey_getParams(Environment env) : base(env)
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

            if ((_continue = matchRule0(x, f, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)_continue.getHead()); /*push()*/
                // Builds p7_out(p5_out(p1_out(a), xxxxx.z141961), p3_out(p4_out())), where a is
                // the value bound to p6_in. Each argument list is made by consing onto nil.
                return env.lookupVariable(xxxx.p7_out).apply(env.lookupVariable(xxxx.p5_out).apply(env.lookupVariable(xxxx.p1_out).apply(env.lookupVariable(xxxx.p6_in).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, xxxxx.z141961.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.p3_out).apply(env.lookupVariable(xxxx.p4_out).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
            }
            else if ((_continue = matchRule1(x, f, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)_continue.getHead()); /*push()*/
                // Rule 1 binds nothing, so the result is just p6_out called with an empty argument
                // list.
                return env.lookupVariable(xxxx.p6_out).apply(Compound.nil, null, globals);
            }
            else if ((_continue = matchRule2(x, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)_continue.getHead()); /*push()*/
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }

        public Flowable matchRule2(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable matchRule1(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression returns null unless the head functor is p4_in. On a match,
            // only the argument list (the cdr) is checked further.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.p4_in)) != null)
                return matchRule1Args(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable matchRule1Args(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Only an empty argument list matches, so p4_in with any arguments falls through to
            // rule 2.
            if (exp == Compound.nil)
                return cframe;
            else
                return KStream.theEmptyStream;
        }

        public Flowable matchRule0(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.p2_in)) != null)
                return matchRule0Args(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable matchRule0Args(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires exactly one argument. For example, p2_in(x) passes x on, while p2_in() or
            // p2_in(x, y) fails.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return matchRule0Arg(exp.car, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable matchRule0Arg(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.p1_in)) != null)
                return matchRule0ArgArgs(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable matchRule0ArgArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two arguments are required before car and cdr are read twice, so both steps
            // stay inside the list. For p1_in(a, b), a is bound to p6_in and b is bound to p3_in.
            if (exp.Length() == 2)
            {
                // The frame returned by addBinding is kept in cframe and returned as the match, so
                // these bindings are the ones that apply pushes onto env.
                cframe = cframe.addBinding(new Binding(xxxx.p6_in, exp.car));
                exp = (Compound)exp.cdr;
                cframe = cframe.addBinding(new Binding(xxxx.p3_in, exp.car));
                exp = (Compound)exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
    }
}
