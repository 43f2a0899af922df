/*
 * Rewrites a two-argument expression that passes the xxxx.m30 check into a call of the function
 * bound to xxxx.m16. apply binds the arguments under xxxx.m8. Dispatch matches that value's head,
 * and BindArguments names its two arguments xxxx.m26 and xxxx.z127. RewriteAccess then returns m16
 * applied to m32 of the first argument plus the constant xxxxx.z12913. Other expressions fall to
 * MatchAny or yield Globals.FALSE.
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
	public class com_ms_win32_PRINTER_INFO_2_pDevMode : ClosureAtom
	{
		public com_ms_win32_PRINTER_INFO_2_pDevMode ( Environment env ) : base ( env )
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
			// Only the head of the m8 value is matched. Anything after it is ignored here.
			Sexp exp = env . lookupVariable ( xxxx . m8 ) . getHead ( ) ;
			Flowable ret = null ;
			Frame cframe = PairFrame . nil ;
			// KStream.theEmptyStream marks a failed match. Otherwise the result's head is the
			// bindings frame.
			if ( ( ret = MatchAccess ( exp , cframe , env , globals ) ) != KStream . theEmptyStream )
			{
				// Adjoining the frame lets RewriteAccess find xxxx.m26 through lookupVariable.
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
			// Returns the frame it receives unchanged, without inspecting the expression.
			return cframe ;
		}
		public Flowable RewriteAccess ( Environment env , Globals globals )
		{
			// Each z113 call is forced with forceAllSolutions so it runs before the result is
			// built. Its result is discarded.
			env . lookupVariable ( xxxx . z113 ) . apply ( env . lookupVariable ( xxxx . m3008 ) . cross ( ( InternalFunction ) Compound . consFunc , Compound . nil ) , null , globals ) . forceAllSolutions ( ) ;
			env . lookupVariable ( xxxx . z113 ) . apply ( env . lookupVariable ( xxxx . z12931 ) . cross ( ( InternalFunction ) Compound . consFunc , Compound . nil ) , null , globals ) . forceAllSolutions ( ) ;
			// The m16 call receives two arguments: m32's result for the first bound argument, then
			// xxxxx.z12913.
			return env . lookupVariable ( xxxx . m16 ) . apply ( env . lookupVariable ( xxxx . m32 ) . apply ( env . lookupVariable ( xxxx . m26 ) . cross ( ( InternalFunction ) Compound . consFunc , Compound . nil ) , null , globals ) . cross ( ( InternalFunction ) Compound . consFunc , xxxxx . z12913 . cross ( ( InternalFunction ) Compound . consFunc , Compound . nil ) ) , null , globals ) ;
		}
		public Flowable MatchAccess ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			// A null result means the xxxx.m30 check failed. On success, cdr drops the head and
			// leaves the arguments.
			if ( ( exp = WfeHelper . wfeFunctorCheckExpression ( exp , xxxx . m30 ) ) != null )
				return BindArguments ( ( ( Compound ) exp ) . cdr , cframe , env , globals ) ;
			else
				return KStream . theEmptyStream ;
		}
		public Flowable BindArguments ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			// Exactly two arguments are required. A three-argument form returns the empty stream
			// here.
			if ( exp . Length ( ) == 2 )
			{
				// The first argument binds to xxxx.m26 and the second to xxxx.z127.
				cframe = cframe . addBinding ( new Binding ( xxxx . m26 , ( Flowable ) exp . car ) ) ;
				exp = exp . cdr ;
				cframe = cframe . addBinding ( new Binding ( xxxx . z127 , ( Flowable ) exp . car ) ) ;
				exp = exp . cdr ;
				return cframe ;
			}
			else
				return KStream . theEmptyStream ;
		}
	}
}
