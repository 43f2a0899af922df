/*
 * Rewrites a call when the argument bound under xxxx.m8 has the functor keyed by xxxx.m30 and
 * exactly two operands. apply matches the arguments with MUtils.mmpat, and m1472 hands the head to
 * m1474. m1474 verifies the functor and calls z11473 to bind the two operands into a frame. When a
 * frame is produced, it is adjoined and z11475 builds the result with the constant xxxxx.m1476.
 * When none is produced, z11477 decides between Compound.nil and Globals.FALSE.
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
    public class com_ms_win32_PAGESETUPDLG_rtMargin_left:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        public com_ms_win32_PAGESETUPDLG_rtMargin_left(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
            : base(env)
        {
        }

        /// <summary>
        /// The result of MUtils.mmpat over args and the captured this.env is the environment in
        /// which m1472 looks up the pattern variables.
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
                    return m1472(res, globals);

        }
	

	

        /// <summary>
        /// Dispatch runs in a fixed order: the functor match through m1474 comes first and the
        /// fallback z11477 second, each starting from PairFrame.nil.
        /// </summary>
        public Flowable m1472(Environment env, Globals globals)
        {
            Sexp app=env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
            Flowable mres=null;
            Frame cframe = PairFrame.nil;
            if (( (mres=m1474(app,cframe,env,globals)) != KStream.theEmptyStream))
            {
                // The head of the match stream is cast to Frame and layered onto env, so z11475
                // finds the operand under xxxx.m26.
                env = env.adjoin((Frame) mres.getHead());
                return z11475( env,globals);
            }
            else if (( (mres=z11477(app, PairFrame.nil,env,globals)) != KStream.theEmptyStream))
            {
                env = env.adjoin((Frame) mres.getHead());
            // The empty list means the fallback matched, while Globals.FALSE means neither branch
            // produced a frame.
            return Compound.nil;}
            else return Globals.FALSE;
        }
	
	

        public Flowable z11477(Sexp expr,  Frame cframe,  Environment env, Globals globals)

{
            return cframe;
        }

        public Flowable z11475(Environment env, Globals globals)
        {
            // forceAllSolutions makes the xxxx.z113 call complete before the return expression
            // runs, and its value is dropped.
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(
                            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z11321).cross((InternalFunction) Compound.consFunc, Compound.nil),null,  globals).forceAllSolutions();
            // The xxxx.m32 result for the xxxx.m26 operand is combined with the constant
            // xxxxx.m1476, and the combination is passed to the function under xxxx.m16.
            return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross((InternalFunction) Compound.consFunc, Compound.nil),null,  globals).cross((InternalFunction) Compound.consFunc,
            ((Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m1476).cross((InternalFunction) Compound.consFunc,Compound.nil)),
            null,
            globals);
        }

        public Flowable m1474(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null result from WfeHelper means the functor differs and becomes the empty stream.
            // Otherwise the cdr of the checked Compound, which holds the operands without the
            // functor, goes to z11473.
            if( (exp=WfeHelper.wfeFunctorCheckExpression(exp,
                        Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
          return z11473(((Compound) exp).cdr ,cframe,env,globals);
            else return KStream.theEmptyStream;

      } 

	 


        public Flowable z11473(Compound exp, Frame cframe, Environment env, Globals globals)
        {
                 // With operands (x y), the frame binds xxxx.m26 = x, then xxxx.z127 = y. A list
                 // of any other length yields the empty stream instead.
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
