/*
 * Exposes a closure that binds its arguments to the pattern xxxx.z118155 and inspects the head of
 * that binding. When the head is a form whose functor passes the xxxx.m18176 check and which
 * carries exactly two arguments, those arguments are bound as xxxx.m18172 and xxxx.z118173 and
 * RunClause runs. Any other head takes the fallback, which returns an empty list. RunClause forces
 * three discarded calls through xxxx.m18160 and then applies xxxx.m18162 to a list ending in
 * constant xxxxx.m14120.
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
 public class com_ms_win32_NMITEMACTIVATE_iItem : ClosureAtom
 {
 public  com_ms_win32_NMITEMACTIVATE_iItem ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env ) : base ( env ) {} 
 public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply ( Compound args , Flowable exp , Globals globals ) {
 Environment _xenv = null ;
 // mmpat binds the raw argument list to xxxx.z118155 in a new environment, and Dispatch reads it
 // from there.
 _xenv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155 , args , env ) ;
 return Dispatch ( _xenv , globals ) ; } 
 public Flowable Dispatch ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
 Sexp _xexpr = env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155 ).getHead ( ) ;
 Flowable _xfl = null ;
 Frame _xframe = PairFrame.nil ;
 // A successful match returns the extended frame itself as the stream. Its head is adjoined so the
 // bindings are visible to the lookups in RunClause.
 if ( ( _xfl = MatchClause ( _xexpr , _xframe , env , globals ) ) != KStream.theEmptyStream ) {
 env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) _xfl.getHead() ) ;
 return RunClause ( env , globals ) ; }
 // The fallback only runs after a failed clause match. Its adjoined frame goes unused, and
 // Compound.nil is the result.
 if ( ( _xfl = MatchFallback ( _xexpr , PairFrame.nil , env , globals ) ) != KStream.theEmptyStream ) {
 env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) _xfl.getHead() ) ;
 return Compound.nil ; }
 return Globals.FALSE ; } 
 public Flowable MatchFallback ( Sexp expr , Frame cframe , Environment env , Globals globals ) {
 return cframe ; } 
 public Flowable RunClause ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
 // The three calls run in this fixed order, each forced to completion with forceAllSolutions.
 // Their results are dropped, so only what they do when forced matters here.
 env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160 ).apply ( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z119831 ).cross ( (InternalFunction) Compound.consFunc , (Flowable) Compound.nil ) , null , globals ).forceAllSolutions ( ) ;
 env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160 ).apply ( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306 ).cross ( (InternalFunction) Compound.consFunc , (Flowable) Compound.nil ) , null , globals ).forceAllSolutions ( ) ;
 env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160 ).apply ( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19832 ).cross ( (InternalFunction) Compound.consFunc , (Flowable) Compound.nil ) , null , globals ).forceAllSolutions ( ) ;
 // Builds (R, m14120), where R is xxxx.m18178 applied to a one-element list holding the first
 // matched argument. That list is passed to xxxx.m18162 and its lazy result returned.
 return env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162 ).apply ( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178 ).apply ( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172 ).cross ( (InternalFunction) Compound.consFunc , (Flowable) Compound.nil ) , null , globals ).cross ( (InternalFunction) Compound.consFunc , pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m14120.cross ( (InternalFunction) Compound.consFunc , (Flowable) Compound.nil ) ) , null , globals ) ; } public Flowable MatchClause ( Sexp exp , Frame cframe , Environment env , Globals globals ) {
 // A null from wfeFunctorCheckExpression means the functor did not pass, and the clause fails with
 // the empty stream.
 if (( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression ( exp , pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176 )) != null )
 return MatchClauseArguments ( ((Compound) exp).cdr , cframe , env , globals ) ;
 return KStream.theEmptyStream ; } public Flowable MatchClauseArguments ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Frame cframe , Environment env , Globals globals ) {
 // Length must be exactly 2. A form with arguments (x y) binds x as xxxx.m18172 and y as
 // xxxx.z118173, each added to the frame in turn, while any other count fails the clause.
 if (exp.Length() == 2 ) { 
 cframe = cframe.addBinding( new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172 , exp.car ) ) ;
 exp = exp.cdr ;
 cframe = cframe.addBinding( new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173 , exp.car ) ) ;
 exp = exp.cdr ;
 return cframe ;
 }
 return KStream.theEmptyStream ; } 
 } }
