/*
 * Exposes a callable closure that binds its arguments to the pattern xxxx.z118155 and matches the
 * head of that binding against a form. The form's functor must pass the check against xxxx.m18176,
 * and it must have exactly two arguments. On a match those arguments are bound as xxxx.m18172 and
 * xxxx.z118173 and RunClause runs; otherwise the fallback returns an empty list. RunClause forces
 * three calls whose results are discarded, then applies xxxx.m18162 to a list built from
 * xxxx.m18172 and a constant.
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
 public class com_ms_win32_NMITEMACTIVATE_hdr : ClosureAtom
 {
 public  com_ms_win32_NMITEMACTIVATE_hdr ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env ) : base ( env ) {} 
 public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply ( Compound args , Flowable exp , Globals globals ) {
 Environment _xenv = null ;
 // The environment from mmpat holds the argument binding under xxxx.z118155, which Dispatch reads
 // back.
 _xenv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155 , args , env ) ;
 return Dispatch ( _xenv , globals ) ; } 
 public Flowable Dispatch ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
 Sexp _xexpr = env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155 ).getHead ( ) ;
 Flowable _xfl = null ;
 Frame _xframe = PairFrame.nil ;
 // Matching starts from the empty frame PairFrame.nil. On success the frame with the two argument
 // bindings is adjoined to the environment before RunClause looks them up.
 if ( ( _xfl = MatchClause ( _xexpr , _xframe , env , globals ) ) != KStream.theEmptyStream ) {
 env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) _xfl.getHead() ) ;
 return RunClause ( env , globals ) ; }
 // Reached when the functor or arity check fails. The fallback frame is adjoined but not read, and
 // the result is Compound.nil.
 if ( ( _xfl = MatchFallback ( _xexpr , PairFrame.nil , env , globals ) ) != KStream.theEmptyStream ) {
 env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) _xfl.getHead() ) ;
 return Compound.nil ; }
 return Globals.FALSE ; } 
 public Flowable MatchFallback ( Sexp expr , Frame cframe , Environment env , Globals globals ) {
 return cframe ; } 
 public Flowable RunClause ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
 // Each call gets a one-element list, made by crossing the looked-up value with consFunc onto nil.
 // forceAllSolutions evaluates every solution before the next call starts.
 env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160 ).apply ( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z119831 ).cross ( (InternalFunction) Compound.consFunc , (Flowable) Compound.nil ) , null , globals ).forceAllSolutions ( ) ;
 env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160 ).apply ( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306 ).cross ( (InternalFunction) Compound.consFunc , (Flowable) Compound.nil ) , null , globals ).forceAllSolutions ( ) ;
 env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160 ).apply ( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19832 ).cross ( (InternalFunction) Compound.consFunc , (Flowable) Compound.nil ) , null , globals ).forceAllSolutions ( ) ;
 // The value bound to xxxx.m18172 by MatchClauseArguments is wrapped in a list and passed to
 // xxxx.m18178. That result and constant xxxxx.m19346 form a two-element list for xxxx.m18162,
 // whose stream is returned without forcing.
 return env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162 ).apply ( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178 ).apply ( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172 ).cross ( (InternalFunction) Compound.consFunc , (Flowable) Compound.nil ) , null , globals ).cross ( (InternalFunction) Compound.consFunc , pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m19346.cross ( (InternalFunction) Compound.consFunc , (Flowable) Compound.nil ) ) , null , globals ) ; } public Flowable MatchClause ( Sexp exp , Frame cframe , Environment env , Globals globals ) {
 // wfeFunctorCheckExpression returns null when the functor check fails, which yields the empty
 // stream. Otherwise the returned expression is treated as a Compound whose cdr holds the
 // arguments.
 if (( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression ( exp , pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176 )) != null )
 return MatchClauseArguments ( ((Compound) exp).cdr , cframe , env , globals ) ;
 return KStream.theEmptyStream ; } public Flowable MatchClauseArguments ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Frame cframe , Environment env , Globals globals ) {
 // Exactly two arguments are required. For (F a b), a is bound to xxxx.m18172 and b to
 // xxxx.z118173; (F a) or (F a b c) yields the empty stream.
 if (exp.Length() == 2 ) { 
 cframe = cframe.addBinding( new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172 , exp.car ) ) ;
 exp = exp.cdr ;
 cframe = cframe.addBinding( new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173 , exp.car ) ) ;
 exp = exp.cdr ;
 return cframe ;
 }
 return KStream.theEmptyStream ; } 
 } }
