/*
 * Implements a closure atom that binds its arguments under xxxx.m38166 and matches the head of
 * that value against three patterns, in order. Nested matchers each check a functor and an exact
 * argument count, and each adds bindings to a frame. A nested argument is handled through flatmap,
 * which calls back into call with a label and saved state. When the first pattern matches, m38196
 * runs two calls for effect and then builds its result from nested closure calls. The second
 * pattern applies z138209 to no arguments. The third returns Compound.nil, and Globals.FALSE is
 * the fallback.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
    public class java_lang_reflect_Array_get : ClosureAtom
    {
        public java_lang_reflect_Array_get(Environment env) : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh_sfgmfdu00_nmtq.xxxx.m38166, args, this.env);
            return m38184(env, globals);
        }

        public Flowable m38184(Environment env, Globals globals)
        {
            Sexp m38166 = ((Sexp) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh_sfgmfdu00_nmtq.xxxx.m38166)).getHead();
            Flowable m38167 = null;
            Frame cFrame = PairFrame.nil;
            
            // Example: for (z138195 (m38190 a b) c d), m38194 binds m38186=a, z138187=b, z138191=c
            // and m38192=d, and the adjoined frame feeds m38196. A wrong functor or argument count
            // yields KStream.theEmptyStream, and the next branch is tried.
            if ((m38167 = m38194(m38166, cFrame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) m38167.getHead());
                return m38196(env, globals);
            }
            else if ((m38167 = z138207(m38166, cFrame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) m38167.getHead());
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh_sfgmfdu00_nmtq.xxxx.z138209).apply(Compound.nil, null, globals);
            }
            else if ((m38167 = m38210(m38166, cFrame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) m38167.getHead());
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }

        public Flowable m38210(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable z138207(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression returns null when the functor differs. Otherwise the cdr
            // of the returned compound is the argument list.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh_sfgmfdu00_nmtq.xxxx.m38208)) != null)
                return m38206(((Compound) exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable m38206(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Any argument count other than two returns the empty stream, so the match fails
            // rather than binding part of the arguments.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh_sfgmfdu00_nmtq.xxxx.z138191, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh_sfgmfdu00_nmtq.xxxx.m38192, exp.car));
                exp = exp.cdr;
                
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable m38196(Environment env, Globals globals)
        {
            // The closure z138197 gets a one-element list holding m38186, and m38198 gets no
            // arguments. Each result is forced with forceAllSolutions and then dropped, and both
            // calls run before the returned expression is built.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh_sfgmfdu00_nmtq.xxxx.z138197)
                .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh_sfgmfdu00_nmtq.xxxx.m38186).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh_sfgmfdu00_nmtq.xxxx.m38198).apply(Compound.nil, null, globals).forceAllSolutions();
            
            // Read as nested calls, the result is z138199(m38200(z138201(m38202(m38178(z128987),
            // z138203(z138191))), m38204), z138205(z138203(m38192))). Each argument list is built
            // by cross with Compound.consFunc ending in Compound.nil, and the inner calls are
            // evaluated before the outer ones.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh_sfgmfdu00_nmtq.xxxx.z138199).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh_sfgmfdu00_nmtq.xxxx.m38200).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh_sfgmfdu00_nmtq.xxxx.z138201).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh_sfgmfdu00_nmtq.xxxx.m38202).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh_sfgmfdu00_nmtq.xxxx.m38178).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh_sfgmfdu00_nmtq.xxxxx.z128987).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh_sfgmfdu00_nmtq.xxxx.z138203).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh_sfgmfdu00_nmtq.xxxx.z138191).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh_sfgmfdu00_nmtq.xxxxx.m38204).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh_sfgmfdu00_nmtq.xxxx.z138205).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh_sfgmfdu00_nmtq.xxxx.z138203).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh_sfgmfdu00_nmtq.xxxx.m38192).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable m38194(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh_sfgmfdu00_nmtq.xxxx.z138195)) != null)
                return z138193(((Compound) exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable z138193(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // An empty argument list fails at once. Otherwise the first argument must itself match
            // functor m38190 with two arguments.
            if (exp != Compound.nil)
            {
                Flowable flow = z138189(exp.car, cframe, env, globals);
                
                // For each frame produced by z138189, flatmap invokes call with label 0, with the
                // remaining arguments, env and globals as state. That call matches the two
                // trailing arguments on top of that frame.
                return flow.flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            }
            else
                return KStream.theEmptyStream;
        }
        public Flowable z138185(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two remaining arguments are required. They extend the frame from the nested
            // match as z138191 and m38192.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh_sfgmfdu00_nmtq.xxxx.z138191, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh_sfgmfdu00_nmtq.xxxx.m38192, exp.car));
                exp = exp.cdr;
                
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable z138189(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh_sfgmfdu00_nmtq.xxxx.m38190)) != null)
                return m38188(((Compound) exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable m38188(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two inner arguments are required, bound as m38186 and z138187.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh_sfgmfdu00_nmtq.xxxx.m38186, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh_sfgmfdu00_nmtq.xxxx.z138187, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            // Only label 0 is handled. It routes the saved arguments and the incoming frame to
            // z138185, and any other label returns null.
            switch( label )
            {
                case 0:
                    res = this.z138185(( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) state[ 0 ], ( Zenletia.Kablok.Runtime.evaluator.environments.Frame ) arg, ( Zenletia.Kablok.Runtime.evaluator.environments.Environment ) state[ 1 ], ( Zenletia.Kablok.Runtime.evaluator.Globals ) state[ 2 ] );
                    break;
            }
            return res;
        }
    }
}
