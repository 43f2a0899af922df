/*
 * Resolves a call on one argument expression. apply binds the arguments to the z118155 pattern,
 * then z119027 matches the expression against two cases in turn. The first case needs the m18176
 * functor check to pass and exactly two elements after it, bound to m18172 and z118173. On a
 * match, m19030 forces m18160 on z118955 and returns m18162 applied to m18178's result on m18172,
 * paired with the constant z119031. Otherwise the fallback gives the empty list or FALSE.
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
    public class com_ms_win32_MSG_wParam: ClosureAtom 
    {
        public com_ms_win32_MSG_wParam(Environment env):base(env ){}
        /// <summary>
        /// The args are matched to the z118155 pattern by MUtils.mmpat in the closure's env, and
        /// only the resulting environment is used from here on.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals){
            Environment matchedEnv = null;
            matchedEnv=( MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155,args, env));
            return z119027((Environment)matchedEnv,  globals);
        }
        /// <summary>
        /// Order matters: z119029 is tried before the fallback m19032, and a case counts as matched
        /// only when its result is not the empty stream.
        /// </summary>
        public Flowable z119027(Environment env, Globals globals) 
        { 
            Sexp exp=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
            Flowable res=null;
            Frame cframe= PairFrame.nil;
            if((res=z119029((Sexp)exp,cframe, (Environment)env,  globals))!=KStream.theEmptyStream){
                // Adjoining the matched frame makes m18172 available to m19030, which looks it up
                // from env.
                env=(Environment)env.adjoin((Frame)((Frame)((Flowable)res).getHead()));
                return m19030((Environment)env,  globals);
            }else if((res=m19032((Sexp)exp,PairFrame.nil, (Environment)env,  globals))!=KStream.theEmptyStream){
                env=(Environment)env.adjoin((Frame)((Frame)((Flowable)res).getHead()));
                return Compound.nil;
            }else return Globals.FALSE;
        }
        /// <summary>
        /// Fallback case: it matches any expression and returns the frame it receives,
        /// PairFrame.nil from z119027, without adding bindings.
        /// </summary>
        public Flowable m19032(Sexp expr, Frame cframe, Environment env, Globals globals)
            =>cframe ;
        public Flowable m19030(Environment env, Globals globals) 
        { 
            // forceAllSolutions runs this call to completion for its effect alone; its return
            // value is not kept.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply((Flowable)(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118955) ).cross( Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // consFunc crossings build the argument lists: m18178 is given (m18172's value), and
            // m18162 is given that result followed by z119031.
            return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply((Flowable)(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply((Flowable)(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172) ).cross( Compound.consFunc, Compound.nil), null, globals) ).cross( Compound.consFunc, (Flowable)((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z119031) .cross( Compound.consFunc, Compound.nil)), null, globals) );
        }     
        public Flowable z119029(Sexp exp, Frame cframe, Environment env, Globals globals) 
        { 
            if( (exp=(Sexp)WfeHelper.wfeFunctorCheckExpression( (Sexp)exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176))!= null)return m19028( ((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }     
        public Flowable m19028(Compound exp, Frame cframe, Environment env, Globals globals) 
        { 
            // Exactly two elements are needed: (x y) binds m18172 to x and z118173 to y, while one
            // or three elements return the empty stream.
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
