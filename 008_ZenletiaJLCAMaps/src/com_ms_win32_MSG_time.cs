/*
 * Handles a call on one argument expression. apply binds the arguments to the z118155 pattern, and
 * z119017 tries a structured case before a fallback. The structured case needs the m18176 functor
 * check to pass and exactly two arguments, which it binds to m18172 and z118173. With those
 * bindings adjoined, m19020 forces m18160 on z118955 for its effect, then passes m18172's mapped
 * value and the constant z119021 to m18162.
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
    public class com_ms_win32_MSG_time: ClosureAtom 
    {
        public com_ms_win32_MSG_time(Environment env):base(env ){}
        /// <summary>
        /// The environment from MUtils.mmpat holds the matched arguments; z119017 reads the
        /// expression back from it under z118155.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals){
            Environment matchedEnv = null;
            matchedEnv=( MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155,args, env));
            return z119017((Environment)matchedEnv,  globals);
        }
        /// <summary>
        /// The head of the z118155 lookup is the expression tested. The first case whose result is
        /// not the empty stream decides the outcome: the body's value, the empty list, or FALSE.
        /// </summary>
        public Flowable z119017(Environment env, Globals globals) 
        { 
            Sexp exp=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
            Flowable res=null;
            Frame cframe= PairFrame.nil;
            if((res=z119019((Sexp)exp,cframe, (Environment)env,  globals))!=KStream.theEmptyStream){
                // The head of the returned frame is adjoined before m19020 runs, because m19020
                // looks up m18172 in env.
                env=(Environment)env.adjoin((Frame)((Frame)((Flowable)res).getHead()));
                return m19020((Environment)env,  globals);
            }else if((res=m19022((Sexp)exp,PairFrame.nil, (Environment)env,  globals))!=KStream.theEmptyStream){
                env=(Environment)env.adjoin((Frame)((Frame)((Flowable)res).getHead()));
                return Compound.nil;
            }else return Globals.FALSE;
        }
        /// <summary>
        /// It returns its incoming frame untouched, PairFrame.nil from z119017, so on this path no
        /// names are bound.
        /// </summary>
        public Flowable m19022(Sexp expr, Frame cframe, Environment env, Globals globals)
            =>cframe ;
        public Flowable m19020(Environment env, Globals globals) 
        { 
            // The value of this call is discarded. forceAllSolutions makes it run in full before
            // the result below is computed.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply((Flowable)(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118955) ).cross( Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // The innermost list is (m18172's value) for m18178; the outer list pairs that result
            // with z119021 as m18162's two arguments.
            return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply((Flowable)(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply((Flowable)(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172) ).cross( Compound.consFunc, Compound.nil), null, globals) ).cross( Compound.consFunc, (Flowable)((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z119021) .cross( Compound.consFunc, Compound.nil)), null, globals) );
        }     
        public Flowable z119019(Sexp exp, Frame cframe, Environment env, Globals globals) 
        { 
            if( (exp=(Sexp)WfeHelper.wfeFunctorCheckExpression( (Sexp)exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176))!= null)return m19018( ((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }     
        public Flowable m19018(Compound exp, Frame cframe, Environment env, Globals globals) 
        { 
            // Arity check on the list after the functor: with (a b), m18172 binds a and z118173
            // binds b; any other length gives the empty stream.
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
