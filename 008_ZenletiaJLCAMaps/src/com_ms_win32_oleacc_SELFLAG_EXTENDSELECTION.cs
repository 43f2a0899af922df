/*
 * Matches the closure's arguments against a pattern, then branches on the shape of the matched
 * expression. apply binds the arguments with MUtils.mmpat, and z123835 tests the head of that
 * binding with z123837, which needs the functor m18176 and exactly two operands. On a match, the
 * two operands are bound as m18172 and z118173, and m23838 runs in the extended environment;
 * otherwise the m23840 branch produces Compound.nil or Globals.FALSE.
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
	
	public  class  com_ms_win32_oleacc_SELFLAG_EXTENDSELECTION: ClosureAtom
		
	{
		
		public  com_ms_win32_oleacc_SELFLAG_EXTENDSELECTION(Environment  env): base (env)

		{
			
		}
		#region extended-relation SELFLAG_EXTENDSELECTION 2
		public override   Flowable  apply(Compound  args, Flowable  exp, Globals  globals)
								
		{
			Environment  env_203053R = null;
			// Binds args to the pattern z118155 in the captured environment; z123835 reads the
			// same variable back, so both places must use z118155.
			env_203053R = MUtils.mmpat ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155 , args , env );
			return z123835 ( env_203053R , globals );
		}
		public  Flowable  z123835(Environment  env,Globals  globals)
								
		{
			Sexp  expr_20247123836 = env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155 ).getHead (  );
			
			Flowable  cfframe_20271r = null;
			Frame  frame_20272R = PairFrame.nil;
			// The alternatives are tried in order, and the first result that is not
			// KStream.theEmptyStream is taken.
			if ( (cfframe_20271r=(z123837 ( expr_20247123836 , frame_20272R , env , globals ))) != KStream.theEmptyStream) 
			{
				
				// Adjoining the frame makes m18172 and z118173 visible to the lookups in m23838.
				env=env.adjoin((Frame)cfframe_20271r.getHead());
				return m23838 ( env , globals );
			}else if ( (cfframe_20271r=(m23840 ( expr_20247123836 , PairFrame.nil , env , globals ))) != KStream.theEmptyStream) 
			{
				env=env.adjoin((Frame)cfframe_20271r.getHead());
				return Compound.nil;
			} else return Globals.FALSE ;
		}public  Flowable  m23840(Sexp  expr,Frame  cframe,Environment  env,Globals  globals)

		{
			return  cframe;

		}
		/// <summary>
		/// Makes two calls in order, each forced with forceAllSolutions and its result discarded:
		/// m18160 on a one-element list holding m22328, then m21538 on a one-element list holding
		/// the operand bound as m18172.
		/// </summary>
		public  Flowable  m23838(Environment  env,Globals  globals)

		{
			 ((env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160 )).apply((env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m22328 )).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),null,globals)).forceAllSolutions();
			 ((env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538 )).apply((env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172 )).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),null,globals)).forceAllSolutions();
		// Returns m18162 applied to a two-element list: first z118163 applied to the result of
		// calling m18164 with an empty list, then the constant z123839.
		return  ((env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162 )).apply(((env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163 )).apply(((env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164 )).apply(Compound.nil,null,globals)).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),null,globals)).cross((InternalFunction)Compound.consFunc,((Sexp)( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z123839 )).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),null,globals));

		}
		public  Flowable  z123837(Sexp  exp,Frame  cframe,Environment  env,Globals  globals)

		{
			// A null from wfeFunctorCheckExpression against m18176 means no match; otherwise the
			// value is treated as a compound whose cdr holds the operands.
			if( (exp = (  ((WfeHelper.wfeFunctorCheckExpression ( exp , (Sexp) ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176 ))))))!= null) 
			return m23836 ( ((Compound)exp).cdr , cframe , env , globals );
			else
			return KStream.theEmptyStream;

		}
		public  Flowable  m23836(Compound  exp,Frame  cframe,Environment  env,Globals  globals)

		{
			// With one or three operands, for example, this returns the empty stream, and z123835
			// moves on to m23840.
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
