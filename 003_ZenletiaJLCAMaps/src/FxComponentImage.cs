using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Stream = System.IO.Stream;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx;
namespace Zenletia.JLCA.Maps{public  class com_ms_fx_FxComponentImage : ClosureAtom {public com_ms_fx_FxComponentImage(Environment env) : base(env){}public override Flowable apply(Compound args, Flowable exp, Globals globals){Environment pargs = null;pargs = MUtils.mmpat(xxxx.m79940, args , env);return z182355 (pargs , globals ) ;}public Flowable z182355(Environment env , Globals globals ){Sexp argument = env.lookupVariable(xxxx.m79940).getHead();Flowable  retVal = null;Frame cframe = PairFrame.nil;if((retVal = m82356(argument ,PairFrame.nil , env , globals )) != KStream.theEmptyStream) {env = env.adjoin((Frame)retVal.getHead());return env.lookupVariable (((Symbol) (xxxx.m79988)));}else if((retVal = z182357(argument ,PairFrame.nil , env , globals )) != KStream.theEmptyStream) {env = env.adjoin((Frame)retVal.getHead());return (Compound)((Compound.nil));}return Globals.FALSE;}public Flowable z182357(Sexp expr, Frame cframe, Environment env, Globals globals) {return cframe;}public Flowable m82356(Sexp expr, Frame cframe, Environment env, Globals globals) {return cframe;}}}
