/*
 * Exposes a callable closure that binds its arguments to the pattern xxxx.z118155 and dispatches
 * on the head of that binding. A clause match leads to RunClause and a fallback match to an empty
 * list. RunClause forces three calls to the function bound to xxxx.m18160, then returns the
 * unforced result of the function bound to xxxx.m18162.
 */
using Microsoft.VisualBasic;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
namespace Zenletia.JLCA.Maps
{
 public class com_ms_win32_NMITEMACTIVATE : ClosureAtom
 {
 public  com_ms_win32_NMITEMACTIVATE ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env ) : base ( env ) {} 
 /// <summary>
 /// MUtils.mmpat matches the incoming argument list against xxxx.z118155, and the environment it
 /// returns carries that binding into Dispatch.
 /// </summary>
 public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply ( Compound args , Flowable exp , Globals globals ) {
 Environment _xenv = null ;
 _xenv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155 , args , env ) ;
 return Dispatch ( _xenv , globals ) ; } 
 public Flowable Dispatch ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
 // The head of the value bound to xxxx.z118155 is the single expression that both matchers
 // inspect.
 Sexp _xexpr = env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155 ).getHead ( ) ;
 Flowable _xfl = null ;
 // The clause is tried first. A non-empty result stream's head is cast to Frame and adjoined, so
 // RunClause can see its bindings. MatchClause here hands back PairFrame.nil unchanged, so the
 // branch taken depends only on how that compares with KStream.theEmptyStream.
 if ( ( _xfl = MatchClause ( _xexpr , PairFrame.nil , env , globals ) ) != KStream.theEmptyStream ) {
 env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) _xfl.getHead() ) ;
 return RunClause ( env , globals ) ; }
 // The fallback yields Compound.nil, and Globals.FALSE is returned only when the fallback result
 // is also the empty stream.
 if ( ( _xfl = MatchFallback ( _xexpr , PairFrame.nil , env , globals ) ) != KStream.theEmptyStream ) {
 env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) _xfl.getHead() ) ;
 return Compound.nil ; }
 return Globals.FALSE ; } 
 public Flowable MatchFallback ( Sexp expr , Frame cframe , Environment env , Globals globals ) {
 return cframe ; } 
 public Flowable RunClause ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
 // Each of these three calls passes a one-element list, built by crossing a value with consFunc
 // onto nil. forceAllSolutions drives each call to completion in order, and the results are
 // discarded.
 env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160 ).apply ( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z119831 ).cross ( (InternalFunction) Compound.consFunc , (Flowable) Compound.nil ) , null , globals ).forceAllSolutions ( ) ;
 env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160 ).apply ( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306 ).cross ( (InternalFunction) Compound.consFunc , (Flowable) Compound.nil ) , null , globals ).forceAllSolutions ( ) ;
 env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160 ).apply ( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19832 ).cross ( (InternalFunction) Compound.consFunc , (Flowable) Compound.nil ) , null , globals ).forceAllSolutions ( ) ;
 // The function bound to xxxx.m18164 runs with no arguments, and its result goes to xxxx.z118163
 // in a one-element list. That result is consed before constant xxxxx.z119833, and the two-element
 // list is applied to xxxx.m18162.
 return env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162 ).apply ( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163 ).apply ( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164 ).apply ( Compound.nil , null , globals ).cross ( (InternalFunction) Compound.consFunc , (Flowable) Compound.nil ) , null , globals ).cross ( (InternalFunction) Compound.consFunc , pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z119833.cross ( (InternalFunction) Compound.consFunc , (Flowable) Compound.nil ) ) , null , globals ) ; } public Flowable MatchClause ( Sexp expr , Frame cframe , Environment env , Globals globals ) {
 // MatchClause ignores the expression and returns the frame it was given.
 return cframe ; } } }
