//Mapping File for PRINTDLG.nFromPage
using Zenletia.JLCA.Maps;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps
{
    /// <summary>
    /// Closure atom that binds its arguments to the m8 key and dispatches the first of them. An m30
    /// functor with exactly two arguments goes to z12833, which passes the m2834 constant to m16;
    /// every other input goes to z12835 and results in Compound.nil.
    /// </summary>
    public class  com_ms_win32_PRINTDLG_nFromPage : ClosureAtom
    {
         public com_ms_win32_PRINTDLG_nFromPage (Environment  env) : base (env) {}
         public override Flowable apply (Compound args, Flowable exp, Globals globals)
         {
             Environment ret_env = null;
             // mmpat produces an environment with args bound to m8, and m2830 then looks that
             // binding up.
             ret_env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
             return  m2830(ret_env, globals);
         } //End of Method
         public Flowable m2830 (Environment env, Globals globals)
         {
             Sexp mappingsAct_param_0;
             Flowable matchResult;
             Frame startFrame;
             // getHead selects the first element bound to m8 as the only subject of matching.
             mappingsAct_param_0 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
             startFrame = PairFrame.nil;
             // The catch-all z12835 runs only after m2832 fails, because placed first it would
             // take every input without checking it.
             if ((matchResult = m2832 (mappingsAct_param_0, startFrame, env, globals)) != KStream.theEmptyStream)
             {
                 // The frame from m2832 carries the m26 and z127 bindings, and adjoin makes them
                 // available to z12833.
                 env = env.adjoin((Frame)matchResult.getHead());
                 return z12833 (env, globals);
             }
             else if ((matchResult = z12835 (mappingsAct_param_0, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
             {
                 env = env.adjoin((Frame)matchResult.getHead());
                 return Compound.nil;
             }
             else
               return Globals.FALSE;
         } //End of Method
         /// <summary>
         /// Ignores expr entirely and returns the supplied frame as the match.
         /// </summary>
         public Flowable z12835 (Sexp expr, Frame cframe, Environment env, Globals globals)
         {
             return cframe;
         } //End of Method
         public Flowable z12833 (Environment env, Globals globals)
         {
             // Calls z113 with a one-element list of the m2680 value and forces all solutions,
             // running it to completion before the main call; its result is unused.
             env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2680).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();			
             // The result is m16 applied to the list (m32 of (m26 value), m2834). If m26 holds P,
             // m16 receives (m32(P) m2834).
             return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m2834).cross(Compound.consFunc, (Flowable)Compound.nil)), null, globals);			
         } //End of Method
         public Flowable m2832 (Sexp exp, Frame cframe, Environment env, Globals globals)
         {
             Flowable functorMatch;
             // The functor check against m30 returns null on a mismatch, which becomes the empty
             // stream and makes m2830 try z12835.
             if ((functorMatch = (Compound)(WfeHelper.wfeFunctorCheckExpression (exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30))) != null)
             {
                 return  z12831 ((functorMatch as Compound).cdr, cframe, env, globals);
             }
             return KStream.theEmptyStream;
         } //End of Method
         /// <summary>
         /// Requires exactly two arguments after the functor. For (P Q), m26 gets P and z127 gets
         /// Q, and the extended frame is returned; any other count returns the empty stream.
         /// </summary>
         public Flowable z12831 (Compound exp, Frame cframe, Environment env, Globals globals)
         {
             if (exp.Length() == 2)
             {
                 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, (Flowable)exp.car));
                 exp = exp.cdr;
                 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Flowable)exp.car));
                 exp = exp.cdr;
                 return cframe;	   			
             }
             return KStream.theEmptyStream;    			
         } //End of Method
    } //End of ClosureAtom.
} // End of namespace Zenletia.JLCA.Maps
