/*
 * Matches the closure's arguments against a pattern and picks one of two branches by the form of
 * the matched expression. apply binds the arguments through MUtils.mmpat; z123845 then takes the
 * head of that binding and tries z123847, which accepts only the functor m18176 with exactly two
 * operands. When it accepts, the operands are bound as m18172 and z118173, and m23848 runs in the
 * extended environment; otherwise the m23850 branch produces Compound.nil or Globals.FALSE.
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
	
	public  class  com_ms_win32_oleacc_SELFLAG_NONE: ClosureAtom
		
	{
		
		public  com_ms_win32_oleacc_SELFLAG_NONE(Environment  env): base (env)

		{
			
		}
		#region extended-relation SELFLAG_NONE 2
		public override   Flowable  apply(Compound  args, Flowable  exp, Globals  globals)
								
		{
			Environment  env_203053R = null;
			// z123845 looks up z118155 in the environment produced here, so the pattern name and
			// the lookup must match.
			env_203053R = MUtils.mmpat ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155 , args , env );
			return z123845 ( env_203053R , globals );
		}
		public  Flowable  z123845(Environment  env,Globals  globals)
								
		{
			Sexp  expr_20247123846 = env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155 ).getHead (  );
			
			Flowable  cfframe_20271r = null;
			Frame  frame_20272R = PairFrame.nil;
			// z123847 is tried before the catch-all m23850; the first result other than
			// KStream.theEmptyStream decides the branch.
			if ( (cfframe_20271r=(z123847 ( expr_20247123846 , frame_20272R , env , globals ))) != KStream.theEmptyStream) 
			{
				
				env=env.adjoin((Frame)cfframe_20271r.getHead());
				return m23848 ( env , globals );
			}else if ( (cfframe_20271r=(m23850 ( expr_20247123846 , PairFrame.nil , env , globals ))) != KStream.theEmptyStream) 
			{
				env=env.adjoin((Frame)cfframe_20271r.getHead());
				return Compound.nil;
			} else return Globals.FALSE ;
		}public  Flowable  m23850(Sexp  expr,Frame  cframe,Environment  env,Globals  globals)

		{
			// Hands back the frame it received without adding bindings, so this alternative places
			// no condition on expr.
			return  cframe;

		}
		/// <summary>
		/// Calls m18160 with a one-element list of m22328, then m21538 with a one-element list of
		/// the m18172 operand, forcing all solutions of each and discarding the results.
		/// </summary>
		public  Flowable  m23848(Environment  env,Globals  globals)

		{
			 ((env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160 )).apply((env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m22328 )).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),null,globals)).forceAllSolutions();
			 ((env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538 )).apply((env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172 )).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),null,globals)).forceAllSolutions();
		// Builds a two-element argument list for m18162: z118163 applied to the result of m18164
		// called with an empty list, followed by the constant z123849.
		return  ((env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162 )).apply(((env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163 )).apply(((env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164 )).apply(Compound.nil,null,globals)).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),null,globals)).cross((InternalFunction)Compound.consFunc,((Sexp)( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z123849 )).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),null,globals));

		}
		public  Flowable  z123847(Sexp  exp,Frame  cframe,Environment  env,Globals  globals)

		{
			// A non-null result of the functor check against m18176 is cast to Compound, and its
			// cdr, the operand list, goes to m23846.
			if( (exp = (  ((WfeHelper.wfeFunctorCheckExpression ( exp , (Sexp) ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176 ))))))!= null) 
			return m23846 ( ((Compound)exp).cdr , cframe , env , globals );
			else
			return KStream.theEmptyStream;

		}
		public  Flowable  m23846(Compound  exp,Frame  cframe,Environment  env,Globals  globals)

		{
			// Exactly two operands are required; any other count gives the empty stream, and the
			// caller falls back to m23850.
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
