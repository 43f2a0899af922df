/*
 * Pattern-matches the closure's arguments, then dispatches on the structure of the matched
 * expression. apply binds the arguments with MUtils.mmpat, and z123855 checks the head of that
 * binding with z123857, which requires the functor m18176 followed by exactly two operands. If the
 * check succeeds, the operands are bound as m18172 and z118173, and m23858 runs in the extended
 * environment; if not, the m23860 branch produces Compound.nil or Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
namespace Zenletia.JLCA.Maps
{
	
	public  class  com_ms_win32_oleacc_SELFLAG_REMOVESELECTION: ClosureAtom
		
	{
		
		public  com_ms_win32_oleacc_SELFLAG_REMOVESELECTION(Environment  env): base (env)

		{
			
		}
		#region extended-relation SELFLAG_REMOVESELECTION 2
		public override   Flowable  apply(Compound  args, Flowable  exp, Globals  globals)
								
		{
			Environment  env_203053R = null;
			// The pattern variable z118155 bound here is the one z123855 reads back with
			// lookupVariable.
			env_203053R = MUtils.mmpat ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155 , args , env );
			return z123855 ( env_203053R , globals );
		}
		public  Flowable  z123855(Environment  env,Globals  globals)
								
		{
			Sexp  expr_20247123856 = env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155 ).getHead (  );
			
			Flowable  cfframe_20271r = null;
			Frame  frame_20272R = PairFrame.nil;
			// The branches are tried in order, with z123857 first; a result equal to
			// KStream.theEmptyStream moves on to the next branch.
			if ( (cfframe_20271r=(z123857 ( expr_20247123856 , frame_20272R , env , globals ))) != KStream.theEmptyStream) 
			{
				
				// The adjoined frame supplies the m18172 binding that m23858 later looks up.
				env=env.adjoin((Frame)cfframe_20271r.getHead());
				return m23858 ( env , globals );
			}else if ( (cfframe_20271r=(m23860 ( expr_20247123856 , PairFrame.nil , env , globals ))) != KStream.theEmptyStream) 
			{
				env=env.adjoin((Frame)cfframe_20271r.getHead());
				return Compound.nil;
			} else return Globals.FALSE ;
		}public  Flowable  m23860(Sexp  expr,Frame  cframe,Environment  env,Globals  globals)

		{
			return  cframe;

		}
		/// <summary>
		/// The two calls run in order, and their results are discarded after forceAllSolutions:
		/// m18160 receives a one-element list of m22328, then m21538 receives a one-element list of
		/// the operand bound as m18172.
		/// </summary>
		public  Flowable  m23858(Environment  env,Globals  globals)

		{
			 ((env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160 )).apply((env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m22328 )).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),null,globals)).forceAllSolutions();
			 ((env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538 )).apply((env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172 )).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),null,globals)).forceAllSolutions();
		// The returned value is m18162 applied to a list of two items: z118163 applied to the
		// result of calling m18164 on an empty list, and the constant z123859.
		return  ((env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162 )).apply(((env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163 )).apply(((env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164 )).apply(Compound.nil,null,globals)).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),null,globals)).cross((InternalFunction)Compound.consFunc,((Sexp)( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z123859 )).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),null,globals));

		}
		public  Flowable  z123857(Sexp  exp,Frame  cframe,Environment  env,Globals  globals)

		{
			// If the functor check against m18176 returns null, the empty stream signals no match;
			// otherwise the cdr of the result holds the operands.
			if( (exp = (  ((WfeHelper.wfeFunctorCheckExpression ( exp , (Sexp) ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176 ))))))!= null) 
			return m23856 ( ((Compound)exp).cdr , cframe , env , globals );
			else
			return KStream.theEmptyStream;

		}
		public  Flowable  m23856(Compound  exp,Frame  cframe,Environment  env,Globals  globals)

		{
			// For an expression with two operands, the first is bound as m18172 and the second as
			// z118173, in that order; any other count yields the empty stream.
			if( (exp.Length (  ))== 2 ) 
			{
				cframe = (cframe.addBinding(new Binding ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172 , (Flowable)(exp.car)))) ;
				exp = exp.cdr;
				cframe = (cframe.addBinding(new Binding ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173 , (Flowable)(exp.car)))) ;
				exp = exp.cdr;
				return cframe;
			}else return KStream.theEmptyStream ;
		}

		#endregion
		}				

}
