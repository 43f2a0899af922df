/*
 * Implements one rule of a pattern-matching closure. apply binds the call's arguments to a pattern
 * variable, and z118637 then tries clauses in order against the head of that binding. A term under
 * the functor m18176 with exactly two arguments has those arguments bound in a fresh frame, and
 * that frame drives the rewrite in m18640. Otherwise the fallback clause yields the empty list.
 * False is returned only if both clauses give the empty stream.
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
	public class com_ms_win32_MMIOINFO_pIOProc : ClosureAtom
	{
		/// <summary>
		/// Keeps the defining environment. apply extends that environment, not the caller's.
		/// </summary>
		public com_ms_win32_MMIOINFO_pIOProc(Environment env) : base(env)
		{
		}
		
		/// <summary>
		/// Matches args against the pattern variable inside the closure's own environment, so later
		/// lookups see both the argument binding and everything the closure captured. The exp
		/// parameter is not used.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
			return z118637(env, globals);
		}
		
		public Flowable z118637(Environment env, Globals globals)
		{
			// Only the head of the bound argument is examined, and both clause tests below work on
			// that single term.
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable stream = null;
			Frame base_frame = PairFrame.nil;
			// The matched frame must be adjoined before m18640 runs, because m18640 looks up
			// m18172, which m18638 bound in that frame.
			if ((stream = z118639(expr, (Frame)base_frame, env, globals)) != KStream.theEmptyStream)
			{				
				env = env.adjoin((Frame)(object)stream.getHead());
				return m18640(env, globals);
			}
			else if ((stream = m18642(expr, (Frame)base_frame, env, globals)) != KStream.theEmptyStream)
			{				
				// The fallback adjoins the unchanged base frame and answers with the empty list,
				// so a term that fails the first clause still produces nil rather than false.
				env = env.adjoin((Frame)(object)stream.getHead());
				
				return (Flowable)(Sexp)Compound.nil;
			}
			return Globals.FALSE;
		}
		
		/// <summary>
		/// Fallback clause that tests nothing. It hands back the frame it was given, so it succeeds
		/// whenever that frame is not the empty stream.
		/// </summary>
		public Flowable m18642(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// First applies m18160 to a list holding the value of m18484 and forces every solution, so
		/// only its effects matter. It then applies m18178 to the bound m18172 and passes that
		/// result, followed by the constant z118641, to m18162 as the final value.
		/// </summary>
		public Flowable m18640(Environment env, Globals globals)
		{
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18484).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
			return (Flowable)(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z118641).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))), (Flowable)null, globals));
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression gives null unless exp carries functor m18176. On success only
		/// the argument list after the functor is passed on.
		/// </summary>
		public Flowable z118639(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
			{				
				return m18638(((Compound)exp).cdr, (Frame)cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable m18638(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are required. For f(a, b), m18172 is bound to a and z118173 to
			// b, while one or three arguments yield the empty stream.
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
