/*
 * Same matcher shape as its siblings, differing only in the constant it passes on: xxxxx.m3086.
 * apply stores the arguments under xxxx.m8. Dispatch tries MatchAccess, which accepts a
 * two-argument form passing the xxxx.m30 check and binds xxxx.m26 and xxxx.z127. On a match,
 * RewriteAccess forces two z113 calls, then returns m16 applied to m32 of the first argument and
 * xxxxx.m3086. Otherwise MatchAny or Globals.FALSE decides the result.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx ;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx ;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_PRINTER_INFO_2_pDriverName : ClosureAtom
	{
		public com_ms_win32_PRINTER_INFO_2_pDriverName ( Environment env ) : base ( env )
		{
		}
		public override Flowable apply ( Compound args , Flowable exp , Globals globals )
		{
			Environment env = null ;
			env = MUtils.mmpat ( xxxx . m8 , args, this . env ) ;
			return Dispatch ( env , globals ) ;
		}
		public Flowable Dispatch ( Environment env , Globals globals )
		{
			// getHead takes the first element of the value bound under xxxx.m8. That element is
			// the expression being matched.
			Sexp exp = env . lookupVariable ( xxxx . m8 ) . getHead ( ) ;
			Flowable ret = null ;
			Frame cframe = PairFrame . nil ;
			// Any result other than KStream.theEmptyStream is treated as a successful match.
			if ( ( ret = MatchAccess ( exp , cframe , env , globals ) ) != KStream . theEmptyStream )
			{
				// The frame from BindArguments is adjoined so its bindings are visible in
				// RewriteAccess.
				env = env . adjoin ( ( Frame ) ret . getHead ( ) ) ;
				return RewriteAccess ( env , globals ) ;
			}
			else if ( ( ret = MatchAny ( exp , PairFrame . nil , env , globals ) ) != KStream . theEmptyStream )
			{
				env = env . adjoin ( ( Frame ) ret . getHead ( ) ) ;
				return Compound . nil ;
			}
			else
				return Globals . FALSE ;
		}
		public Flowable MatchAny ( Sexp expr , Frame cframe , Environment env , Globals globals )
		{
			// No pattern is checked. The caller's frame comes back unchanged.
			return cframe ;
		}
		public Flowable RewriteAccess ( Environment env , Globals globals )
		{
			// The results of both z113 calls are discarded. forceAllSolutions makes them run
			// before the return expression is evaluated.
			env . lookupVariable ( xxxx . z113 ) . apply ( env . lookupVariable ( xxxx . m3008 ) . cross ( ( InternalFunction ) Compound . consFunc , Compound . nil ) , null , globals ) . forceAllSolutions ( ) ;
			env . lookupVariable ( xxxx . z113 ) . apply ( env . lookupVariable ( xxxx . z12931 ) . cross ( ( InternalFunction ) Compound . consFunc , Compound . nil ) , null , globals ) . forceAllSolutions ( ) ;
			// m32 gets a list built from the first bound argument. Its result is paired with
			// xxxxx.m3086 as the argument list for m16.
			return env . lookupVariable ( xxxx . m16 ) . apply ( env . lookupVariable ( xxxx . m32 ) . apply ( env . lookupVariable ( xxxx . m26 ) . cross ( ( InternalFunction ) Compound . consFunc , Compound . nil ) , null , globals ) . cross ( ( InternalFunction ) Compound . consFunc , xxxxx . m3086 . cross ( ( InternalFunction ) Compound . consFunc , Compound . nil ) ) , null , globals ) ;
		}
		public Flowable MatchAccess ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			// The cast to Compound happens only after the check returns non-null.
			if ( ( exp = WfeHelper . wfeFunctorCheckExpression ( exp , xxxx . m30 ) ) != null )
				return BindArguments ( ( ( Compound ) exp ) . cdr , cframe , env , globals ) ;
			else
				return KStream . theEmptyStream ;
		}
		public Flowable BindArguments ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			// A length other than 2 returns the empty stream, sending Dispatch to its fallback.
			if ( exp . Length ( ) == 2 )
			{
				cframe = cframe . addBinding ( new Binding ( xxxx . m26 , ( Flowable ) exp . car ) ) ;
				exp = exp . cdr ;
				// The second argument is bound after one cdr step. It is stored as xxxx.z127.
				cframe = cframe . addBinding ( new Binding ( xxxx . z127 , ( Flowable ) exp . car ) ) ;
				exp = exp . cdr ;
				return cframe ;
			}
			else
				return KStream . theEmptyStream ;
		}
	}
}
