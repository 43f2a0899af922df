/*
 * Matches the expression held in its argument binding against a two-argument call headed by a
 * single functor. When it fits, the two arguments are bound in a frame that extends the
 * environment. A call on one looked-up value is forced to all solutions, and a nested call's
 * result is returned. When it does not fit, a fallback rule picks Compound.nil or Globals.FALSE.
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
    
    public class com_ms_win32_PIXELFORMATDESCRIPTOR_cGreenBits:ClosureAtom
    {
        																public com_ms_win32_PIXELFORMATDESCRIPTOR_cGreenBits(Environment env)
        :base(env) {}
        /// <summary>
        /// mmpat binds the complete argument list to m8, starting from the closure's own
        /// environment, before dispatch.
        /// </summary>
        public override Flowable apply (Compound args, Flowable exp, Globals globals)
        {
            Environment ennnv4382 = null;
            ennnv4382=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8,args,env);
            return com_ms_win32_PIXELFORMATDESCRIPTOR_cGreenBits_raux4ennnv(ennnv4382, globals);
        }
         public Flowable com_ms_win32_PIXELFORMATDESCRIPTOR_cGreenBits_raux4ennnv(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(xxxx.m8).getHead();
            Flowable en=null;
            Frame cframe=PairFrame.nil;
                // A match yields a frame with both argument bindings, and adjoining it lets
                // crule11385 look them up.
                if ((en = cfiltro3335(exp, cframe, env,  globals))
                        != KStream.theEmptyStream)
                {
                    env = env.adjoin(((Frame)en.getHead()));
                    return crule11385(env, globals);
                }
                else if ((en = crule13387(exp, PairFrame.nil, env,  globals))
                         != KStream.theEmptyStream)
                {
                    // The fallback hands back PairFrame.nil, its given frame, so Compound.nil
                    // results unless that frame is the empty stream.
                    env = env.adjoin(((Frame)en.getHead()));
                    return Compound.nil;
                }
                return Globals.FALSE;
        }
    
        																					public Flowable crule13387(
                                                            Sexp expr, Frame cframe, Environment env,
                                                            Globals globals)
        {
            return cframe;
        }
																	public Flowable crule11385(Environment env, Globals globals)
        {
            							// Calls z113 with a one-element list holding z12245's
            							// value and forces all solutions; the result stream is
            							// dropped.
            							env.lookupVariable(xxxx.z113).apply(env.lookupVariable(xxxx.z12245).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
										// Returns m16 applied to a two-element list: m32's result
										// on the first bound argument, then the constant m2386.
										return env.lookupVariable(xxxx.m16).apply(env.lookupVariable(xxxx.m32).apply(env.lookupVariable(xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, xxxxx.m2386.cross(Compound.consFunc, Compound.nil)), null, globals);
        }

public Flowable cfiltro3335(Sexp exp, Frame cframe, Environment env,
                Globals globals)
        {
            // A null check result means the expression is not headed by m30, and the empty stream
            // is returned.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,
                    xxxx.m30)) != null)
                return cruleOc3383(((Compound) exp).cdr,
                        cframe, env, globals);

            return KStream.theEmptyStream;
        }
        public Flowable cruleOc3383(Compound exp, Frame cframe,
                                   Environment env, Globals globals)
        {
            // For an argument list (a b), the frame gets m26 = a and then z127 = b; one or three
            // arguments return the empty stream and lead to the fallback.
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
