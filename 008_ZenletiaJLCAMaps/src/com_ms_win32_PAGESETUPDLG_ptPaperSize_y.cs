/*
 * Rewrites a call when the argument bound under xxxx.m8 has the functor keyed by xxxx.m30 and
 * exactly two operands. apply binds the arguments with MUtils.mmpat, and m1452 tries m1454. m1454
 * checks the functor and passes the operands to z11453, which builds a binding frame. On a match,
 * z11455 builds the result using the constant xxxxx.m1456. Otherwise the fallback z11457 chooses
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
    public class com_ms_win32_PAGESETUPDLG_ptPaperSize_y:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        public com_ms_win32_PAGESETUPDLG_ptPaperSize_y(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
            : base(env)
        {
        }

        /// <summary>
        /// MUtils.mmpat matches args against the pattern keyed by xxxx.m8 in the captured
        /// environment, and m1452 performs every later lookup in the environment it returns.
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
                    return m1452(res, globals);

        }
	

	

        /// <summary>
        /// Each branch starts from the empty PairFrame.nil, and the fallback is tried only when
        /// m1454 yields KStream.theEmptyStream.
        /// </summary>
        public Flowable m1452(Environment env, Globals globals)
        {
            Sexp app=env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
            Flowable mres=null;
            Frame cframe = PairFrame.nil;
            if (( (mres=m1454(app,cframe,env,globals)) != KStream.theEmptyStream))
            {
                // The head of the match stream is cast to Frame, and adjoining it lets z11455 read
                // the operand bound under xxxx.m26.
                env = env.adjoin((Frame) mres.getHead());
                return z11455( env,globals);
            }
            else if (( (mres=z11457(app, PairFrame.nil,env,globals)) != KStream.theEmptyStream))
            {
                env = env.adjoin((Frame) mres.getHead());
            // When only the fallback matches, the result is the empty list; when the fallback also
            // gives the empty stream, the result is Globals.FALSE.
            return Compound.nil;}
            else return Globals.FALSE;
        }
	
	

        public Flowable z11457(Sexp expr,  Frame cframe,  Environment env, Globals globals)

{
            return cframe;
        }

        public Flowable z11455(Environment env, Globals globals)
        {
            // forceAllSolutions runs the xxxx.z113 call to completion before the return expression
            // below is evaluated, and its result is not kept.
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(
                            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z11321).cross((InternalFunction) Compound.consFunc, Compound.nil),null,  globals).forceAllSolutions();
            // The function under xxxx.m32 is applied to the operand bound as xxxx.m26, its result
            // is combined with the constant xxxxx.m1456 through cross and Compound.consFunc, and
            // the function under xxxx.m16 receives the combination.
            return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross((InternalFunction) Compound.consFunc, Compound.nil),null,  globals).cross((InternalFunction) Compound.consFunc,
            ((Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m1456).cross((InternalFunction) Compound.consFunc,Compound.nil)),
            null,
            globals);
        }

        public Flowable m1454(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // WfeHelper returns null when the functor is wrong, and that maps to the empty stream;
            // otherwise the checked expression is cast to Compound and its cdr drops the functor.
            if( (exp=WfeHelper.wfeFunctorCheckExpression(exp,
                        Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
          return z11453(((Compound) exp).cdr ,cframe,env,globals);
            else return KStream.theEmptyStream;

      } 

	 


        public Flowable z11453(Compound exp, Frame cframe, Environment env, Globals globals)
        {
                 // For operands (a b), the frame gets xxxx.m26 = a and then xxxx.z127 = b.
                 // Operands (a) or (a b c) give the empty stream, so m1462-style dispatch in m1452
                 // falls to the fallback.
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
