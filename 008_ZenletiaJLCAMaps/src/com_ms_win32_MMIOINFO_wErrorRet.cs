/*
 * Implements one rule of a pattern-matching closure. apply binds the arguments to a pattern
 * variable, and z118647 tests the head of that binding against two clauses in order. If the term
 * has functor m18176 and two arguments, the arguments are bound in a new frame and m18650 computes
 * the rewritten result from them. Any other term falls through to a clause that returns the empty
 * list. False comes back only when both clauses return the empty stream.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_MMIOINFO_wErrorRet : ClosureAtom
	{
		/// <summary>
		/// Stores the environment the closure was created in. apply builds its bindings on top of
		/// it.
		/// </summary>
		public com_ms_win32_MMIOINFO_wErrorRet(Environment env) : base(env)
		{
		}
		
		/// <summary>
		/// Pattern-matches args within the captured environment rather than the caller's, and
		/// ignores exp.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
			return z118647(env, globals);
		}
		
		public Flowable z118647(Environment env, Globals globals)
		{
			// Both clauses look only at this first element of the bound argument.
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable stream = null;
			Frame base_frame = PairFrame.nil;
			if ((stream = z118649(expr, (Frame)base_frame, env, globals)) != KStream.theEmptyStream)
			{				
				// Adjoining first is required, since m18650 reads m18172 from the frame produced
				// by m18648.
				env = env.adjoin((Frame)(object)stream.getHead());
				return m18650(env, globals);
			}
			else if ((stream = m18652(expr, (Frame)base_frame, env, globals)) != KStream.theEmptyStream)
			{				
				// The fallback adds no bindings and yields nil, so a non-matching term does not
				// produce false.
				env = env.adjoin((Frame)(object)stream.getHead());
				
				return (Flowable)(Sexp)Compound.nil;
			}
			return Globals.FALSE;
		}
		
		/// <summary>
		/// Performs no check and returns its input frame. It therefore succeeds unless that frame
		/// is the empty stream.
		/// </summary>
		public Flowable m18652(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// The first call applies m18160 to a list holding the value of m18484. forceAllSolutions
		/// runs it to completion for its effects, and the result is dropped. The returned value is
		/// m18162 applied to the result of m18178 on m18172, followed by the constant z118651.
		/// </summary>
		public Flowable m18650(Environment env, Globals globals)
		{
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18484).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
			return (Flowable)(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z118651).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))), (Flowable)null, globals));
		}
		
		/// <summary>
		/// Succeeds only when wfeFunctorCheckExpression finds functor m18176 on exp, and passes
		/// just the arguments after the functor to m18648.
		/// </summary>
		public Flowable z118649(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
			{				
				return m18648(((Compound)exp).cdr, (Frame)cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable m18648(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Needs exactly two arguments. For g(x, y), x is bound to m18172 and y to z118173, and
			// any other count gives the empty stream.
			if(exp.Length() == 2)
			{	
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, ((Flowable)exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, ((Flowable)exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
