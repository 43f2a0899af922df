/*
 * Checks whether the expression bound to its arguments is a call headed by one functor with
 * exactly two arguments. On success the arguments go into a frame adjoined to the environment. One
 * call is forced through every solution, and a nested call supplies the return value. On failure a
 * fallback rule chooses Compound.nil or Globals.FALSE.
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
    
    public class com_ms_win32_PIXELFORMATDESCRIPTOR_cGreenShift:ClosureAtom
    {
        																public com_ms_win32_PIXELFORMATDESCRIPTOR_cGreenShift(Environment env)
        :base(env) {}
        /// <summary>
        /// mmpat binds the entire argument list to m8 in an environment derived from the closure's
        /// own before dispatch.
        /// </summary>
        public override Flowable apply (Compound args, Flowable exp, Globals globals)
        {
            Environment ennnv4392 = null;
            ennnv4392=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8,args,env);
            return com_ms_win32_PIXELFORMATDESCRIPTOR_cGreenShift_raux4ennnv(ennnv4392, globals);
        }
         public Flowable com_ms_win32_PIXELFORMATDESCRIPTOR_cGreenShift_raux4ennnv(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(xxxx.m8).getHead();
            Flowable en=null;
            Frame cframe=PairFrame.nil;
                // The filter's non-empty result is the binding frame, adjoined so crule11395 can
                // resolve both arguments by name.
                if ((en = cfiltro3345(exp, cframe, env,  globals))
                        != KStream.theEmptyStream)
                {
                    env = env.adjoin(((Frame)en.getHead()));
                    return crule11395(env, globals);
                }
                else if ((en = crule13397(exp, PairFrame.nil, env,  globals))
                         != KStream.theEmptyStream)
                {
                    // The fallback returns PairFrame.nil, the frame passed in, so this branch
                    // applies unless that frame is the empty stream.
                    env = env.adjoin(((Frame)en.getHead()));
                    return Compound.nil;
                }
                return Globals.FALSE;
        }
    
        																					public Flowable crule13397(
                                                            Sexp expr, Frame cframe, Environment env,
                                                            Globals globals)
        {
            return cframe;
        }
																	public Flowable crule11395(Environment env, Globals globals)
        {
            							// Invokes z113 on a one-element list of z12245's value and
            							// forces every solution, keeping none of the returned
            							// stream.
            							env.lookupVariable(xxxx.z113).apply(env.lookupVariable(xxxx.z12245).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
										// Returns m16 called on a two-element list: m32 applied to
										// the first bound argument, and the constant m2396.
										return env.lookupVariable(xxxx.m16).apply(env.lookupVariable(xxxx.m32).apply(env.lookupVariable(xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, xxxxx.m2396.cross(Compound.consFunc, Compound.nil)), null, globals);
        }

public Flowable cfiltro3345(Sexp exp, Frame cframe, Environment env,
                Globals globals)
        {
            // If the expression is not headed by m30, the check gives null and the empty stream is
            // returned.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,
                    xxxx.m30)) != null)
                return cruleOc3393(((Compound) exp).cdr,
                        cframe, env, globals);

            return KStream.theEmptyStream;
        }
        public Flowable cruleOc3393(Compound exp, Frame cframe,
                                   Environment env, Globals globals)
        {
            // Given arguments (a b), the frame binds m26 = a and then z127 = b; any other count
            // gives the empty stream and moves dispatch to the fallback.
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
