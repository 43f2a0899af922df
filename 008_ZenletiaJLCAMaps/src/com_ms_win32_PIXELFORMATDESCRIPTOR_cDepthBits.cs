/*
 * Tests the value bound to its argument list against a call headed by one functor with exactly two
 * arguments. On a match, those arguments are bound in a frame and the frame is adjoined to the
 * environment. Then one call is run to all of its solutions and the result of a nested call is
 * returned. Otherwise a fallback rule decides between Compound.nil and Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps
{
    using xxxx=pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx;
    using xxxxx=pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx;
    
    public class com_ms_win32_PIXELFORMATDESCRIPTOR_cDepthBits:ClosureAtom
    {
        																public com_ms_win32_PIXELFORMATDESCRIPTOR_cDepthBits(Environment env)
        :base(env) {}
        /// <summary>
        /// mmpat binds the whole argument list to m8 in an environment built from the closure's
        /// own, and dispatch continues with that environment.
        /// </summary>
        public override Flowable apply (Compound args, Flowable exp, Globals globals)
        {
            Environment ennnv4372 = null;
            ennnv4372=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8,args,env);
            return com_ms_win32_PIXELFORMATDESCRIPTOR_cDepthBits_raux4ennnv(ennnv4372, globals);
        }
         public Flowable com_ms_win32_PIXELFORMATDESCRIPTOR_cDepthBits_raux4ennnv(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(xxxx.m8).getHead();
            Flowable en=null;
            Frame cframe=PairFrame.nil;
                // A non-empty filter result is the frame of argument bindings, adjoined so
                // crule11375 can read them by name.
                if ((en = cfiltro3325(exp, cframe, env,  globals))
                        != KStream.theEmptyStream)
                {
                    env = env.adjoin(((Frame)en.getHead()));
                    return crule11375(env, globals);
                }
                else if ((en = crule13377(exp, PairFrame.nil, env,  globals))
                         != KStream.theEmptyStream)
                {
                    // The fallback returns the frame it is given, PairFrame.nil, so this branch is
                    // taken unless that frame is the empty stream.
                    env = env.adjoin(((Frame)en.getHead()));
                    return Compound.nil;
                }
                return Globals.FALSE;
        }
    
        																					public Flowable crule13377(
                                                            Sexp expr, Frame cframe, Environment env,
                                                            Globals globals)
        {
            return cframe;
        }
																	public Flowable crule11375(Environment env, Globals globals)
        {
            							// Calls z113 on a one-element list of z12245's value and
            							// forces every solution; the returned stream is not kept.
            							env.lookupVariable(xxxx.z113).apply(env.lookupVariable(xxxx.z12245).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
										// Returns m16 called on a two-element list: m32 applied to
										// the first bound argument, followed by the constant
										// m2376.
										return env.lookupVariable(xxxx.m16).apply(env.lookupVariable(xxxx.m32).apply(env.lookupVariable(xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, xxxxx.m2376.cross(Compound.consFunc, Compound.nil)), null, globals);
        }

public Flowable cfiltro3325(Sexp exp, Frame cframe, Environment env,
                Globals globals)
        {
            // wfeFunctorCheckExpression gives null when the expression is not headed by m30, which
            // yields the empty stream here.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,
                    xxxx.m30)) != null)
                return cruleOc3373(((Compound) exp).cdr,
                        cframe, env, globals);

            return KStream.theEmptyStream;
        }
        public Flowable cruleOc3373(Compound exp, Frame cframe,
                                   Environment env, Globals globals)
        {
            // An argument list (a b) gives m26 = a and then z127 = b; any other length returns the
            // empty stream and sends control to the fallback.
            if (exp.Length() == 2)
                {
                    cframe = cframe.addBinding(new Binding(
                                    xxxx.m26, (Flowable) exp.car));
                    exp = exp.cdr;

                    cframe = cframe.addBinding(new Binding(
                                    xxxx.z127, (Flowable) exp.car));
                    exp = exp.cdr;

                    return cframe;
                }

            return KStream.theEmptyStream;
        }        }
}
