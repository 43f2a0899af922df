/*
 * Dispatches a call on one argument expression: apply binds the arguments to the z118155 pattern,
 * and m19008 tries two cases in order. The first case needs the m18176 functor check to pass and
 * exactly two following elements, which it binds to m18172 and z118173. The environment is
 * extended with those bindings, and z119011 then builds a result from m18172 and the constant
 * z114081. If the first case fails, the fallback yields the empty list or FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.JLCA.Maps;

namespace Zenletia.JLCA.Maps
{
    public class com_ms_win32_MSG_pt_y: ClosureAtom 
    {
        public com_ms_win32_MSG_pt_y(Environment env):base(env ){}
        /// <summary>
        /// MUtils.mmpat binds args to the z118155 pattern in the closure's env; only that matched
        /// environment goes on to the dispatcher.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals){
            Environment matchedEnv = null;
            matchedEnv=( MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155,args, env));
            return m19008((Environment)matchedEnv,  globals);
        }
        /// <summary>
        /// Cases are tried first to last, and the first result that is not the empty stream wins,
        /// so swapping the branches changes which body runs.
        /// </summary>
        public Flowable m19008(Environment env, Globals globals){
            Sexp exp=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
            Flowable res=null;
            Frame cframe= PairFrame.nil;
            if((res=m19010((Sexp)exp,cframe, (Environment)env,  globals))!=KStream.theEmptyStream){
                // z119011 reads m18172 from env, so the matched frame must be adjoined before the
                // body is called.
                env=(Environment)env.adjoin((Frame)((Frame)((Flowable)res).getHead()));
                return z119011((Environment)env,  globals);
            }else if((res=m19012((Sexp)exp,PairFrame.nil, (Environment)env,  globals))!=KStream.theEmptyStream){
                env=(Environment)env.adjoin((Frame)((Frame)((Flowable)res).getHead()));
                return Compound.nil;
            }else return Globals.FALSE;
        }
        /// <summary>
        /// Fallback case: it ignores the expression and returns the frame it is given, which m19008
        /// passes as PairFrame.nil, so it binds nothing.
        /// </summary>
        public Flowable m19012(Sexp expr, Frame cframe, Environment env, Globals globals)
            =>cframe ;
        public Flowable z119011(Environment env, Globals globals) 
        { 
            // This call runs only for its effect: forceAllSolutions drives it to completion and
            // its value is dropped, so it must stay before the return.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply((Flowable)(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118955) ).cross( Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Each cross with consFunc builds a list, so m18178 receives (m18172's value) and
            // m18162 receives a two-element list: m18178's result, then z114081.
            return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply((Flowable)(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply((Flowable)(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172) ).cross( Compound.consFunc, Compound.nil), null, globals) ).cross( Compound.consFunc, (Flowable)((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z114081) .cross( Compound.consFunc, Compound.nil)), null, globals) );
        }     
        public Flowable m19010(Sexp exp, Frame cframe, Environment env, Globals globals) 
        { 
            if( (exp=(Sexp)WfeHelper.wfeFunctorCheckExpression( (Sexp)exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176))!= null)return z119009( ((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }     
        public Flowable z119009(Compound exp, Frame cframe, Environment env, Globals globals) 
        { 
            // For (f a b), the cdr (a b) binds m18172 to a and z118173 to b; (f a) or (f a b c)
            // returns the empty stream instead.
            if(exp.Length (  ) == 2){
                cframe=( (Frame) (Frame) cframe.addBinding( new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172,(Flowable)((Flowable) (Flowable)exp.car ) ) ));
                exp=(Compound)exp.cdr;
                cframe=( (Frame) (Frame) cframe.addBinding( new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173,(Flowable)((Flowable) (Flowable)exp.car ) ) ));
                exp=(Compound)exp.cdr;
                return cframe;
            }else return KStream.theEmptyStream;
        }     
    };
    }
