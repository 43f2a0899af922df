using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Stream = System.IO.Stream;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps{public  class com_ms_fx_FxComponentTexture : ClosureAtom {public com_ms_fx_FxComponentTexture(Environment env) : base(env){}public override Flowable apply(Compound args, Flowable exp, Globals globals){Environment pargs = null;pargs = MUtils.mmpat(xxxx.m79940, args , env);return m82362 (pargs , globals ) ;}public Flowable m82362(Environment env , Globals globals ){Sexp argument = env.lookupVariable(xxxx.m79940).getHead();Flowable  retVal = null;Frame cframe = PairFrame.nil;if((retVal = z182363(argument ,PairFrame.nil , env , globals )) != KStream.theEmptyStream) {env = env.adjoin((Frame)retVal.getHead());return m82364 (env , globals ) ;}else if((retVal = z182367(argument ,PairFrame.nil , env , globals )) != KStream.theEmptyStream) {env = env.adjoin((Frame)retVal.getHead());return (Compound)((Compound.nil));}return Globals.FALSE;}public Flowable z182367(Sexp expr, Frame cframe, Environment env, Globals globals) {return cframe;}public Flowable m82364(Environment env , Globals globals ){env.lookupVariable((xxxx.m81886)).apply(env.lookupVariable(xxxx.z182365).cross((InternalFunction)Compound.consFunc , (Flowable)Compound.nil ) ,null , globals ).forceAllSolutions();return env.lookupVariable(xxxx.m79982).apply(env.lookupVariable(xxxx.m79944).apply(env.lookupVariable(xxxx.m81888).apply((Compound) Compound.nil ,null , globals ).cross((InternalFunction)Compound.consFunc , (Flowable)Compound.nil ) ,null , globals ).cross((InternalFunction)Compound.consFunc , ((Sexp)xxxxx.m82366).cross((InternalFunction)Compound.consFunc , (Flowable)Compound.nil )) ,null , globals );}public Flowable z182363(Sexp expr, Frame cframe, Environment env, Globals globals) {return cframe;}}}
