/*
 * Implements a closure that takes the head of its argument list and, when it is a compound with
 * functor m30 and two operands, returns the result of feeding the first operand through closures
 * bound in the environment. apply binds the arguments to m8 for R11497. R11497 uses W11499 and
 * bindArguments to build a frame with m26 and z127. On success R11498 runs with that frame
 * adjoined; otherwise the catch-all branch returns the empty compound.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_PAGESETUPDLG_rtMinMargin_bottom : ClosureAtom
	{
		
		public com_ms_win32_PAGESETUPDLG_rtMinMargin_bottom(Environment env):base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{

			Environment p1513 = null;
			p1513 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
			return(com_ms_win32_PAGESETUPDLG_rtMinMargin_bottom_R11497(p1513, globals));
		}

		public Flowable com_ms_win32_PAGESETUPDLG_rtMinMargin_bottom_R11497(Environment env, Globals globals)
		{
			// The match looks only at the head of the m8 value; later elements are not examined.
			Sexp p1514 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Flowable p1515 = null;
			Frame p1516 = PairFrame.nil;
			if ((p1515 = com_ms_win32_PAGESETUPDLG_rtMinMargin_bottom_W11499(p1514, p1516, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) p1515.getHead());
				return(com_ms_win32_PAGESETUPDLG_rtMinMargin_bottom_R11498(env, globals));

			}
			else if ((p1515 = matchAnything(p1514, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// matchAnything returns the empty frame passed in, so input failing the functor or
				// arity test produces Compound.nil.
				env = env.adjoin((Frame) p1515.getHead());
				return(Compound.nil);

			}
			else
				return Globals.FALSE;
		}

		public Flowable matchAnything(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return(cframe);
		}

		/// <summary>
		/// Before building the result, the z113 closure is applied to a one-element list of z11321,
		/// and all its solutions are forced purely for their effects.
		/// </summary>
		public Flowable com_ms_win32_PAGESETUPDLG_rtMinMargin_bottom_R11498(Environment env, Globals globals)
		{
			((ClosureAtom) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113)).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z11321).cross(Compound.consFunc, Compound.nil)
				, null
				, globals).forceAllSolutions();
			// m16 is applied to a two-element list: the result of m32 on the m26 operand, then the
			// constant m1506; for (f a b) that is (m32(a) m1506).
			return(((ClosureAtom) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16)).apply(((ClosureAtom) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32)).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil)
						, null
						, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m1506.cross(Compound.consFunc, Compound.nil))
				, null
				, globals));
		}

		public Flowable com_ms_win32_PAGESETUPDLG_rtMinMargin_bottom_W11499(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null here means the expression's functor is not m30, and the empty stream tells
			// R11497 the match failed.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
				return(bindArguments(((Compound) exp).cdr, cframe, env, globals));
			else
				return KStream.theEmptyStream;
		}

		public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two operands are bound, m26 to the first and z127 to the second; for (f a)
			// or (f a b c) the empty stream is returned.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, (Flowable) exp.car));
				exp = ((Compound) exp.cdr);
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Flowable) exp.car));
				exp = ((Compound) exp.cdr);
				return cframe;

			}
			else
				return KStream.theEmptyStream;
		}
	}
}
