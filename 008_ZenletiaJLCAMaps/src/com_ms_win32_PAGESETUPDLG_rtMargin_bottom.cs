/*
 * Rewrites a call when the argument bound under xxxx.m8 has the functor keyed by xxxx.m30 and
 * exactly two operands; in that case it evaluates functions looked up in the environment, with the
 * constant xxxxx.m1466 as the final operand. apply binds the arguments through MUtils.mmpat, and
 * m1462 sends the head to m1464. m1464 checks the functor, and z11463 turns the operands into a
 * frame. A matched frame is adjoined before z11465 runs. A mismatch goes to z11467, which decides
 * between Compound.nil and Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps
{
    public class com_ms_win32_PAGESETUPDLG_rtMargin_bottom:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        public com_ms_win32_PAGESETUPDLG_rtMargin_bottom(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
            : base(env)
        {
        }

        /// <summary>
        /// The environment produced by MUtils.mmpat from args and the captured this.env is the only
        /// state handed to m1462.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Environment res = null;
                    res = MUtils.mmpat
                 (
                    Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8,
                    args,
                    this.env
                    );
                    return m1462(res, globals);

        }
	

	

        /// <summary>
        /// The functor match is always tried first, so a head that passes m1464 never reaches
        /// z11467.
        /// </summary>
        public Flowable m1462(Environment env, Globals globals)
        {
            Sexp app=env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
            Flowable mres=null;
            Frame cframe = PairFrame.nil;
            // m1464 signals a mismatch with KStream.theEmptyStream; any other stream carries the
            // binding frame as its head.
            if (( (mres=m1464(app,cframe,env,globals)) != KStream.theEmptyStream))
            {
                env = env.adjoin((Frame) mres.getHead());
                return z11465( env,globals);
            }
            else if (( (mres=z11467(app, PairFrame.nil,env,globals)) != KStream.theEmptyStream))
            {
                env = env.adjoin((Frame) mres.getHead());
            // The fallback yields the empty list on success and Globals.FALSE when it too returns
            // the empty stream.
            return Compound.nil;}
            else return Globals.FALSE;
        }
	
	

        /// <summary>
        /// Fallback matcher that returns the frame it is given, so its outcome depends only on
        /// cframe.
        /// </summary>
        public Flowable z11467(Sexp expr,  Frame cframe,  Environment env, Globals globals)

{
            return cframe;
        }

        public Flowable z11465(Environment env, Globals globals)
        {
            // This call is forced eagerly so that whatever it does finishes before the xxxx.m16
            // call is built, and its value is discarded.
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(
                            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z11321).cross((InternalFunction) Compound.consFunc, Compound.nil),null,  globals).forceAllSolutions();
            // The returned value is the xxxx.m16 function applied to the xxxx.m32 result for the
            // xxxx.m26 operand, combined with the constant xxxxx.m1466.
            return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross((InternalFunction) Compound.consFunc, Compound.nil),null,  globals).cross((InternalFunction) Compound.consFunc,
            ((Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m1466).cross((InternalFunction) Compound.consFunc,Compound.nil)),
            null,
            globals);
        }

        public Flowable m1464(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if( (exp=WfeHelper.wfeFunctorCheckExpression(exp,
                        Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
          return z11463(((Compound) exp).cdr ,cframe,env,globals);
            else return KStream.theEmptyStream;

      } 

	 


        public Flowable z11463(Compound exp, Frame cframe, Environment env, Globals globals)
        {
                 // The operands must number exactly two. The first is bound to xxxx.m26 and the
                 // second to xxxx.z127, in that order. Any other length returns the empty stream.
                 if(exp.Length() == 2)
                 {cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26,(Flowable)exp.car));
                 exp=exp.cdr;
                 cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127,(Flowable)exp.car));
                 exp=exp.cdr;
                 return cframe;
                 }
else return KStream.theEmptyStream;
	    }

}
}
